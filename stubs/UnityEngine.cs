// A plain stand-in for the Unity members that the script calls; nothing is drawn.
// WWW reads the URL and SkiaSharp decodes the picture for its size.
using System.Collections;
using System.Reflection;
using SkiaSharp;

namespace UnityEngine {
	/// <summary>
	/// Keeps every created object and its components in lists so that lookups by name and type
	/// work, runs Awake and coroutines synchronously, and sizes textures by decoding the fetched
	/// bytes.
	/// </summary>
	public class GameObject {
		static readonly List<GameObject> made = new();
		readonly List<Component> components = new();
		public string name;
		public Transform transform;

		public GameObject() {
			made.Insert(0, this);
			AddComponent<Transform>();
		}

		public static GameObject Find(string name) => made.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Insert(0, component);
			if (component is Transform t) transform = t;
			component.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component {
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			// Runs the whole coroutine in one call and ignores what it yields, unlike Unity, which
			// resumes it over later frames.
			while (routine.MoveNext()) { }
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 position;
		public Quaternion rotation = new(new Vector3(0, 0, 1));
		public Vector3 forward => rotation.forward;
		public void SetParent(Transform p) => parent = p;
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
	}

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z);

	public record struct Quaternion(Vector3 forward) {
		public static Quaternion LookRotation(Vector3 forward) => new(forward);
	}

	public class Camera : Component {
		public static Camera main = new GameObject().AddComponent<Camera>();
	}

	public enum RenderMode { ScreenSpaceOverlay, WorldSpace }

	public class Canvas : Component {
		public RenderMode renderMode;
	}

	public class Texture {
		public int width, height;
	}

	public class WWW : IDisposable {
		public Texture texture;

		public WWW(string url) {
			var uri = new Uri(url);
			var bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : new HttpClient().GetByteArrayAsync(uri).Result;
			using var bitmap = SKBitmap.Decode(bytes);
			texture = new Texture { width = bitmap.Width, height = bitmap.Height };
		}

		public void Dispose() { }
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI {
	public class CanvasScaler : Component { }
	public class GraphicRaycaster : Component { }
	public class RawImage : Component {
		public Texture texture;
	}
}
