/*
 * Designer-built form holding two radio buttons in a group box that fills the client area.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class OptionsForm : Form
{
    private IContainer components;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private GroupBox groupBox1;

    /// <summary>
    /// Disposes the designer components container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.radioButton1 = new RadioButton();
        this.radioButton2 = new RadioButton();
        this.groupBox1 = new GroupBox();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();

        this.radioButton1.AutoSize = true;
        this.radioButton1.Location = new Point(48, 59);
        this.radioButton1.Name = StringDecoder.Lookup(1450693607);
        this.radioButton1.Size = new Size(85, 17);
        this.radioButton1.TabIndex = 0;
        this.radioButton1.TabStop = true;
        this.radioButton1.Text = StringDecoder.Lookup(1450693607);
        this.radioButton1.UseVisualStyleBackColor = true;

        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new Point(48, 99);
        this.radioButton2.Name = StringDecoder.Lookup(1450693626);
        this.radioButton2.Size = new Size(85, 17);
        this.radioButton2.TabIndex = 1;
        this.radioButton2.TabStop = true;
        this.radioButton2.Text = StringDecoder.Lookup(1450693626);
        this.radioButton2.UseVisualStyleBackColor = true;

        this.groupBox1.Controls.Add(this.radioButton2);
        this.groupBox1.Controls.Add(this.radioButton1);
        this.groupBox1.Dock = DockStyle.Fill;
        this.groupBox1.Location = new Point(0, 0);
        this.groupBox1.Name = StringDecoder.Lookup(1450682230);
        this.groupBox1.Size = new Size(463, 402);
        this.groupBox1.TabIndex = 2;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringDecoder.Lookup(1450682230);

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(463, 402);
        this.Controls.Add(this.groupBox1);
        this.Name = StringDecoder.Lookup(1450693581);
        this.Text = StringDecoder.Lookup(1450693581);

        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
    }
}
