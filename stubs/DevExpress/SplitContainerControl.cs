// Stands for DevExpress XtraEditors' SplitContainerControl (DevExpress.XtraEditors.SplitContainerControl)
// and SplitPanelVisibility: two panels side by side with a movable splitter, here the Windows Forms
// SplitContainer. SplitterPosition is the width of the first panel; PanelVisibility shows both panels
// or only one of them.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }

    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
    }
}
