// Stands for DevExpress XtraEditors' GroupControl (DevExpress.XtraEditors.GroupControl): a panel
// with a caption that groups controls, here the Windows Forms GroupBox. Its initialization
// (ISupportInitialize) holds back the layout until EndInit.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }
    }
}
