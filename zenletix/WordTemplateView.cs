/*
 * Registers a viewer for DOT and DOTX files under the Word templates group, inheriting all display
 * behaviour from RtfViewer and adding only a component container that is disposed with it.
 */
using System.Windows.Forms;
using ObmeNex.Views.Core;

    [ExtensionsGroupName("Microsoft Word Templates"), SupportedExtensions(new string[] { "DOT", "DOTX" })]
    internal sealed class WordTemplateView : RtfViewer
    {
        private System.ComponentModel.IContainer components;

        public WordTemplateView()
        {
            InitializeComponent();
        }

        // The container is released only on explicit disposal, not finalization, and before the
        // base control tears itself down.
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
