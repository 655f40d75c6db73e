/*
 * ObjectManager.Main: the licence hook that the viewers of outside libraries call on the document
 * object of the library when they open a file (PdfViewer with the PDF document, PowerPointViewer2
 * with the presentation). The libraries here are stand-ins that need no licence, so it does nothing.
 */
internal static class ObjectManager
{
    internal sealed class Main
    {
        public Main(object document)
        {
        }
    }
}
