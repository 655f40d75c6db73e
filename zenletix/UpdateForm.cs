/*
 * Checks an update feed and shows what a newer release offers. IsUpdateAvailable downloads the
 * feed, keeps the parsed document and the version strings in static fields, and compares them with
 * the running assembly version; any failure gives false. ShowUpdateDialog reads the download link
 * and the description from that stored document and opens the form, so it relies on
 * IsUpdateAvailable having loaded the feed first. The constructor builds its text from those
 * static fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

internal sealed class UpdateForm : Form {
    /// <summary>
    /// Version parts from the feed, kept as strings. GetAttribute returns an empty string for a
    /// missing attribute, so Int32.Parse then throws and the check returns false.
    /// </summary>
    private static String majorString;
    private static String minorString;
    private static String buildString;
    private static XPathDocument xPath;
    private static String downloadURL;
    private static String versionDescription;
    private IContainer components;
    private WebBrowser wbNews;
    private Button btnDownload;
    public UpdateForm() {
        this.InitializeComponent();
        // Null when the feed had no Description element, in which case the placeholder text is
        // shown.
        if (versionDescription == null) {
            versionDescription = "No information available.";
        }
        this.wbNews.DocumentText = versionDescription;
        this.btnDownload.Text = "Download version " + UpdateForm.majorString + "." + UpdateForm.minorString + "." + UpdateForm.buildString;
    }
    public static Boolean IsUpdateAvailable() {
        Boolean update = false;
        try {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(global::zenletix.Properties.Settings.Default.UpdateFeedUrl);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream feedStream = response.GetResponseStream()) {
                // DTDs are ignored and no resolver is set, so the reader fetches no external
                // entities named in the feed.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                xPath = new XPathDocument(XmlReader.Create(feedStream, readerSettings));
            }
            XPathNavigator nav = xPath.CreateNavigator();
            XPathNodeIterator xPathNodeIterator = nav.Select("//AltaNoSoftware/Version");
            if (xPathNodeIterator.MoveNext()) {
                majorString = xPathNodeIterator.Current.GetAttribute("Major", String.Empty);
                minorString = xPathNodeIterator.Current.GetAttribute("Minor", String.Empty);
                buildString = xPathNodeIterator.Current.GetAttribute("Build", String.Empty);
            }
            // The strings stay null when no Version element has been found. The exception is
            // swallowed below and the result is false.
            if ((majorString == null) || (minorString == null) || (buildString == null)) {
                throw new InvalidDataException();
            }
            int majorNew = Int32.Parse(UpdateForm.majorString);
            int minorNew = Int32.Parse(UpdateForm.minorString);
            int buildNew = Int32.Parse(UpdateForm.buildString);
            Version runningCurrent = Assembly.GetExecutingAssembly().GetName().Version;
            // The parts are compared in order of rank. With 2.3.5 running, a feed of 2.4.0 passes
            // the minor test, while a feed of 2.3.4 passes none and gives false.
            if (majorNew > runningCurrent.Major) {
                update = true;
            }
            if ((majorNew == runningCurrent.Major) && (minorNew > runningCurrent.Minor)) {
                update = true;
            }
            if ((majorNew == runningCurrent.Major) && (minorNew == runningCurrent.Minor) && (buildNew > runningCurrent.Build)) {
                update = true;
            }
        } catch (Exception) {
        }
        return update;
    }
    internal static void ShowUpdateDialog() {
        XPathNavigator nav = xPath.CreateNavigator();
        // The first SlideURL attribute is the download link. Without it, a setup file name is
        // built from the version (1.2.3 gives setup_1.2.3.exe), and with no version only the base
        // folder is used.
        XPathNodeIterator xPathNodeIterator1 = nav.Select("//AltaNoSoftware/Version/Slides/Slide/@SlideURL");
        XPathNodeIterator xPathNodeIterator2 = nav.Select("//AltaNoSoftware/Version/Description");
        if (xPathNodeIterator1.MoveNext()) {
            downloadURL = xPathNodeIterator1.Current.Value;
        } else if ((majorString != null) && (minorString != null) && (buildString != null)) {
            downloadURL = "https://www.updates.example/download/setup_" + majorString + "." + minorString + "." + buildString + ".exe";
        } else {
            downloadURL = "https://www.updates.example/download/";
        }
        if (xPathNodeIterator2.MoveNext()) {
            versionDescription = xPathNodeIterator2.Current.Value;
        }
        UpdateForm checkForUpdates = new UpdateForm();
        checkForUpdates.ShowDialog();
    }
    private void btnDownload_Click(Object sender, EventArgs e) {
        if (downloadURL != null) {
            // The stored link opens in the embedded browser that also shows the description.
            this.wbNews.Navigate(downloadURL);
        }
    }
    protected override void Dispose(Boolean disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
        this.wbNews = new System.Windows.Forms.WebBrowser();
        this.btnDownload = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // wbNews
        // 
        this.wbNews.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.wbNews.Location = new System.Drawing.Point(19, 19);
        this.wbNews.Margin = new System.Windows.Forms.Padding(10);
        this.wbNews.MinimumSize = new System.Drawing.Size(20, 20);
        this.wbNews.Name = "wbNews";
        this.wbNews.ScrollBarsEnabled = false;
        this.wbNews.Size = new System.Drawing.Size(664, 254);
        this.wbNews.TabIndex = 0;
        // 
        // btnDownload
        // 
        this.btnDownload.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.btnDownload.FlatAppearance.BorderSize = 0;
        this.btnDownload.Location = new System.Drawing.Point(247, 300);
        this.btnDownload.Name = "btnDownload";
        this.btnDownload.Size = new System.Drawing.Size(209, 23);
        this.btnDownload.TabIndex = 1;
        this.btnDownload.Text = "btnDownload";
        this.btnDownload.UseVisualStyleBackColor = true;
        this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
        // 
        // UpdateForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(702, 344);
        this.Controls.Add(this.btnDownload);
        this.Controls.Add(this.wbNews);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SearchPrograms";
        this.ShowInTaskbar = false;
        this.Text = "btnSearchForPrograms";
        this.ResumeLayout(false);
    }
    #endregion
}
