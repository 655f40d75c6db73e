using System.Windows.Forms;
using ObmeNex.Views.Core;

    [SupportedExtensions(new string[] { "ODT" }), ExtensionsGroupName("Open Office")]
    internal sealed class OpenDocumentView : RtfViewer
    {
        private System.ComponentModel.IContainer components;

        public OpenDocumentView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
