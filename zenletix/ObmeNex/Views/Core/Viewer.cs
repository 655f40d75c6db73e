/*
 * The base of every document viewer. DocumentHostControl creates a viewer by its type, docks it,
 * calls Open with the document's path and then forwards its commands (print, find, copy, paste,
 * save, zoom, paging) to the virtual members below. The base viewer supports none of these
 * commands: its Supports* flags are false and its command bodies do nothing, so a subclass
 * overrides a command together with the flag that offers it, and may call the base body first.
 */
using System.Windows.Forms;

namespace ObmeNex.Views.Core
{
    public class Viewer : UserControl
    {
        private DevExpress.Utils.AppearanceObject appearance;

        /// <summary>
        /// The look of the viewer (fore colour, font), as on a DevExpress user control.
        /// </summary>
        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return appearance ?? (appearance = new DevExpress.Utils.AppearanceObject(this)); }
        }

        /// <summary>
        /// The path of the document that the viewer shows; set by Open.
        /// </summary>
        public string OpenFilePath { get; set; }

        /// <summary>
        /// The path of the document that the viewer shows (the host's name for OpenFilePath).
        /// </summary>
        public string FilePath
        {
            get { return OpenFilePath; }
        }

        /// <summary>
        /// Opens a document: the base records its path.
        /// </summary>
        public virtual void Open(string filePath)
        {
            OpenFilePath = filePath;
        }

        /// <summary>
        /// Closes the document before the host removes the viewer: the base forgets its path.
        /// </summary>
        public virtual void Close()
        {
            OpenFilePath = null;
        }

        public virtual void Save()
        {
        }

        public virtual void SaveAs()
        {
        }

        public virtual void Print()
        {
        }

        public virtual void PrintNow()
        {
        }

        public virtual void PrintPreview()
        {
        }

        public virtual void Find()
        {
        }

        public virtual void FindNext()
        {
        }

        public virtual void Copy()
        {
        }

        public virtual void Paste()
        {
        }

        public virtual void ZoomIn()
        {
        }

        public virtual void ZoomOut()
        {
        }

        public virtual void ZoomReset()
        {
        }

        public virtual void FirstPage()
        {
        }

        public virtual void PreviousPage()
        {
        }

        public virtual void NextPage()
        {
        }

        public virtual void LastPage()
        {
        }

        public virtual bool SupportsSave
        {
            get { return false; }
        }

        public virtual bool SupportsSaveAs
        {
            get { return false; }
        }

        public virtual bool SupportsPrint
        {
            get { return false; }
        }

        public virtual bool SupportsQuickPrint
        {
            get { return false; }
        }

        public virtual bool SupportsPrintPreview
        {
            get { return false; }
        }

        public virtual bool SupportsFind
        {
            get { return false; }
        }

        public virtual bool SupportsFindNext
        {
            get { return false; }
        }

        public virtual bool SupportsCopy
        {
            get { return false; }
        }

        public virtual bool SupportsPaste
        {
            get { return false; }
        }

        public virtual bool SupportsZoom
        {
            get { return false; }
        }

        public virtual bool SupportsPaging
        {
            get { return false; }
        }

        /// <summary>
        /// Whether the viewer edits the resources of the document (PE modules).
        /// </summary>
        public virtual bool SupportsResourceEdit
        {
            get { return false; }
        }

        /// <summary>
        /// Whether there is a page after the current one: the base, which does not know the
        /// current page, answers for any paging viewer that there may be one.
        /// </summary>
        public virtual bool NextEnabled
        {
            get { return SupportsPaging; }
        }

        /// <summary>
        /// Whether there is a page before the current one (as NextEnabled).
        /// </summary>
        public virtual bool PreviousEnabled
        {
            get { return SupportsPaging; }
        }
    }
}
