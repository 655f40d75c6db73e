using System.Windows.Forms;
using ObmeNex.Views.Core;


    [ExtensionsGroupName("Compressed Files"), SupportedExtensions(new string[] { "DEB" })]
    internal sealed class DebArchiveView : ExtensionViewBase
    {
        private System.ComponentModel.IContainer components;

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
