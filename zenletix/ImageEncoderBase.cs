/*
 * Finds an installed GDI+ encoder by exact MIME type, returning null when none matches; subclasses
 * supply a codec and its parameters.
 */
using System.Drawing.Imaging;

abstract class ImageEncoderBase
{
	public static ImageCodecInfo FindEncoder(string mimeType)
	{
		ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
		for (int i = 0; i < encoders.Length; i++)
		{
			if (encoders[i].MimeType == mimeType)
			{
				return encoders[i];
			}
		}

		return null;
	} 

	public abstract ImageCodecInfo GetCodecInfo();
	public abstract EncoderParameters GetEncoderParameters();
}
