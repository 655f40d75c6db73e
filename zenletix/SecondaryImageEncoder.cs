/*
 * Same shape as the default encoder: FindEncoder picks the codec from a different looked-up key,
 * encoding is fixed at 32-bit color depth, and ToString gives its own looked-up text.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;

sealed class SecondaryImageEncoder : ImageEncoderBase {
    public override ImageCodecInfo GetCodecInfo() {
        return ImageEncoderBase.FindEncoder( StringDecoder.Lookup( 1450690881 ) );
    }
    public override EncoderParameters GetEncoderParameters() {
        EncoderParameters rc = new EncoderParameters( 1 );
        // The long literal requests 32 bits per pixel and fills the single slot allocated above.
        rc.Param[0] = new EncoderParameter( System.Drawing.Imaging.Encoder.ColorDepth, 32L );
        return rc;
    }
    public override string ToString() {
        return StringDecoder.Lookup( 1450684442 );
    }
}
