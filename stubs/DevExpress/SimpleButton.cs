// Stands for DevExpress XtraEditors' SimpleButton (DevExpress.XtraEditors.SimpleButton): the push
// button of the DevExpress editors, here the Windows Forms Button.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance;

        public SimpleButton()
        {
            appearance = new AppearanceObject(this);
        }

        /// <summary>The look settings (Font, with Options.UseFont) applied to the button.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }
    }
}
