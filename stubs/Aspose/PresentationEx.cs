// Stands for Aspose.Slides' PresentationEx (Aspose.Slides.Pptx): a PPTX presentation, held in memory
// as an Open XML package (DocumentFormat.OpenXml): its slides, its layout slides, its slide size and
// its images; Save writes it to a file. A new PresentationEx is an empty presentation of one slide
// master with one blank layout and no slide, 10 by 7.5 inches.
using System.Drawing;
using System.IO;
using Aspose.Slides.Export;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides.Pptx
{
    public class PresentationEx
    {
        internal const float EmuPerPoint = 12700f;

        private readonly MemoryStream stream = new MemoryStream();
        private readonly PresentationDocument package;

        public PresentationEx(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            stream.Write(bytes, 0, bytes.Length);
            stream.Position = 0;
            package = PresentationDocument.Open(stream, true);
            Init();
        }

        public PresentationEx()
        {
            package = PresentationDocument.Create(stream, DocumentFormat.OpenXml.PresentationDocumentType.Presentation);
            BuildEmpty(package);
            Init();
        }

        private void Init()
        {
            Slides = new SlidesEx(this);
            LayoutSlides = new LayoutSlidesEx(PresentationPart);
            Images = new ImagesEx();
            SlideSize = new SlideSizeEx(PresentationPart);
        }

        internal PresentationPart PresentationPart
        {
            get { return package.PresentationPart; }
        }

        public SlidesEx Slides { get; private set; }

        public LayoutSlidesEx LayoutSlides { get; private set; }

        public ImagesEx Images { get; private set; }

        public SlideSizeEx SlideSize { get; private set; }

        public void Save(string path, SaveFormat format)
        {
            using (package.Clone(path))
            {
            }
        }

        private static void BuildEmpty(PresentationDocument package)
        {
            PresentationPart presentationPart = package.AddPresentationPart();
            SlideMasterPart masterPart = presentationPart.AddNewPart<SlideMasterPart>();
            SlideLayoutPart layoutPart = masterPart.AddNewPart<SlideLayoutPart>();
            layoutPart.SlideLayout = new P.SlideLayout(
                new P.CommonSlideData(EmptyShapeTree()),
                new P.ColorMapOverride(new A.MasterColorMapping()));
            layoutPart.AddPart(masterPart);
            masterPart.SlideMaster = new P.SlideMaster(
                new P.CommonSlideData(EmptyShapeTree()),
                new P.ColorMap
                {
                    Background1 = A.ColorSchemeIndexValues.Light1,
                    Text1 = A.ColorSchemeIndexValues.Dark1,
                    Background2 = A.ColorSchemeIndexValues.Light2,
                    Text2 = A.ColorSchemeIndexValues.Dark2,
                    Accent1 = A.ColorSchemeIndexValues.Accent1,
                    Accent2 = A.ColorSchemeIndexValues.Accent2,
                    Accent3 = A.ColorSchemeIndexValues.Accent3,
                    Accent4 = A.ColorSchemeIndexValues.Accent4,
                    Accent5 = A.ColorSchemeIndexValues.Accent5,
                    Accent6 = A.ColorSchemeIndexValues.Accent6,
                    Hyperlink = A.ColorSchemeIndexValues.Hyperlink,
                    FollowedHyperlink = A.ColorSchemeIndexValues.FollowedHyperlink
                },
                new P.SlideLayoutIdList(new P.SlideLayoutId { Id = 2147483649U, RelationshipId = masterPart.GetIdOfPart(layoutPart) }));
            presentationPart.Presentation = new P.Presentation(
                new P.SlideMasterIdList(new P.SlideMasterId { Id = 2147483648U, RelationshipId = presentationPart.GetIdOfPart(masterPart) }),
                new P.SlideIdList(),
                new P.SlideSize { Cx = 9144000, Cy = 6858000 },
                new P.NotesSize { Cx = 6858000, Cy = 9144000 });
        }

        internal static P.ShapeTree EmptyShapeTree()
        {
            return new P.ShapeTree(
                new P.NonVisualGroupShapeProperties(
                    new P.NonVisualDrawingProperties { Id = 1U, Name = string.Empty },
                    new P.NonVisualGroupShapeDrawingProperties(),
                    new P.ApplicationNonVisualDrawingProperties()),
                new P.GroupShapeProperties(new A.TransformGroup()));
        }
    }

    /// <summary>
    /// The slide size of a presentation, in points.
    /// </summary>
    public class SlideSizeEx
    {
        private readonly PresentationPart presentationPart;

        internal SlideSizeEx(PresentationPart presentationPart)
        {
            this.presentationPart = presentationPart;
        }

        public SizeF Size
        {
            get
            {
                P.SlideSize size = presentationPart.Presentation.SlideSize;
                if (size == null)
                    return new SizeF(720f, 540f);
                return new SizeF(size.Cx.Value / PresentationEx.EmuPerPoint, size.Cy.Value / PresentationEx.EmuPerPoint);
            }
        }
    }

    /// <summary>
    /// The images added to a presentation, each kept as PNG data until a picture frame shows it.
    /// </summary>
    public class ImagesEx
    {
        public ImageEx AddImage(Image image)
        {
            using (var data = new MemoryStream())
            {
                image.Save(data, System.Drawing.Imaging.ImageFormat.Png);
                return new ImageEx(data.ToArray());
            }
        }
    }

    public class ImageEx
    {
        internal ImageEx(byte[] pngData)
        {
            PngData = pngData;
        }

        internal byte[] PngData { get; private set; }
    }
}
