// Stands for DevExpress XtraEditors' XtraUserControl (DevExpress.XtraEditors.XtraUserControl), the
// base of user controls drawn in the DevExpress look and feel, here a Windows Forms UserControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}
