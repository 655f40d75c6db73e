/*
 * The second half of CircleZoomElement's options panel: the magnification slider reports its
 * changes, the default magnification follows the settings, and ColorSpot is the colour behind the
 * magnified picture.
 */
using System;
using System.Drawing;

sealed partial class CircleZoomElement
{
    private sealed partial class ZoomOptionsPanel
    {
        /// <summary>The fill behind the magnified picture; the shape sets it before each rendering.</summary>
        public Color ColorSpot = Color.White;

        private void OnZoomChanged(object sender, EventArgs e)
        {
            RaiseChanged();
        }

        private static void OnDefaultZoomChanged(object sender, SettingsForm.ValueEventArgs<int> e)
        {
            defaultZoom = SettingsForm.GetInstance().GetCount();
        }
    }
}
