/*
 * A fixed-size dialog with a read-only multiline text box, a link label and a Close button. The
 * exception constructor fills the text box with the exception's full text. Because KeyPreview is
 * on, the form sees key presses first, so Escape closes it from any focused control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

internal sealed class AboutForm : Form {
    private IContainer components;
    private TextBox tbInfo;
    private Button btnClose;
    private Label lInfo;
    private LinkLabel llWebsite;
    private Label lInfoEnd;

    public AboutForm() {
        this.InitializeComponent();
    }

    /// <summary>Shows the exception that ended the program in the info box.</summary>
    public AboutForm(Exception exception) : this() {
        this.tbInfo.Text = exception.ToString();
    }

    protected override void Dispose(Boolean disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.tbInfo = new System.Windows.Forms.TextBox();
        this.btnClose = new System.Windows.Forms.Button();
        this.lInfo = new System.Windows.Forms.Label();
        this.llWebsite = new System.Windows.Forms.LinkLabel();
        this.lInfoEnd = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // tbInfo
        // 
        this.tbInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.tbInfo.Location = new System.Drawing.Point(12, 30);
        this.tbInfo.Margin = new System.Windows.Forms.Padding(0);
        this.tbInfo.Multiline = true;
        this.tbInfo.Name = "tbInfo";
        this.tbInfo.ReadOnly = true;
        this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.tbInfo.Size = new System.Drawing.Size(452, 330);
        this.tbInfo.TabIndex = 0;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.btnClose.Location = new System.Drawing.Point(201, 372);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = "Close";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // lInfo
        // 
        this.lInfo.AutoSize = true;
        this.lInfo.Location = new System.Drawing.Point(12, 9);
        this.lInfo.Name = "lInfo";
        this.lInfo.Size = new System.Drawing.Size(294, 13);
        this.lInfo.TabIndex = 2;
        this.lInfo.Text = "lInfo";
        // 
        // llWebsite
        // 
        this.llWebsite.AutoSize = true;
        this.llWebsite.Location = new System.Drawing.Point(302, 9);
        this.llWebsite.Name = "llWebsite";
        this.llWebsite.Size = new System.Drawing.Size(28, 13);
        this.llWebsite.TabIndex = 3;
        this.llWebsite.TabStop = true;
        this.llWebsite.Text = "llWebsite";
        this.llWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWebsite_LinkClicked);
        // 
        // lInfoEnd
        // 
        this.lInfoEnd.AutoSize = true;
        this.lInfoEnd.Location = new System.Drawing.Point(327, 9);
        this.lInfoEnd.Name = "lInfoEnd";
        this.lInfoEnd.Size = new System.Drawing.Size(128, 13);
        this.lInfoEnd.TabIndex = 4;
        this.lInfoEnd.Text = "lInfoEnd";
        // 
        // AboutForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(476, 407);
        this.Controls.Add(this.lInfoEnd);
        this.Controls.Add(this.llWebsite);
        this.Controls.Add(this.lInfo);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.tbInfo);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "About";
        this.Text = "About";
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutForm_KeyPress);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void btnClose_Click(Object sender, EventArgs e) {
        this.Close();
    }

    private void llWebsite_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
        try {
            // Any exception from launching the link is caught and ignored, so a failed launch
            // leaves the dialog open.
            Process.Start("http://www.website.example/");
        } catch (Exception) {
        }
    }

    private void AboutForm_KeyPress(Object sender, KeyPressEventArgs e) {
        // 27 is the Escape character.
        if (e.KeyChar == 27) {
            this.Close();
        }
    }
}
