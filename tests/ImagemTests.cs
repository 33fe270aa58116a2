/*
 * Each case writes a blank PNG of the given size to a temp file and loads it through its file URI.
 * The tests then check the placeholder's size, its position, its world-space canvas and that it is
 * shown, and separately that disabling hides it.
 */
using SkiaSharp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ImagemTests {
	static (Imagem, GameObject) Show(int width, int height) {
		var file = Path.GetTempFileName();
		using (var bitmap = new SKBitmap(width, height))
			File.WriteAllBytes(file, bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
		var imagem = new GameObject().AddComponent<Imagem>();
		imagem.set_position(1, 2, 3, 4, 6);
		imagem.setTexture_(new Uri(file).AbsoluteUri);
		File.Delete(file);
		// The stub inserts each new object at the front of its static list, so Find returns the
		// newest placeholder and each test sees its own, even though objects from earlier tests
		// stay in that list.
		return (imagem, GameObject.Find("ImagePlaceHolder"));
	}

	[Theory]
	[InlineData(200, 100, 4, 2)]
	[InlineData(100, 200, 3, 6)]
	[InlineData(100, 100, 6, 6)]
	public void ShowsPictureSizedToFit(int width, int height, float w, float h) {
		var rect = Show(width, height).Item2.GetComponent<RectTransform>();
		Assert.Equal(new Vector2(w, h), rect.sizeDelta);
		Assert.Equal(new Vector3(1, 2, 3), rect.position);
		Assert.Equal(RenderMode.WorldSpace, rect.parent.gameObject.GetComponent<Canvas>().renderMode);
		Assert.True(rect.gameObject.GetComponent<RawImage>().enabled);
	}

	[Fact]
	public void DisableImageHidesIt() {
		var (imagem, img) = Show(200, 100);
		imagem.disableImage();
		Assert.False(img.GetComponent<RawImage>().enabled);
	}
}
