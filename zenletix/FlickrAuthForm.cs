/*
 * Gets a Flickr authorization token for UploadForm. Authorize asks the service for a frob and opens
 * the page where the user grants the application write access (its address is also shown, to be
 * opened by hand). Once the user has granted it, Done exchanges the frob for a token and closes the
 * dialog with OK; GetToken then returns it. Cancel, or closing the window, leaves the token null.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using FlickrNet;

internal sealed class FlickrAuthForm : Form
{
    private readonly Flickr flickr;
    private string frob;
    private string token;
    private Label infoLabel;
    private TextBox urlTextBox;
    private Button authorizeBtn;
    private Button doneBtn;
    private Button cancelBtn;

    public FlickrAuthForm(Flickr flickr)
    {
        this.flickr = flickr;
        InitializeComponent();
    }

    public string GetToken()
    {
        return token;
    }

    private void InitializeComponent()
    {
        this.infoLabel = new System.Windows.Forms.Label();
        this.urlTextBox = new System.Windows.Forms.TextBox();
        this.authorizeBtn = new System.Windows.Forms.Button();
        this.doneBtn = new System.Windows.Forms.Button();
        this.cancelBtn = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // infoLabel
        // 
        this.infoLabel.Location = new System.Drawing.Point(12, 9);
        this.infoLabel.Name = "infoLabel";
        this.infoLabel.Size = new System.Drawing.Size(400, 40);
        this.infoLabel.Text = "Click Authorize and allow this application to upload to your Flickr account,\nthen click Done.";
        // 
        // urlTextBox
        // 
        this.urlTextBox.Location = new System.Drawing.Point(12, 52);
        this.urlTextBox.Name = "urlTextBox";
        this.urlTextBox.ReadOnly = true;
        this.urlTextBox.Size = new System.Drawing.Size(400, 20);
        // 
        // authorizeBtn
        // 
        this.authorizeBtn.Location = new System.Drawing.Point(175, 84);
        this.authorizeBtn.Name = "authorizeBtn";
        this.authorizeBtn.Size = new System.Drawing.Size(75, 23);
        this.authorizeBtn.Text = "Authorize";
        this.authorizeBtn.Click += new System.EventHandler(this.authorizeBtn_Click);
        // 
        // doneBtn
        // 
        this.doneBtn.Enabled = false;
        this.doneBtn.Location = new System.Drawing.Point(256, 84);
        this.doneBtn.Name = "doneBtn";
        this.doneBtn.Size = new System.Drawing.Size(75, 23);
        this.doneBtn.Text = "Done";
        this.doneBtn.Click += new System.EventHandler(this.doneBtn_Click);
        // 
        // cancelBtn
        // 
        this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelBtn.Location = new System.Drawing.Point(337, 84);
        this.cancelBtn.Name = "cancelBtn";
        this.cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.cancelBtn.Text = "Cancel";
        // 
        // FlickrAuthForm
        // 
        this.CancelButton = this.cancelBtn;
        this.ClientSize = new System.Drawing.Size(424, 119);
        this.Controls.Add(this.infoLabel);
        this.Controls.Add(this.urlTextBox);
        this.Controls.Add(this.authorizeBtn);
        this.Controls.Add(this.doneBtn);
        this.Controls.Add(this.cancelBtn);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FlickrAuthForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Flickr authorization";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void authorizeBtn_Click(object sender, EventArgs e)
    {
        try
        {
            frob = flickr.AuthGetFrob();
        }
        catch (FlickrException ex)
        {
            MessageBox.Show(ex.Message);
            return;
        }
        urlTextBox.Text = flickr.AuthCalcUrl(frob, AuthLevel.Write);
        doneBtn.Enabled = true;
        try
        {
            Process.Start(urlTextBox.Text);
        }
        catch (Exception)
        {
        }
    }

    private void doneBtn_Click(object sender, EventArgs e)
    {
        try
        {
            token = flickr.AuthGetToken(frob).Token;
        }
        catch (FlickrException ex)
        {
            MessageBox.Show(ex.Message);
            return;
        }
        DialogResult = DialogResult.OK;
    }
}
