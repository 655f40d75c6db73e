/*
 * The constructors of ImageElement used by the image tool and by "paste as shape", and the change
 * handlers of its options panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

sealed partial class ImageElement {
    /// <summary>A new element at location; the picture is asked for when its creation ends (OnFinish).</summary>
    public ImageElement(IViewOptions parent, Color color, int width, PointF location, OptionPanel options)
        : base(parent, color, width, options) {
        resize(options, location);
    }

    /// <summary>An element showing the given picture at its pixel size, its top-left corner at location.</summary>
    public ImageElement(Image image, IViewOptions parent, Color color, int width, PointF location, OptionPanel options)
        : this(parent, color, width, location, options) {
        SetImage(image);
        copied = true;
        copyOriginalSize();
    }

    /// <summary>Until a picture is chosen there is no ratio to keep, so the box simply follows the mouse.</summary>
    public override bool MoveEnd(PointF point) {
        if (GetImage() == null) {
            base.DragHandle("bottom-right", point);
            return false;
        }
        return base.MoveEnd(point);
    }

    private sealed partial class ImageOptionsPanel {
        private void OnShowBorderClick(object sender, EventArgs e) {
            useSource = ShowBorderCheck.Checked;
            OptionBox.Enabled = useSource;
            WriteSetting<int>("SourceSetting", useSource ? 1 : 0);
            RaiseChanged();
        }

        /// <summary>Keeps the chosen sizing mode (0 stretch, 1 tile, 2 original size) for the next panel.</summary>
        private void OnOptionChanged(object sender, EventArgs e) {
            if (!((RadioButton)sender).Checked) {
                return;
            }
            style = StretchRadio.Checked ? 0 : (TileRadio.Checked ? 1 : 2);
            WriteSetting<int>("ImageSetting", style);
            RaiseChanged();
        }
    }
}
