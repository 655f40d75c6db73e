/*
 * Chooses an image format from a file path's extension, then either saves an image in that format
 * or builds a save-dialog filter string that lists that format first. Both public entry points use
 * the same extension check. A path with an unknown extension is treated as JPEG, both when saving
 * and when ordering the filter.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ObmeNex.Views.Image
{
    using Image = System.Drawing.Image;

    public class ImageSaver
    {
        public static void SaveImage(Image img, ImageFormat saveFormat, string savePath)
        {
            img.Save(savePath, saveFormat);
        }

        public static string GetSaveDialogFilter(string savePath)
        {
            ImageFormat imageFormat = GetFilePathImageFormat(savePath);

            // Every branch keeps all five formats in the filter but moves the detected one to the
            // front, so the dialog opens on the file's own type.
            if (imageFormat == ImageFormat.Jpeg)
            {
                return string.Format("JPEG|*.jpg;*.jpeg|GIF|*.gif|BMP|*.bmp|PNG|*.png|TIFF|*.tif;*.tiff");
            }
            else if (imageFormat == ImageFormat.Png)
            {
                return string.Format("PNG Image|*.png|JPEG|*.jpg;*.jpeg|GIF|*.gif|BMP|*.bmp|TIFF|*.tif;*.tiff");
            }
            else if (imageFormat == ImageFormat.Gif)
            {
                return string.Format("GIF|*.gif|PNG Image|*.png|JPEG|*.jpg;*.jpeg|BMP|*.bmp|TIFF|*.tif;*.tiff");
            }
            else if (imageFormat == ImageFormat.Bmp)
            {
                return string.Format("BMP|*.bmp|GIF|*.gif|PNG Image|*.png|JPEG|*.jpg;*.jpeg|TIFF|*.tif;*.tiff");
            }
            else if (imageFormat == ImageFormat.Tiff)
            {
                return string.Format("TIFF|*.tif;*.tiff|BMP|*.bmp|GIF|*.gif|PNG Image|*.png|JPEG|*.jpg;*.jpeg");
            }
            else
            {
                return string.Format("JPEG|*.jpg;*.jpeg|GIF|*.gif|BMP|*.bmp|PNG Image|*.png|TIFF|*.tif;*.tiff");
            }

        }

        private static ImageFormat GetFilePathImageFormat(string savePath)
        {
            ImageFormat imageFormat = ImageFormat.Jpeg;

            // The comparison runs on the lowercased path, so "PHOTO.JPG" matches; any path that
            // matches nothing keeps the JPEG default set above.
            if (savePath.ToLower().EndsWith(".jpeg") || savePath.ToLower().EndsWith(".jpg")) imageFormat = ImageFormat.Jpeg;
            else if (savePath.ToLower().EndsWith(".png")) imageFormat = ImageFormat.Png;
            else if (savePath.ToLower().EndsWith(".bmp")) imageFormat = ImageFormat.Bmp;
            else if (savePath.ToLower().EndsWith(".gif")) imageFormat = ImageFormat.Gif;
            if (savePath.ToLower().EndsWith(".tif") || savePath.ToLower().EndsWith(".tiff")) imageFormat = ImageFormat.Tiff;

            return imageFormat;
        }

        public static void SaveImageDetectFormat(Image img, string savePath)
        {
            // The format comes from the path alone, not from how the image was first encoded, so a
            // PNG saved to a .jpg path is written as JPEG.
            img.Save(savePath, GetFilePathImageFormat(savePath));
        }
    }
}
