/*
 * Reads an embedded resource, named by a looked-up prefix plus the caller's name, and returns it
 * as an image or an icon.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

internal sealed class ResourceLoader {
	public static Icon LoadIcon(string name) {
		Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringDecoder.Lookup(1450655779) + name);
		// Decodes the stream as a bitmap, then wraps that bitmap's HICON handle in an Icon.
		return Icon.FromHandle(((Bitmap)Image.FromStream(stream)).GetHicon());
	}

	public static Image LoadImage(string name) {
		Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringDecoder.Lookup(1450655779) + name);
		return Image.FromStream(stream);
	}
}
