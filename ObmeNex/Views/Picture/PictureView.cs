/*
 * The picture viewer of the framework under the name PagesView derives from: the picture view of
 * ObmeNex.Views.Image (ImageView), which opens, saves, copies, prints, zooms, rotates, resizes and
 * crops the picture. PagesView hands it the package's thumbnail.
 */
namespace ObmeNex.Views.Picture
{
    public class PictureView : ObmeNex.Views.Image.ImageView
    {
    }
}
