/*
 * The options of outline shapes: the OptionForm check box plus FillBox, which fills the shape with
 * its colour. FillBox is kept in the settings like OptionBox.
 */
using System;
using System.Windows.Forms;

internal sealed class FillOptionsPanel : OptionForm
{
    public readonly CheckBox FillBox;

    public FillOptionsPanel()
    {
        SuspendLayout();
        FillBox = new CheckBox();
        FillBox.Text = "Fill";
        FillBox.Dock = DockStyle.Top;
        FillBox.TabStop = false;
        FillBox.Checked = ReadSetting<bool>(GetType().Name + ".FillBox", false);
        FillBox.CheckedChanged += new EventHandler(OnFillBoxChanged);
        Controls.Add(FillBox);
        ResumeLayout(false);
    }

    private void OnFillBoxChanged(object sender, EventArgs e)
    {
        WriteSetting<bool>(GetType().Name + ".FillBox", FillBox.Checked);
        RaiseChanged();
    }
}
