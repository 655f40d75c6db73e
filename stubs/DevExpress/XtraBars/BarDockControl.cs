// Stands for DevExpress XtraBars' BarDockControl (DevExpress.XtraBars.BarDockControl): the strip
// along one edge of a form (its Dock side) that holds the bars docked there and is as thick as
// they are, here a Windows Forms Panel.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Panel
    {
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += delegate { FitToBars(); };
        }

        /// <summary>Makes the dock as high (wide, on the left and right) as its bars together.</summary>
        internal void FitToBars()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int thickness = 0;
            foreach (Control bar in Controls)
                thickness += vertical ? bar.Width : bar.Height;
            if (vertical)
                Width = thickness;
            else
                Height = thickness;
        }
    }
}
