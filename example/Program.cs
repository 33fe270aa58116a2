// The host's part: dotnet run -- URL X Y Z
using UnityEngine;
using UnityEngine.UI;

// Runs the image script once from the command line: it is placed at the X Y Z given after the URL,
// loads the URL's picture, and prints the placeholder's parent, position, size and visibility
// before and after disabling it.
var imagem = new GameObject().AddComponent<Imagem>();
imagem.set_position(float.Parse(args[1]), float.Parse(args[2]), float.Parse(args[3]));
imagem.setTexture_(args[0]);
var rect = GameObject.Find("ImagePlaceHolder").GetComponent<RectTransform>();
var image = rect.gameObject.GetComponent<RawImage>();
Console.WriteLine($"in {rect.parent.gameObject.name} at {rect.position}, size {rect.sizeDelta}, shown: {image.enabled}");
imagem.disableImage();
Console.WriteLine($"shown: {image.enabled}");
