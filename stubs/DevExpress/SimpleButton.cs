// Stands for DevExpress XtraEditors' SimpleButton (DevExpress.XtraEditors.SimpleButton): the push
// button of the DevExpress editors, here the Windows Forms Button.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }
}
