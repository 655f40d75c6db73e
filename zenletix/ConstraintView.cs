/*
 * The crop tool's choice of aspect ratio: none, 4:3, 16:9 or a custom width x height. A change of
 * the choice or of the custom size raises ConstraintChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ConstraintView : UserControl
{
    public enum ConstraintType
    {
        CONSTRAIN_NONE,
        CONSTRAIN_CUSTOM,
        CONSTRAIN_4x3,
        CONSTRAIN_16x9
    }

    private event EventHandler ConstraintChanged;

    private readonly RadioButton noneRadio = new RadioButton();
    private readonly RadioButton ratio4x3Radio = new RadioButton();
    private readonly RadioButton ratio16x9Radio = new RadioButton();
    private readonly RadioButton customRadio = new RadioButton();
    private readonly NumericUpDown customWidth = new NumericUpDown();
    private readonly NumericUpDown customHeight = new NumericUpDown();

    public ConstraintView()
    {
        SuspendLayout();
        noneRadio.Text = "Free";
        noneRadio.Checked = true;
        ratio4x3Radio.Text = "4:3";
        ratio16x9Radio.Text = "16:9";
        customRadio.Text = "Custom";
        int y = 8;
        foreach (RadioButton radio in new RadioButton[] { noneRadio, ratio4x3Radio, ratio16x9Radio, customRadio })
        {
            radio.Location = new Point(12, y);
            radio.AutoSize = true;
            radio.TabStop = false;
            radio.CheckedChanged += new EventHandler(OnChoiceChanged);
            Controls.Add(radio);
            y += 26;
        }
        foreach (NumericUpDown box in new NumericUpDown[] { customWidth, customHeight })
        {
            box.Minimum = 1;
            box.Maximum = 10000;
            box.Value = box == customWidth ? 4 : 3;
            box.Width = 60;
            box.ValueChanged += new EventHandler(OnChoiceChanged);
            Controls.Add(box);
        }
        customWidth.Location = new Point(12, y);
        customHeight.Location = new Point(80, y);
        ResumeLayout(false);
    }

    public ConstraintType GetConstraintType()
    {
        if (customRadio.Checked)
            return ConstraintType.CONSTRAIN_CUSTOM;
        if (ratio4x3Radio.Checked)
            return ConstraintType.CONSTRAIN_4x3;
        if (ratio16x9Radio.Checked)
            return ConstraintType.CONSTRAIN_16x9;
        return ConstraintType.CONSTRAIN_NONE;
    }

    /// <summary>The custom width x height entered by the user.</summary>
    public Size GetConstrainedSize()
    {
        return new Size((int)customWidth.Value, (int)customHeight.Value);
    }

    public void AddConstraintChangedHandler(EventHandler handler)
    {
        ConstraintChanged += handler;
    }

    public void RemoveConstraintChangedHandler(EventHandler handler)
    {
        ConstraintChanged -= handler;
    }

    private void OnChoiceChanged(object sender, EventArgs e)
    {
        RadioButton radio = sender as RadioButton;
        if (radio != null && !radio.Checked)
            return;
        if (ConstraintChanged != null)
            ConstraintChanged(this, EventArgs.Empty);
    }
}
