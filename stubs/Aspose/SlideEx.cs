// Stands for Aspose.Slides' SlideEx and ShapesEx (Aspose.Slides.Pptx): one slide of a presentation,
// its place (SlideNumber, from 1), its shapes (a picture frame can be added), and its thumbnail. No
// slide renderer can be had here, so a thumbnail is a plain drawing: a white slide with the pictures
// at their places and the text of each text shape in its box (or, for a shape that takes its place
// from the layout, one below the other from the top).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides.Pptx
{
    public class SlideEx
    {
        private readonly SlidesEx slides;

        internal SlideEx(SlidesEx slides, SlidePart part)
        {
            this.slides = slides;
            Part = part;
            Shapes = new ShapesEx(part);
        }

        internal SlidePart Part { get; private set; }

        public ShapesEx Shapes { get; private set; }

        public int SlideNumber
        {
            get { return slides.IndexOf(Part) + 1; }
        }

        /// <summary>
        /// The slide drawn at the scales given (1: a pixel to a point of the slide).
        /// </summary>
        public Image GetThumbnail(float scaleX, float scaleY)
        {
            SizeF size = slides.SlideSize;
            return Draw(Math.Max(1, (int)(size.Width * scaleX)), Math.Max(1, (int)(size.Height * scaleY)));
        }

        /// <summary>
        /// The slide drawn into a picture of the size given.
        /// </summary>
        public Image GetThumbnail(Size imageSize)
        {
            return Draw(imageSize.Width, imageSize.Height);
        }

        private Image Draw(int width, int height)
        {
            SizeF slideSize = slides.SlideSize;
            float scaleX = width / slideSize.Width / PresentationEx.EmuPerPoint;
            float scaleY = height / slideSize.Height / PresentationEx.EmuPerPoint;
            var picture = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(picture))
            using (var format = new StringFormat())
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
                float flowTop = height * 0.05f;
                P.ShapeTree tree = Part.Slide.CommonSlideData.ShapeTree;
                foreach (OpenXmlElement element in tree.ChildElements)
                {
                    P.Picture pictureShape = element as P.Picture;
                    if (pictureShape != null)
                    {
                        RectangleF? box = Box(pictureShape.ShapeProperties, scaleX, scaleY);
                        A.Blip blip = pictureShape.BlipFill != null ? pictureShape.BlipFill.Blip : null;
                        if (box == null || blip == null || blip.Embed == null)
                            continue;
                        ImagePart imagePart = Part.GetPartById(blip.Embed.Value) as ImagePart;
                        if (imagePart == null)
                            continue;
                        using (Stream data = imagePart.GetStream())
                        using (Image image = Image.FromStream(data))
                            g.DrawImage(image, box.Value);
                        continue;
                    }
                    P.Shape shape = element as P.Shape;
                    if (shape == null || shape.TextBody == null)
                        continue;
                    string text = Text(shape.TextBody);
                    if (text.Length == 0)
                        continue;
                    float fontSize = FontSize(shape.TextBody) * height / slideSize.Height;
                    using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(fontSize, 1f), GraphicsUnit.Pixel))
                    {
                        RectangleF? placed = Box(shape.ShapeProperties, scaleX, scaleY);
                        RectangleF box;
                        if (placed != null)
                        {
                            box = placed.Value;
                        }
                        else
                        {
                            SizeF needed = g.MeasureString(text, font, (int)(width * 0.9f));
                            box = new RectangleF(width * 0.05f, flowTop, width * 0.9f, needed.Height);
                            flowTop += needed.Height + font.Height * 0.5f;
                        }
                        g.DrawString(text, font, Brushes.Black, box, format);
                    }
                }
            }
            return picture;
        }

        // The shape's box in pixels, or null when the shape takes its place from the layout.
        private static RectangleF? Box(OpenXmlCompositeElement properties, float scaleX, float scaleY)
        {
            A.Transform2D transform = properties != null ? properties.GetFirstChild<A.Transform2D>() : null;
            if (transform == null || transform.Offset == null || transform.Extents == null)
                return null;
            return new RectangleF(
                transform.Offset.X.Value * scaleX, transform.Offset.Y.Value * scaleY,
                transform.Extents.Cx.Value * scaleX, transform.Extents.Cy.Value * scaleY);
        }

        private static string Text(P.TextBody body)
        {
            var text = new StringBuilder();
            foreach (A.Paragraph paragraph in body.Elements<A.Paragraph>())
            {
                if (text.Length > 0)
                    text.Append('\n');
                foreach (A.Text run in paragraph.Descendants<A.Text>())
                    text.Append(run.Text);
            }
            return text.ToString().Trim();
        }

        // The size in points of the first run that names one; 18 points otherwise.
        private static float FontSize(P.TextBody body)
        {
            A.RunProperties properties = body.Descendants<A.RunProperties>().FirstOrDefault(p => p.FontSize != null);
            return properties != null ? properties.FontSize.Value / 100f : 18f;
        }
    }

    public class ShapesEx
    {
        private readonly SlidePart part;

        internal ShapesEx(SlidePart part)
        {
            this.part = part;
        }

        /// <summary>
        /// Adds a picture frame showing the image in the box given in points.
        /// </summary>
        public void AddPictureFrame(ShapeTypeEx shapeType, int x, int y, int width, int height, ImageEx image)
        {
            ImagePart imagePart = part.AddImagePart(ImagePartType.Png);
            using (var data = new MemoryStream(image.PngData))
                imagePart.FeedData(data);
            P.ShapeTree tree = part.Slide.CommonSlideData.ShapeTree;
            uint id = 1U;
            foreach (P.NonVisualDrawingProperties properties in tree.Descendants<P.NonVisualDrawingProperties>())
                id = Math.Max(id, properties.Id.Value);
            id++;
            tree.Append(new P.Picture(
                new P.NonVisualPictureProperties(
                    new P.NonVisualDrawingProperties { Id = id, Name = "Picture " + id },
                    new P.NonVisualPictureDrawingProperties(new A.PictureLocks { NoChangeAspect = true }),
                    new P.ApplicationNonVisualDrawingProperties()),
                new P.BlipFill(
                    new A.Blip { Embed = part.GetIdOfPart(imagePart) },
                    new A.Stretch(new A.FillRectangle())),
                new P.ShapeProperties(
                    new A.Transform2D(
                        new A.Offset { X = (long)(x * PresentationEx.EmuPerPoint), Y = (long)(y * PresentationEx.EmuPerPoint) },
                        new A.Extents { Cx = (long)(width * PresentationEx.EmuPerPoint), Cy = (long)(height * PresentationEx.EmuPerPoint) }),
                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })));
        }
    }
}
