/*
 * Downloads an image from a URL and shows it at a chosen point in the world, on a world-space
 * canvas that Awake creates. Call set_position before setTexture_, because the coroutine reads the
 * stored position and target sizes, and these stay zero until set. Once the download finishes, the
 * image is fitted to the target box, placed at that point and turned to face the main camera.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Imagem : MonoBehaviour {

	GameObject canvasContainer;
	GameObject img;

	private string url;

	void Awake() {
		//initialize attributes

		canvasContainer = new GameObject ();
		canvasContainer.name = "CanvasContainer";
		canvasContainer.AddComponent<Canvas> ();
		canvasContainer.AddComponent<CanvasScaler> ();
		canvasContainer.AddComponent<GraphicRaycaster> ();
		canvasContainer.GetComponent<Canvas> ().renderMode = RenderMode.WorldSpace;
			
		// The image object has no parent until a download completes; setTexture then moves it
		// under the canvas.
		img = new GameObject();
		img.name = "ImagePlaceHolder";
		img.AddComponent<RectTransform> ();
		img.AddComponent<RawImage> ();

	}

	public void disableImage() {
		img.GetComponent<RawImage> ().enabled = false;
	}

	public void setTexture_(string url){
		this.url = url;
		Debug.Log (url);
		StartCoroutine (setTexture ());
	}

	//Calculates an adequate w,h per w_factor and h_factor given on set_position
	public IEnumerator setTexture() {
		Debug.Log ("EEETA!");
		using (var www = new WWW (url)) {

			yield return www;
			var texture = www.texture;
			RectTransform imgRect = img.GetComponent<RectTransform>();

			//calculate the scale
			float width, height;
			// The longer side takes the target size and the other side keeps the aspect ratio. For
			// example, an 800x400 texture with target_w 4 gives width 4 and height 2.
			if (texture.width > texture.height) {
				width = target_w;
				height = target_w * texture.height / texture.width;
			} else {
				height = target_h;
				width = target_h * texture.width  / texture.height;
			}
			Debug.Log ("DEBUG PONTO LOG");
			Debug.Log (width);
			Debug.Log (height);
			Debug.Log (width/height);
			Debug.Log ((float)texture.width);
			Debug.Log ((float)www.texture.height);
			Debug.Log ((float)texture.width/texture.height);
			imgRect.sizeDelta = new Vector2(width, height);

			//make it a child within canvasContainer
			imgRect.SetParent(canvasContainer.transform);

			imgRect.position = new Vector3 (x, y, z);

			//make sure it is facing the player
			imgRect.rotation = Quaternion.LookRotation(Camera.main.transform.forward);

			img.GetComponent<RawImage> ().enabled = true;
			img.GetComponent<RawImage> ().texture = texture;
		}
	}

	float x,y,z,target_w,target_h;

	/// <summary>
	/// Both size factors default to 4 world units.
	/// </summary>
	public void set_position(float pos_x,float pos_y ,float pos_z ,float w_factor = 4f, float h_factor = 4f) {
		x = pos_x;
		y = pos_y;
		z = pos_z;
		target_w = w_factor;
		target_h = h_factor;
	}
}
