// Stands for Aspose.Slides' SaveFormat (Aspose.Slides.Export) and ShapeTypeEx (Aspose.Slides): the
// format a presentation is saved in, and the shape of a picture frame.
namespace Aspose.Slides.Export
{
    public enum SaveFormat
    {
        Pptx
    }
}

namespace Aspose.Slides
{
    public enum ShapeTypeEx
    {
        Rectangle
    }
}
