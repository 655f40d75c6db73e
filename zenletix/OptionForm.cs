/*
 * An options panel with one check box, OptionBox, whose meaning the shape decides (for most shapes
 * a drop shadow). Its state is kept in the settings under the panel's type name and a change is
 * reported through the panel's Changed event.
 */
using System;
using System.Windows.Forms;

internal class OptionForm : OptionPanel
{
    public readonly CheckBox OptionBox;

    public OptionForm()
    {
        SuspendLayout();
        Padding = new Padding(12);
        OptionBox = new CheckBox();
        OptionBox.Text = "Shadow";
        OptionBox.Dock = DockStyle.Top;
        OptionBox.TabStop = false;
        OptionBox.Checked = ReadSetting<bool>(GetType().Name + ".OptionBox", false);
        OptionBox.CheckedChanged += new EventHandler(OnOptionBoxChanged);
        Controls.Add(OptionBox);
        ResumeLayout(false);
    }

    private void OnOptionBoxChanged(object sender, EventArgs e)
    {
        WriteSetting<bool>(GetType().Name + ".OptionBox", OptionBox.Checked);
        RaiseChanged();
    }
}
