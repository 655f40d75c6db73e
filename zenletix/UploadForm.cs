/*
 * Uploads one picture with a typed description to Flickr and shows the resulting photo link. The
 * constructor loads a saved token from the registry. The Upload click gets a token through
 * FlickrAuthForm when none is held, saves it, locks the controls and starts UploadWorker on a
 * separate thread. The worker uploads the picture and appends the link. On FlickrException it
 * reports the error and forgets the token; on any other error it reports it. Either way it ends by marshalling CambiandoEstado
 * to the UI thread, which turns Cancel into Close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FlickrNet;
using Microsoft.Win32;

internal sealed class UploadForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private Button aceptBtn;
    private Button canceBtn;
    private RichTextBox textBox;
    private TextBox comentTexBox;
    private GroupBox grupoBoxinf;
    private GroupBox groupBox1;
    /// <summary>
    /// Static, so a token loaded or obtained once stays in memory for every later dialog in the
    /// process.
    /// </summary>
    private static string authToken;
    private Flickr flickr;
    private readonly string _path;
    private readonly string _title;
    private string _description;
    private Thread t;

    public UploadForm(string title, string path)
    {
        InitializeComponent();
        
        Icon = AppIcons.GetIcon();

        RegistryKey da = Registry.CurrentUser.OpenSubKey(Defaults.LabelText);
        // OpenSubKey returns null when the key is absent; authToken then keeps whatever an earlier
        // instance left in it.
        if (da != null) authToken = (string)da.GetValue("FlickrToken");

        _path = path;
        _title = title;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.aceptBtn = new System.Windows.Forms.Button();
        this.canceBtn = new System.Windows.Forms.Button();
        this.textBox = new System.Windows.Forms.RichTextBox();
        this.comentTexBox = new System.Windows.Forms.TextBox();
        this.grupoBoxinf = new System.Windows.Forms.GroupBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.grupoBoxinf.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // aceptBtn
        // 
        this.aceptBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.aceptBtn.FlatAppearance.BorderSize = 0;
        this.aceptBtn.Location = new System.Drawing.Point(403, 188);
        this.aceptBtn.Name = "aceptBtn";
        this.aceptBtn.Size = new System.Drawing.Size(75, 23);
        this.aceptBtn.TabIndex = 1;
        this.aceptBtn.Text = "Upload";
        this.aceptBtn.UseVisualStyleBackColor = true;
        this.aceptBtn.Click += new System.EventHandler(this.aceptBtn_Click);
        // 
        // canceBtn
        // 
        this.canceBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.canceBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.canceBtn.FlatAppearance.BorderSize = 0;
        this.canceBtn.Location = new System.Drawing.Point(484, 188);
        this.canceBtn.Name = "canceBtn";
        this.canceBtn.Size = new System.Drawing.Size(75, 23);
        this.canceBtn.TabIndex = 2;
        this.canceBtn.Text = "Cancel";
        this.canceBtn.UseVisualStyleBackColor = true;
        this.canceBtn.Click += new System.EventHandler(this.canceBtn_Click);
        // 
        // textBox
        // 
        this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textBox.Location = new System.Drawing.Point(3, 16);
        this.textBox.Margin = new System.Windows.Forms.Padding(0);
        this.textBox.Name = "textBox";
        this.textBox.ReadOnly = true;
        this.textBox.Size = new System.Drawing.Size(537, 38);
        this.textBox.TabIndex = 0;
        this.textBox.TabStop = false;
        this.textBox.Text = "";
        this.textBox.WordWrap = false;
        this.textBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.textBox_LinkClicked);
        // 
        // comentTexBox
        // 
        this.comentTexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.comentTexBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.comentTexBox.Location = new System.Drawing.Point(3, 16);
        this.comentTexBox.Multiline = true;
        this.comentTexBox.Name = "comentTexBox";
        this.comentTexBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.comentTexBox.Size = new System.Drawing.Size(537, 80);
        this.comentTexBox.TabIndex = 4;
        // 
        // grupoBoxinf
        // 
        this.grupoBoxinf.Controls.Add(this.comentTexBox);
        this.grupoBoxinf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.grupoBoxinf.Location = new System.Drawing.Point(13, 12);
        this.grupoBoxinf.Name = "grupoBoxinf";
        this.grupoBoxinf.Size = new System.Drawing.Size(543, 99);
        this.grupoBoxinf.TabIndex = 6;
        this.grupoBoxinf.TabStop = false;
        this.grupoBoxinf.Text = "Description";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBox);
        this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.groupBox1.Location = new System.Drawing.Point(13, 114);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(543, 57);
        this.groupBox1.TabIndex = 5;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Flickr link";
        // 
        // UploadForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(572, 224);
        this.ControlBox = false;
        this.Controls.Add(this.grupoBoxinf);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.aceptBtn);
        this.Controls.Add(this.canceBtn);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MinimizeBox = false;
        this.Name = "PhotoUploadForm";
        this.Padding = new System.Windows.Forms.Padding(10);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "Flickr Plugin";
        this.grupoBoxinf.ResumeLayout(false);
        this.grupoBoxinf.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void canceBtn_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void aceptBtn_Click(object sender, EventArgs e)
    {
        if (authToken == null)
        {
                flickr = new Flickr("YOUR_FLICKR_API_KEY", "YOUR_FLICKR_SHARED_SECRET");

                FlickrAuthForm tokenwin = new FlickrAuthForm(flickr);
                // Returning here leaves every control enabled, so the user can retry or cancel.
                if (tokenwin.ShowDialog() != DialogResult.OK) return;

                authToken = tokenwin.GetToken();
                if (authToken == null)
                {
                    MessageBox.Show("It was not possible to get the authorization token.\n Please try again.");
                    return;
                }
                RegistryKey da = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
                if (da != null)
                {
                    da.SetValue("FlickrToken", authToken);
                }
        }

        // Only Cancel is turned back on, and only by CambiandoEstado after the worker ends, so a
        // second upload cannot be started.
        aceptBtn.Enabled = false;
        canceBtn.Enabled = false;
        comentTexBox.Enabled = false;

        // Read on the UI thread before the worker starts, because SubiendoImagen uses _description
        // rather than the text box.
        _description = comentTexBox.Text;
        t = new Thread(UploadWorker);
        textBox.Text += "Uploading picture to Flickr\nPlease wait...";
        
        t.Start();
    }

    public void UploadWorker()
    {
        {
            try
            {
                flickr = new Flickr("YOUR_FLICKR_API_KEY", "YOUR_FLICKR_SHARED_SECRET", authToken);
                SubiendoImagen();
            }
            catch (FlickrException e)
            {
                textBox.Invoke(new MethodInvoker(() => textBox.Text += "\n" + @"Instant Upload Error: " + e.Message +  @"Please try again."));
                // Opened writable because DeleteValue needs it; the static copy is dropped too.
                authToken = null;
                RegistryKey da = Registry.CurrentUser.OpenSubKey(Defaults.LabelText, true);
                if (da != null) da.DeleteValue("FlickrToken");
            }
            catch (Exception e)
            {
                textBox.Invoke(new MethodInvoker(() => textBox.Text += "\n" + e.Message));
            }
        }
        // Runs after success and after any error, so the dialog can be closed afterwards in
        // either case.
        Invoke(new MethodInvoker(CambiandoEstado));
    }

    private void SubiendoImagen()
    {
        if(flickr == null)  return;
        
        String picId  = flickr.UploadPicture(_path, _title,_description, String.Empty, true, false, false);
        PhotoInfo info = flickr.PhotosGetInfo(picId);
        // Appended through Invoke because this method runs on the worker thread.
        textBox.Invoke(new MethodInvoker(()=> textBox.Text += "http://www.flickr.com/photo.gne?id=" + info.PhotoId));
    }

    private void textBox_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        try 
        { 
            Process.Start(e.LinkText); 
        }
        catch (Exception) 
        { 
        }
    }

    private void CambiandoEstado()
    {
        canceBtn.Text = @"Close";
        canceBtn.Enabled = true;
    }
}
