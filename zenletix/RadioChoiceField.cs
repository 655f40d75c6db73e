/*
 * Defines a two-point shape whose options panel offers a pair of image toggle buttons and an
 * option box. A shape is built either fresh, with both named points at one location and the
 * caller's panel, or from XML, where a new panel is created and its option box state and selected
 * index are restored from two attributes. WriteSettings writes those attributes back under the
 * same keys. Hit testing relies on an outline that the panel computes from the two points, so the
 * panel held in the panel field must be the one the shape was built with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

internal sealed partial class RadioChoiceField : ShapeBase {
    private readonly RadioChoicePanel panel;

    /// <summary>
    /// Both points start at the same location, and CommitPoint later moves the second. The
    /// optionPanel argument must be a RadioChoicePanel, or the cast below throws
    /// InvalidCastException.
    /// </summary>
    public RadioChoiceField(IViewOptions options, Color color, int width, PointF location, OptionPanel optionPanel) : base(options, color, width, optionPanel) {
        this.SetPoint(StringDecoder.Lookup(1450685157), location);
        this.SetPoint(StringDecoder.Lookup(1450685169), location);
        panel = (RadioChoicePanel)optionPanel;
    }

    public RadioChoiceField(IViewOptions options, XPathNavigator navigator) : base(options, navigator, CreateChoicePanel()) {
        panel = (RadioChoicePanel)tempPanel;
        // GetAttribute yields an empty string for a missing attribute, so bool.Parse and int.Parse
        // throw FormatException on XML lacking either attribute.
        panel.OptionBox.Checked = bool.Parse(navigator.GetAttribute(StringDecoder.Lookup(1450688390), string.Empty));
        panel.SetSelectedIndex(int.Parse(navigator.GetAttribute(StringDecoder.Lookup(1450689835), string.Empty)));
    }

    public override string GetDisplayName() {
        return StringDecoder.Lookup(1450689809);
    }

    protected override void WriteAttributes(XmlTextWriter writer) {
        writer.WriteAttributeString(StringDecoder.Lookup(1450688390), panel.OptionBox.Checked.ToString());
        writer.WriteAttributeString(StringDecoder.Lookup(1450689835), panel.GetSelectedIndex().ToString());
    }

    protected override void WriteContent(XmlTextWriter writer) {
    }

    public static string GetCaption() {
        return StringDecoder.Lookup(1450689821);
    }

    public static OptionPanel CreateChoicePanel() {
        return new RadioChoicePanel();
    }

    protected override ShapeBase.ShapeState CreateState() {
        return new RadioChoiceState(this);
    }

    public override bool ContainsPoint(PointF point) {
        PointF start = GetPoints()[StringDecoder.Lookup(1450685157)];
        PointF end = GetPoints()[StringDecoder.Lookup(1450685169)];
        // The outline is built from the first point and two values derived from both points, then
        // tested against the given point.
        return ShapeBase.IsPointInPolygon(point, GetOutline(start, ShapeBase.GetDistance(start, end), ShapeBase.GetAngle(start, end)));
    }

    private PointF[] GetOutline(PointF start, int size, double angle) {
        return panel.GetOutline(start, size, angle, GetPenSize());
    }

    public override bool MoveEnd(PointF point) {
        // Moves only the second point; the first stays where construction placed it.
        this.SetPoint(StringDecoder.Lookup(1450685169), point);
        return false;
    }

    private sealed partial class RadioChoicePanel : OptionForm {
        private readonly RadioButton secondButton;
        private readonly RadioButton firstButton;
        private readonly List<RadioButton> buttons = new List<RadioButton>();

        public RadioChoicePanel() {
            firstButton = new RadioButton();
            firstButton.Image = AppIcons.GetBitmap02();
            buttons.Add(firstButton);
            secondButton = new RadioButton();
            secondButton.Image = AppIcons.GetBitmap03();
            buttons.Add(secondButton);
            GroupBox group = new GroupBox();
            group.SuspendLayout();
            this.SuspendLayout();
            int index = 0;
            // Uses the same key as the XML attribute; with no stored value the first button starts
            // selected.
            int selected = this.ReadSetting<int>(StringDecoder.Lookup(1450689835), 0);
            foreach (RadioButton button in buttons) {
                if (index == selected) {
                    button.Checked = true;
                }
                button.AutoSize = true;
                button.Appearance = Appearance.Button;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
                // The post-increment runs after the selection check above, so button 0 sits at
                // (32, 24) and button 1 at (32, 84), 60 pixels apart.
                button.Location = new Point(32, 24 + 60 * index++);
                button.Padding = new Padding(6);
                button.TabStop = false;
                button.Click += new EventHandler(HandleButtonClick);
                group.Controls.Add(button);
            }
            group.Dock = DockStyle.Top;
            group.TabStop = false;
            group.Text = StringDecoder.Lookup(1450689792);
            group.AutoSize = true;
            this.Padding = new Padding(12);
            this.Controls.Add(group);
            group.ResumeLayout(false);
            group.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    public sealed class RadioChoiceState : ShapeBase.ShapeState {
        private readonly RadioChoiceField owner;

        public RadioChoiceState(RadioChoiceField field) : base(field) {
            owner = field;
        }

        /// <summary>Fills the outline the panel computes (a band, or a band with an arrow head).</summary>
        protected override void DrawShape(Graphics graphics, BrushCache view) {
            PointF start = owner.GetPoints()[StringDecoder.Lookup(1450685157)];
            PointF end = owner.GetPoints()[StringDecoder.Lookup(1450685169)];
            PointF[] outline = owner.GetOutline(start, ShapeBase.GetDistance(start, end), ShapeBase.GetAngle(start, end));
            using (Brush brush = new SolidBrush(GetPaintColor())) {
                graphics.FillPolygon(brush, ToDisplay(outline, view));
            }
        }
    }
}
