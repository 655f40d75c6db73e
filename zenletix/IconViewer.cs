/// <summary>
/// Shows .ico files by converting the icon to a bitmap and passing it to the inherited image
/// display, while reporting that saving is not supported.
/// </summary>
[ObmeNex.Views.Core.SupportedExtensionsAttribute("ICO")]
[ObmeNex.Views.Core.ExtensionsGroupNameAttribute("Icons")]
internal sealed class IconViewer : ImageViewer {
        
        private System.ComponentModel.Container components;
        
        public override void Open(string file) {
            this.OpenFilePath = file;
            // The icon is disposed once ToBitmap has produced its separate bitmap, so only the
            // bitmap outlives this call.
            using (System.Drawing.Icon icon = new System.Drawing.Icon(file)) {
                this.DisplayImage(icon.ToBitmap());
            }
        }
        
        public override bool SupportsSave { get {
            return false;
        } }
        
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
}
