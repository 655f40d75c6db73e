internal sealed partial class DocumentViewerPage : System.Windows.Controls.UserControl {
}
