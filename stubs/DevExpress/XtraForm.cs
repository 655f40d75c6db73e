// Stands for DevExpress XtraEditors' XtraForm (DevExpress.XtraEditors.XtraForm): the skinned form
// of DevExpress, here the plain Windows Forms Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
