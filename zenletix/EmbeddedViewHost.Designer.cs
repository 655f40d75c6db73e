using System.ComponentModel;
using System.Windows.Forms;
using ObmeNex.Views;
using System.Web;
using AxWMPLib;
using WMPLib;
using DevExpress.XtraBars;


    internal sealed class EmbeddedViewHost : HostControl
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
