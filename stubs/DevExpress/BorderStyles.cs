// Stands for DevExpress XtraEditors' BorderStyles (DevExpress.XtraEditors.Controls.BorderStyles):
// the border of an editor or a grid view; NoBorder draws none, Default the control's own border.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}
