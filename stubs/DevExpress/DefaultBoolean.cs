// Stands for DevExpress.Utils' DefaultBoolean: a setting that is on, off, or left to the control's
// own default.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
