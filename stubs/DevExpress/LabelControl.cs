// Stands for DevExpress XtraEditors' LabelControl (DevExpress.XtraEditors.LabelControl): a text
// label that sizes itself to its text, as LabelControl does by default, here the Windows Forms
// Label.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }
}
