/*
 * The second half of RadioChoiceField's panel: which of its two buttons is chosen (0 a plain
 * line, 1 an arrow) and the outline of the shape for that choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class RadioChoiceField {
    private sealed partial class RadioChoicePanel {
        /// <summary>The index of the chosen button.</summary>
        public int GetSelectedIndex() {
            for (int i = 0; i < buttons.Count; i++) {
                if (buttons[i].Checked) {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>Chooses the button at the index.</summary>
        public void SetSelectedIndex(int index) {
            buttons[index].Checked = true;
        }

        /// <summary>
        /// The outline of a line of the given length and thickness that starts at start and points
        /// along angle (radians): a band, and with the second button a band ending in an arrow head
        /// three times as wide as the line.
        /// </summary>
        public PointF[] GetOutline(PointF start, int length, double angle, int thickness) {
            float half = Math.Max(1f, thickness / 2f);
            PointF[] outline;
            if (GetSelectedIndex() == 1) {
                float head = Math.Min(length, 3 * half + 8);
                float wing = 3 * half + 2;
                outline = new PointF[] {
                    new PointF(start.X, start.Y - half),
                    new PointF(start.X + length - head, start.Y - half),
                    new PointF(start.X + length - head, start.Y - wing),
                    new PointF(start.X + length, start.Y),
                    new PointF(start.X + length - head, start.Y + wing),
                    new PointF(start.X + length - head, start.Y + half),
                    new PointF(start.X, start.Y + half) };
            } else {
                outline = new PointF[] {
                    new PointF(start.X, start.Y - half),
                    new PointF(start.X + length, start.Y - half),
                    new PointF(start.X + length, start.Y + half),
                    new PointF(start.X, start.Y + half) };
            }
            for (int i = 0; i < outline.Length; i++) {
                outline[i] = ShapeBase.RotatePoint(start, angle, outline[i]);
            }
            return outline;
        }

        /// <summary>A click on either button keeps the choice for the next panel and reports the change.</summary>
        private void HandleButtonClick(object sender, EventArgs e) {
            WriteSetting<int>(StringDecoder.Lookup(1450689835), GetSelectedIndex());
            RaiseChanged();
        }
    }
}
