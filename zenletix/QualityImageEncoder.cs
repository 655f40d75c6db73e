/*
 * Selects the JPEG encoder, or null if none is installed, and supplies one Quality parameter whose
 * value comes from SettingsForm's GetSelectedFontSize.
 */
using System.Drawing.Imaging;

sealed class QualityImageEncoder : ImageEncoderBase
{
	public override ImageCodecInfo GetCodecInfo()
	{
		return ImageEncoderBase.FindEncoder("image/jpeg");
	}

	public override EncoderParameters GetEncoderParameters()
	{
		EncoderParameters result = new EncoderParameters(1);
		result.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, SettingsForm.GetInstance().GetSelectedFontSize());
		return result; 
	} 

	public override string ToString()
	{
		return "JPEG";
	}
}
