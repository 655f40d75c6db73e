/// <summary>
/// Views XPS files by hosting a WPF DocumentViewer inside this Windows Forms viewer through an
/// ElementHost. Open loads the file, builds the host and viewer, and keeps the viewer in a field;
/// the print, find, zoom and paging commands each call the base implementation first and then
/// forward to that stored viewer. The Supports properties report all four of these features as
/// available. The forwarding commands depend on Open having run, since the field is set only there.
/// </summary>
[ObmeNex.Views.Core.SupportedExtensionsAttribute("XPS")]
[ObmeNex.Views.Core.ExtensionsGroupNameAttribute("Open XML Paper")]
[System.ComponentModel.ToolboxItem(false)]
internal sealed class XpsViewer : ObmeNex.Views.Core.Viewer {
        
        private System.ComponentModel.Container components;
        
        private System.Windows.Controls.DocumentViewer documentViewer;
        
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            this.Name = StringDecoder.Lookup(1450697731);
            this.ResumeLayout(false);
        }
        
        public override void Open(string file) {
            base.Open(file);
            // The package is opened for reading only.
            System.Windows.Xps.Packaging.XpsDocument doc = new System.Windows.Xps.Packaging.XpsDocument(file,System.IO.FileAccess.Read);
            System.Windows.Forms.Integration.ElementHost eh = new System.Windows.Forms.Integration.ElementHost();
            System.Windows.Controls.DocumentViewer obj = new System.Windows.Controls.DocumentViewer();
            obj.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            obj.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            // NaN width and height leave the size unset, so the stretch alignments above let the
            // viewer fill its host.
            obj.Width = System.Double.NaN;
            obj.Height = System.Double.NaN;
            // The fixed document sequence supplies the pages the viewer shows.
            obj.Document = doc.GetFixedDocumentSequence();
            eh.Child = obj;
            this.documentViewer = obj;
            // Docking with Fill makes the host, and so the viewer, take up the whole client area
            // of this control.
            eh.Dock = System.Windows.Forms.DockStyle.Fill;
            // Adding the host to Controls is what makes the viewer appear; each call to Open adds
            // another host.
            this.Controls.Add(eh);
        }
        
        public override void Print() {
            base.Print();
            this.GetDocumentViewer().Print();
        }
        
        public override void Find() {
            base.Find();
            this.GetDocumentViewer().Find();
        }
        
        public override void ZoomIn() {
            base.ZoomIn();
            this.GetDocumentViewer().IncreaseZoom();
        }
        
        public override void ZoomOut() {
            base.ZoomOut();
            this.GetDocumentViewer().DecreaseZoom();
        }
        
        public override void NextPage() {
            base.NextPage();
            this.GetDocumentViewer().NextPage();
        }
        
        public override void FirstPage() {
            base.FirstPage();
            this.GetDocumentViewer().FirstPage();
        }
        
        public override void LastPage() {
            base.LastPage();
            this.GetDocumentViewer().LastPage();
        }
        
        public override void PreviousPage() {
            base.PreviousPage();
            this.GetDocumentViewer().PreviousPage();
        }
        
        public override bool SupportsPrint { get {
            return true;
        } }
        public override bool SupportsFind { get {
            return true;
        } }
        public override bool SupportsZoom { get {
            return true;
        } }
        public override bool SupportsPaging { get {
            return true;
        } }
        
        /// <summary>
        /// Returns null until Open has run, so any forwarding command called earlier has no viewer
        /// to use.
        /// </summary>
        private System.Windows.Controls.DocumentViewer GetDocumentViewer() {
            return this.documentViewer;
        }
}
