/*
 * Shows a dialog that uploads one file to an issue through a SOAP service or an HTTP form post,
 * and manages named login profiles kept under the current user's registry key. The constructor
 * restores profiles and defaults from the registry. ParseSessionData may then preselect a profile
 * and hide every input; that happens when the caller passes an issue id with a session id, or an
 * auth token with an issue key, and the Load handler then starts the upload at once. Otherwise the
 * text-change handlers call UpdateState to gate Submit, whose click runs StartUpload. StartUpload
 * copies the control values into fields and starts a worker thread; the worker sends every UI
 * change back through Invoke and sets _isFinished at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using zenletix.jira;

/// <summary>
///   Displays a dialog for attaching a file to an existing JIRA issue,
///   optionally with a comment. Login profiles (URL, user name and,
///   optionally, password) are remembered in the registry so that they
///   don't have to be entered again.
/// </summary>
internal sealed partial class JiraAttachmentForm : Form
{
    // IContainer for designer-managed controls
    private IContainer components;

    /// <summary>
    ///   Submission button
    /// </summary>
    private Button btnSubmit;

    /// <summary>
    ///   Cancel button
    /// </summary>
    private Button btnCancel;

    /// <summary>
    ///   Status text area
    /// </summary>
    private RichTextBox txtStatus;

    /// <summary>
    ///   Profile combo box, Tab Index 0
    /// </summary>
    private ComboBox cbxProfile;

    /// <summary>
    ///   Username text box, Tab Index 2
    /// </summary>
    private TextBox txtUsername;

    /// <summary>
    ///   Password text box, Tab Index 3
    /// </summary>
    private TextBox txtPassword;

    /// <summary>
    ///   Username label
    /// </summary>
    private Label labelUsername;

    /// <summary>
    ///   Password label
    /// </summary>
    private Label labelPassword;

    /// <summary>
    ///   URL label
    /// </summary>
    private Label labelUrl;

    /// <summary>
    ///   Issue key label
    /// </summary>
    private Label labelIssueKey;

    /// <summary>
    ///   Save password checkbox
    /// </summary>
    private CheckBox chkSavePassword;

    /// <summary>
    ///   Status GroupBox hosting the status text area
    /// </summary>
    private GroupBox gbStatus;

    /// <summary>
    ///   GroupBox hosting the comment text box
    /// </summary>
    private GroupBox gbDescription;

    /// <summary>
    ///   Comment text box
    /// </summary>
    private TextBox txtDescription;

    /// <summary>
    ///   Login fields GroupBox hosting the profile, URL and credentials
    /// </summary>
    private GroupBox gbLogin;

    /// <summary>
    ///   Button to remove the saved profile
    /// </summary>
    private Button btnDeleteProfile;

    /// <summary>
    ///   Button to save the profile
    /// </summary>
    private Button btnSaveProfile;

    /// <summary>
    ///   Profile label
    /// </summary>
    private Label labelProfile;

    /// <summary>
    ///   Base URL text box
    /// </summary>
    private TextBox txtBaseUrl;

    /// <summary>
    ///   Issue key text box
    /// </summary>
    private TextBox txtIssueKey;

    /// <summary>Name under which the file is attached</summary>
    private readonly string _attachmentName;

    /// <summary>Path of the file to attach</summary>
    private readonly string _attachmentPath;

    /// <summary>Issue key the file is attached to</summary>
    private string _issueKey;

    /// <summary>Base URL of the JIRA instance</summary>
    private string _baseUrl;

    /// <summary>Username used for the login</summary>
    private string _username;

    /// <summary>Password used for the login</summary>
    private string _password;

    /// <summary>Comment added to the issue</summary>
    private string _comment;

    /// <summary>Id of the issue</summary>
    private string _issueId;

    /// <summary>Session id sent as a cookie</summary>
    private string _sessionId;

    /// <summary>Authentication token for the SOAP service</summary>
    private string _authToken;

    /// <summary>
    ///   True once an upload has ended, successfully or not.
    /// </summary>
    private bool _isFinished;

    /// <summary>Saved login profiles by name</summary>
    private readonly Dictionary<string, Profile> _profiles = new Dictionary<string, Profile>();

    #region Constructors
    /// <summary>
    ///   Creates the dialog for attaching the given file. The comment
    ///   lines are put into the comment box; the optional values may
    ///   carry session data that starts the upload right away.
    /// </summary>
    public JiraAttachmentForm(
        string attachmentName,
        string attachmentPath,
        IEnumerable<string> commentLines,
        NameValueCollection values
    )
    {
        InitializeComponent();
        Icon = AppIcons.GetJiraIcon();

        _attachmentName = attachmentName;
        _attachmentPath = attachmentPath;
        // Submit stays disabled until UpdateState at the end of the constructor has checked the
        // restored values.
        btnSubmit.Enabled = false;

        // Restore the saved profiles
        RegistryKey key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        if (key != null)
        {
            RegistryKey profilesKey = key.CreateSubKey(StringDecoder.Lookup(1450681282));
            if (profilesKey != null)
            {
                // Each subkey name becomes a profile name. The name is added to the combo box even
                // when its subkey cannot be opened; selecting such a name then fills nothing,
                // because it is missing from _profiles.
                foreach (string name in profilesKey.GetSubKeyNames())
                {
                    RegistryKey profileKey = profilesKey.OpenSubKey(name);
                    if (profileKey != null)
                    {
                        string url = (string)profileKey.GetValue(StringDecoder.Lookup(1450681301));
                        string username = (string)profileKey.GetValue(StringDecoder.Lookup(1450681254));
                        // A missing password value defaults to the empty string before it passes
                        // through Rot13Text.Rotate13, so Profile.Password is non-null for every
                        // profile loaded here.
                        string password = Rot13Text.Rotate13((string)profileKey.GetValue(StringDecoder.Lookup(1450681269), string.Empty));
                        _profiles.Add(name, new Profile(url, username, password));
                        profileKey.Close();
                    }
                    cbxProfile.Items.Add(name);
                }
                profilesKey.Close();
            }
        }

        // Profiles are loaded before the default is applied, so the stored default name can be
        // matched against _profiles. Setting SelectedItem raises cbxProfile_TextChanged, which
        // fills the URL and credential boxes.
        if (key != null)
        {
            string defaultProfileName = (string)key.GetValue(StringDecoder.Lookup(1450681224), string.Empty);
            txtIssueKey.Text = (string)key.GetValue(StringDecoder.Lookup(1450681246), string.Empty);
            // A stored default that names no loaded profile, including the empty-string fallback,
            // is ignored.
            if (_profiles.ContainsKey(defaultProfileName))
            {
                cbxProfile.SelectedItem = defaultProfileName;
            }
            key.Close();
        }

        // Runs after the registry defaults so that a caller-supplied URL and issue key replace the
        // restored selection and key.
        ParseSessionData(values);

        if (commentLines != null)
        {
            foreach (string line in commentLines)
            {
                // Each comment line is appended with the same terminator string, so the box ends
                // with that terminator after the last line.
                txtDescription.Text += line + StringDecoder.Lookup(1450688158);
            }
        }

        // Programmatic text changes above may already have called UpdateState; this call covers
        // the case where none fired.
        UpdateState();
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls and wires the events. The password box has no TextChanged
    /// handler, so the password never affects button state. With ControlBox off, Cancel is the only
    /// way to leave; its DialogResult of Cancel closes a modally shown form when clicked.
    /// </summary>
    private void InitializeComponent()
    {
        btnSubmit = new Button();
        btnCancel = new Button();
        txtStatus = new RichTextBox();
        cbxProfile = new ComboBox();
        txtUsername = new TextBox();
        txtPassword = new TextBox();
        labelUsername = new Label();
        labelPassword = new Label();
        labelUrl = new Label();
        labelIssueKey = new Label();
        chkSavePassword = new CheckBox();
        gbStatus = new GroupBox();
        gbDescription = new GroupBox();
        txtDescription = new TextBox();
        gbLogin = new GroupBox();
        btnDeleteProfile = new Button();
        btnSaveProfile = new Button();
        labelProfile = new Label();
        txtBaseUrl = new TextBox();
        txtIssueKey = new TextBox();
        gbStatus.SuspendLayout();
        gbDescription.SuspendLayout();
        gbLogin.SuspendLayout();
        SuspendLayout();
        //
        // btnSubmit
        //
        btnSubmit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnSubmit.FlatAppearance.BorderSize = 0;
        btnSubmit.Location = new Point(542, 382);
        btnSubmit.Name = StringDecoder.Lookup(1450687847);
        btnSubmit.Size = new Size(75, 23);
        btnSubmit.TabIndex = 1;
        btnSubmit.Text = StringDecoder.Lookup(1450687866);
        btnSubmit.UseVisualStyleBackColor = true;
        btnSubmit.Click += new EventHandler(btnSubmit_Click);
        //
        // btnCancel
        //
        btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.FlatAppearance.BorderSize = 0;
        btnCancel.Location = new Point(623, 382);
        btnCancel.Name = StringDecoder.Lookup(1450687815);
        btnCancel.Size = new Size(75, 23);
        btnCancel.TabIndex = 2;
        btnCancel.Text = StringDecoder.Lookup(1450687834);
        btnCancel.UseVisualStyleBackColor = true;
        //
        // txtStatus
        //
        txtStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        txtStatus.BorderStyle = BorderStyle.None;
        txtStatus.Location = new Point(3, 16);
        txtStatus.Name = StringDecoder.Lookup(1450687783);
        txtStatus.ReadOnly = true;
        txtStatus.Size = new Size(679, 38);
        txtStatus.TabIndex = 2;
        txtStatus.TabStop = false;
        txtStatus.Text = string.Empty;
        txtStatus.LinkClicked += new LinkClickedEventHandler(txtStatus_LinkClicked);
        //
        // cbxProfile
        //
        cbxProfile.FlatStyle = FlatStyle.Flat;
        cbxProfile.FormattingEnabled = true;
        cbxProfile.Location = new Point(113, 20);
        cbxProfile.Name = StringDecoder.Lookup(1450687799);
        cbxProfile.Size = new Size(170, 21);
        cbxProfile.TabIndex = 0;
        cbxProfile.TextChanged += new EventHandler(cbxProfile_TextChanged);
        //
        // txtUsername
        //
        txtUsername.BorderStyle = BorderStyle.FixedSingle;
        txtUsername.Location = new Point(539, 20);
        txtUsername.Name = StringDecoder.Lookup(1450687756);
        txtUsername.Size = new Size(127, 20);
        txtUsername.TabIndex = 2;
        txtUsername.TextChanged += new EventHandler(txtUsername_TextChanged);
        //
        // txtPassword
        //
        txtPassword.BorderStyle = BorderStyle.FixedSingle;
        txtPassword.Location = new Point(539, 46);
        txtPassword.Name = StringDecoder.Lookup(1450687772);
        txtPassword.PasswordChar = '*';
        txtPassword.Size = new Size(127, 20);
        txtPassword.TabIndex = 3;
        txtPassword.UseSystemPasswordChar = true;
        //
        // labelUsername
        //
        labelUsername.AutoSize = true;
        labelUsername.Location = new Point(473, 24);
        labelUsername.Name = StringDecoder.Lookup(1450687983);
        labelUsername.Size = new Size(60, 13);
        labelUsername.TabIndex = 7;
        labelUsername.Text = StringDecoder.Lookup(1450687939);
        //
        // labelPassword
        //
        labelPassword.AutoSize = true;
        labelPassword.Location = new Point(473, 50);
        labelPassword.Name = StringDecoder.Lookup(1450687955);
        labelPassword.Size = new Size(53, 13);
        labelPassword.TabIndex = 8;
        labelPassword.Text = StringDecoder.Lookup(1450687911);
        //
        // labelUrl
        //
        labelUrl.AutoSize = true;
        labelUrl.Location = new Point(18, 50);
        labelUrl.Name = StringDecoder.Lookup(1450687926);
        labelUrl.Size = new Size(89, 13);
        labelUrl.TabIndex = 9;
        labelUrl.Text = StringDecoder.Lookup(1450687883);
        //
        // labelIssueKey
        //
        labelIssueKey.AutoSize = true;
        labelIssueKey.Location = new Point(10, 188);
        labelIssueKey.Name = StringDecoder.Lookup(1450687585);
        labelIssueKey.Size = new Size(72, 13);
        labelIssueKey.TabIndex = 10;
        labelIssueKey.Text = StringDecoder.Lookup(1450687608);
        //
        // chkSavePassword
        //
        chkSavePassword.AutoSize = true;
        chkSavePassword.Checked = true;
        chkSavePassword.CheckState = CheckState.Checked;
        chkSavePassword.FlatStyle = FlatStyle.Flat;
        chkSavePassword.Location = new Point(539, 72);
        chkSavePassword.Name = StringDecoder.Lookup(1450687563);
        chkSavePassword.Size = new Size(97, 17);
        chkSavePassword.TabIndex = 4;
        chkSavePassword.Text = StringDecoder.Lookup(1450687524);
        chkSavePassword.UseVisualStyleBackColor = true;
        //
        // gbStatus
        //
        gbStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbStatus.Controls.Add(txtStatus);
        gbStatus.FlatStyle = FlatStyle.Flat;
        gbStatus.Location = new Point(12, 314);
        gbStatus.Name = StringDecoder.Lookup(1450687545);
        gbStatus.Size = new Size(685, 57);
        gbStatus.TabIndex = 12;
        gbStatus.TabStop = false;
        gbStatus.Text = StringDecoder.Lookup(1450687499);
        //
        // gbDescription
        //
        gbDescription.Controls.Add(txtDescription);
        gbDescription.FlatStyle = FlatStyle.Flat;
        gbDescription.Location = new Point(12, 212);
        gbDescription.Name = StringDecoder.Lookup(1450687516);
        gbDescription.Size = new Size(685, 99);
        gbDescription.TabIndex = 13;
        gbDescription.TabStop = false;
        gbDescription.Text = StringDecoder.Lookup(1450687730);
        //
        // txtDescription
        //
        txtDescription.BorderStyle = BorderStyle.None;
        txtDescription.Dock = DockStyle.Fill;
        txtDescription.Location = new Point(3, 16);
        txtDescription.Multiline = true;
        txtDescription.Name = StringDecoder.Lookup(1450687680);
        txtDescription.ScrollBars = ScrollBars.Vertical;
        txtDescription.Size = new Size(679, 80);
        txtDescription.TabIndex = 0;
        //
        // gbLogin
        //
        gbLogin.Controls.Add(btnDeleteProfile);
        gbLogin.Controls.Add(btnSaveProfile);
        gbLogin.Controls.Add(labelProfile);
        gbLogin.Controls.Add(txtBaseUrl);
        gbLogin.Controls.Add(chkSavePassword);
        gbLogin.Controls.Add(labelUrl);
        gbLogin.Controls.Add(labelPassword);
        gbLogin.Controls.Add(labelUsername);
        gbLogin.Controls.Add(txtPassword);
        gbLogin.Controls.Add(txtUsername);
        gbLogin.Controls.Add(cbxProfile);
        gbLogin.FlatStyle = FlatStyle.Flat;
        gbLogin.Location = new Point(13, 8);
        gbLogin.Name = StringDecoder.Lookup(1450687697);
        gbLogin.Size = new Size(684, 166);
        gbLogin.TabIndex = 14;
        gbLogin.TabStop = false;
        gbLogin.Text = StringDecoder.Lookup(1450687656);
        //
        // btnDeleteProfile
        //
        btnDeleteProfile.FlatAppearance.BorderSize = 0;
        btnDeleteProfile.Location = new Point(537, 124);
        btnDeleteProfile.Name = StringDecoder.Lookup(1450687676);
        btnDeleteProfile.Size = new Size(129, 23);
        btnDeleteProfile.TabIndex = 6;
        btnDeleteProfile.Text = StringDecoder.Lookup(1450687628);
        btnDeleteProfile.UseVisualStyleBackColor = true;
        btnDeleteProfile.Click += new EventHandler(btnDeleteProfile_Click);
        //
        // btnSaveProfile
        //
        btnSaveProfile.FlatAppearance.BorderSize = 0;
        btnSaveProfile.Location = new Point(537, 95);
        btnSaveProfile.Name = StringDecoder.Lookup(1450681190);
        btnSaveProfile.Size = new Size(129, 23);
        btnSaveProfile.TabIndex = 5;
        btnSaveProfile.Text = StringDecoder.Lookup(1450681204);
        btnSaveProfile.UseVisualStyleBackColor = true;
        btnSaveProfile.Click += new EventHandler(btnSaveProfile_Click);
        //
        // labelProfile
        //
        labelProfile.AutoSize = true;
        labelProfile.Location = new Point(18, 24);
        labelProfile.Name = StringDecoder.Lookup(1450681164);
        labelProfile.Size = new Size(62, 13);
        labelProfile.TabIndex = 13;
        labelProfile.Text = StringDecoder.Lookup(1450681121);
        //
        // txtBaseUrl
        //
        txtBaseUrl.BorderStyle = BorderStyle.FixedSingle;
        txtBaseUrl.Location = new Point(113, 47);
        txtBaseUrl.Name = StringDecoder.Lookup(1450681138);
        txtBaseUrl.Size = new Size(336, 20);
        txtBaseUrl.TabIndex = 1;
        txtBaseUrl.TextChanged += new EventHandler(txtBaseUrl_TextChanged);
        //
        // txtIssueKey
        //
        txtIssueKey.BorderStyle = BorderStyle.FixedSingle;
        txtIssueKey.Location = new Point(126, 185);
        txtIssueKey.Name = StringDecoder.Lookup(1450681094);
        txtIssueKey.Size = new Size(127, 20);
        txtIssueKey.TabIndex = 15;
        txtIssueKey.TextChanged += new EventHandler(txtIssueKey_TextChanged);
        //
        // JiraAttachmentForm
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(710, 417);
        ControlBox = false;
        Controls.Add(txtIssueKey);
        Controls.Add(gbLogin);
        Controls.Add(gbDescription);
        Controls.Add(gbStatus);
        Controls.Add(labelIssueKey);
        Controls.Add(btnCancel);
        Controls.Add(btnSubmit);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = StringDecoder.Lookup(1450681116);
        ShowInTaskbar = false;
        Text = StringDecoder.Lookup(1450681325);
        Load += new EventHandler(JiraAttachmentForm_Load);
        gbStatus.ResumeLayout(false);
        gbDescription.ResumeLayout(false);
        gbDescription.PerformLayout();
        gbLogin.ResumeLayout(false);
        gbLogin.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>Reads the optional session data passed by the caller.
    /// When it carries enough to upload without user input, the login
    /// fields are hidden.</summary>
    private void ParseSessionData(NameValueCollection values)
    {
        // Returns without changes unless a marker value matches a fixed string and a URL is given;
        // the user name is optional.
        if (values == null)
            return;

        string sessionKey = values[StringDecoder.Lookup(1450673759)];
        if (sessionKey == null || !sessionKey.Equals(StringDecoder.Lookup(1450680942)))
            return;

        string user = values[StringDecoder.Lookup(1450680953)];
        string url  = values[StringDecoder.Lookup(1450680900)];
        if (url == null) return;

        _issueKey = values[StringDecoder.Lookup(1450680911)];
        _issueId  = values[StringDecoder.Lookup(1450680926)];
        // The session id comes from the first key if present, otherwise from a second key.
        _sessionId = values[StringDecoder.Lookup(1450680871)] ?? values[StringDecoder.Lookup(1450680888)];
        _authToken = values[StringDecoder.Lookup(1450680841)] ?? values[StringDecoder.Lookup(1450680841)];

        // Try to reuse an existing profile entry with the same URL
        bool found = false;
        // Matching is exact, case-sensitive string equality on the stored URL. Selecting the match
        // fills the user name and password through cbxProfile_TextChanged.
        foreach (string profile in _profiles.Keys)
        {
            if (_profiles[profile].Url.Equals(url))
            {
                found = true;
                cbxProfile.SelectedItem = profile;
                break;
            }
        }
        if (!found)
        {
            // With no match, a profile under a fixed name is created or overwritten in memory
            // only, with no password. Focus goes to the password box so the user can type it.
            _profiles[StringDecoder.Lookup(1450680857)] = new Profile(url, user, null);
            cbxProfile.Items.Add(StringDecoder.Lookup(1450680857));
            cbxProfile.SelectedItem = StringDecoder.Lookup(1450680857);
            txtPassword.Focus();
        }

        txtIssueKey.Text = _issueKey;
        StartPosition = FormStartPosition.CenterParent;
        // && binds tighter than ||, so either pair is enough. For example, a token and issue key
        // with no issue id still hide the inputs. The Load handler tests the same condition and
        // starts the upload.
        if (_issueId != null && _sessionId != null || _authToken != null && _issueKey != null)
        {
            txtIssueKey.Enabled      = false;
            txtUsername.Enabled      = false;
            txtPassword.Enabled      = false;
            txtBaseUrl.Enabled       = false;
            cbxProfile.Enabled       = false;
            btnSaveProfile.Enabled   = false;
            btnDeleteProfile.Enabled = false;
            chkSavePassword.Enabled  = false;
            chkSavePassword.Checked  = false;
            txtDescription.Enabled   = false;
            // Halves the width with integer division (710 becomes 355) and shrinks the height by
            // the comment box and login group heights plus 60, leaving roughly the status area and
            // Cancel.
            ClientSize = new Size(ClientSize.Width / 2, ClientSize.Height
                - txtDescription.Height - gbLogin.Height - 60);
            txtDescription.Visible   = false;
            gbDescription.Visible    = false;
            gbLogin.Visible          = false;
            cbxProfile.Visible       = false;
            txtBaseUrl.Visible       = false;
            btnDeleteProfile.Visible = false;
            btnSaveProfile.Visible   = false;
            labelUsername.Visible    = false;
            labelPassword.Visible    = false;
            labelProfile.Visible     = false;
            labelIssueKey.Visible    = false;
            labelUrl.Visible         = false;
            chkSavePassword.Visible  = false;
            txtIssueKey.Visible      = false;
            txtUsername.Visible      = false;
            txtPassword.Visible      = false;
            btnSubmit.Visible        = false;
        }
    }

    #region Methods

    /// <summary>Remembers the selected profile and the issue key.</summary>
    private void SaveDefaults()
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        // The profile name is stored as default only when it names a known profile; the issue key
        // is stored whenever the key opens.
        if (_profiles.ContainsKey(cbxProfile.Text) && key != null)
            key.SetValue(StringDecoder.Lookup(1450681224), cbxProfile.Text);
        if (key != null)
        {
            key.SetValue(StringDecoder.Lookup(1450681246), txtIssueKey.Text);
            key.Close();
        }
    }

    private void UpdateState()
    {
        // Submit needs a URL, an issue key and a user name, and stays off after an upload. For
        // example, a URL and user name with an empty issue key keep it disabled.
        btnSubmit.Enabled = !_isFinished
            && txtBaseUrl.Text.Length  > 0
            && txtIssueKey.Text.Length > 0
            && txtUsername.Text.Length > 0;
        // Both profile buttons are turned off when an issue id is known together with a session id
        // or a token, which is the case where the caller's session drives the upload.
        btnDeleteProfile.Enabled = !_isFinished
            && cbxProfile.Text.Length > 0
            && (_issueId == null || _sessionId == null && _authToken == null);
        btnSaveProfile.Enabled = !_isFinished
            && cbxProfile.Text.Length  > 0
            && txtBaseUrl.Text.Length  > 0
            && txtUsername.Text.Length > 0
            && (_issueId == null || _sessionId == null && _authToken == null);
    }

    /// <summary>Disables the input and starts the upload on a worker thread.</summary>
    private void StartUpload()
    {
        // Cancel is disabled too, so the dialog cannot close while the worker runs; each upload
        // method re-enables it when it ends.
        btnSubmit.Enabled        = false;
        btnCancel.Enabled        = false;
        cbxProfile.Enabled       = false;
        txtIssueKey.Enabled      = false;
        txtBaseUrl.Enabled       = false;
        txtUsername.Enabled      = false;
        txtPassword.Enabled      = false;
        txtDescription.Enabled   = false;
        chkSavePassword.Enabled  = false;
        btnDeleteProfile.Enabled = false;
        btnSaveProfile.Enabled   = false;
        txtStatus.Text = StringDecoder.Lookup(1450681066);
        // The values are copied into fields because the worker thread must not read the controls
        // directly.
        _issueKey = txtIssueKey.Text;
        _baseUrl  = txtBaseUrl.Text;
        _username = txtUsername.Text;
        _password = txtPassword.Text;
        _comment  = txtDescription.Text;
        // An auth token selects the SOAP-only path; without one, the login and form-post path is
        // used.
        Thread worker = _authToken != null
            ? new Thread(new ThreadStart(UploadWithToken))
            : new Thread(new ThreadStart(UploadWithLogin));
        worker.Start();
    }

    // ------------------------------------------------------------------
    // Upload
    // ------------------------------------------------------------------

    /// <summary>Attaches the file through the SOAP service using the given token.</summary>
    private void UploadWithToken()
    {
        try
        {
            // The service URL is the base URL plus a fixed suffix, the same for both upload paths.
            JiraSoapServiceService service = new JiraSoapServiceService();
            service.Url = _baseUrl + StringDecoder.Lookup(1450681031);
            string[] names = new string[] { _attachmentName };
            // The whole file is read into memory and sent as one base64 string under
            // _attachmentName.
            byte[] data = File.ReadAllBytes(_attachmentPath);
            service.addBase64EncodedAttachmentsToIssue(_authToken, _issueKey, names,
                new string[] { Convert.ToBase64String(data) });
            // A comment that is empty or only whitespace is not posted.
            if (!string.IsNullOrEmpty(_comment) && _comment.Trim().Length > 0)
            {
                RemoteComment comment = new RemoteComment();
                comment.body = _comment;
                service.addComment(_authToken, _issueKey, comment);
            }
            // Status updates go through Invoke because this code runs on the worker thread.
            Invoke((MethodInvoker)delegate
            {
                txtStatus.Text = txtStatus.Text + StringDecoder.Lookup(1450680824) + _baseUrl
                    + StringDecoder.Lookup(1450680777) + _issueKey + StringDecoder.Lookup(1450688158);
            });
        }
        catch (Exception exc)
        {
            // Any failure, whether reading the file or a service call, is handed to the handler's
            // ShowError on the UI thread.
            UploadErrorHandler handler = new UploadErrorHandler();
            handler.Error = exc;
            handler.Owner = this;
            Invoke(new MethodInvoker(handler.ShowError));
        }
        // Reached on success and failure alike, so UpdateState keeps the submit and profile
        // buttons off afterwards.
        _isFinished = true;
        Invoke((MethodInvoker)delegate
        {
            // Saves the profile name and issue key, then re-enables Cancel with new text so the
            // user can close the dialog.
            SaveDefaults();
            btnCancel.Enabled = true;
            btnCancel.Text = StringDecoder.Lookup(1450680792);
        });
    }

    /// <summary>Logs in if needed and posts the file to the issue.</summary>
    private void UploadWithLogin()
    {
        try
        {
            JiraSoapServiceService service = new JiraSoapServiceService();
            service.Url = _baseUrl + StringDecoder.Lookup(1450681031);
            string token = null;
            // Without an issue id, the code logs in to get a token and looks up the issue to find
            // its id. The token is non-null only on this branch, so a comment is posted only then.
            if (_issueId == null)
            {
                token = service.login(_username, _password);
                RemoteIssue issue = service.getIssue(token, _issueKey);
                _issueId = issue.id;
            }

            FileStream stream = new FileStream(_attachmentPath, FileMode.Open, FileAccess.Read);
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, data.Length);
            stream.Close();

            Dictionary<string, object> fields = new Dictionary<string, object>();
            fields.Add(StringDecoder.Lookup(1450681002),
                new WebHelper.DataPayload(data, _attachmentName, GetContentType(_attachmentName)));

            // Without a session id, the user name and password are appended to the URL after
            // URL-encoding. With a session id, they are left out and a cookie carries the session
            // instead.
            string url = _baseUrl + StringDecoder.Lookup(1450681019) + _issueId
                + (_sessionId == null
                    ? StringDecoder.Lookup(1450680989) + HttpUtility.UrlEncode(_username)
                      + StringDecoder.Lookup(1450680689) + HttpUtility.UrlEncode(_password)
                    : string.Empty);
            HttpWebResponse response;
            if (_sessionId != null)
            {
                // The cookie domain is the base URL up to the last occurrence of a fixed string.
                // If that string is absent, Substring throws and the catch below reports the
                // error.
                Cookie cookie = new Cookie(StringDecoder.Lookup(1450680871), _sessionId,
                    StringDecoder.Lookup(1450680645),
                    _baseUrl.Substring(0, _baseUrl.LastIndexOf(StringDecoder.Lookup(1450680657))));
                response = WebHelper.PostFormWithCookie(url, StringDecoder.Lookup(1450687440), fields, cookie);
            }
            else
            {
                response = WebHelper.PostForm(url, StringDecoder.Lookup(1450687440), fields);
            }
            // The response body is read to the end and discarded before the response is closed;
            // only an exception marks failure here.
            StreamReader reader = new StreamReader(response.GetResponseStream());
            reader.ReadToEnd();
            response.Close();

            // Unlike the token path, a whitespace-only comment passes this check and is posted.
            if (token != null && !string.IsNullOrEmpty(_comment))
            {
                RemoteComment comment = new RemoteComment();
                comment.body = _comment;
                service.addComment(token, _issueKey, comment);
            }
            Invoke((MethodInvoker)delegate
            {
                txtStatus.Text = txtStatus.Text + StringDecoder.Lookup(1450680824) + _baseUrl
                    + StringDecoder.Lookup(1450680777) + _issueKey + StringDecoder.Lookup(1450688158);
            });
        }
        catch (Exception exc)
        {
            // Errors here go to a separate handler type from the token path, with the same Error
            // and Owner hand-off.
            LoginErrorHandler handler = new LoginErrorHandler();
            handler.Error = exc;
            handler.Owner = this;
            Invoke(new MethodInvoker(handler.ShowError));
        }
        _isFinished = true;
        Invoke((MethodInvoker)delegate
        {
            SaveDefaults();
            btnCancel.Enabled = true;
            btnCancel.Text = StringDecoder.Lookup(1450680792);
        });
    }

    /// <summary>Picks the content type from the file extension.</summary>
    private static string GetContentType(string fileName)
    {
        // When the separator is missing, LastIndexOf returns -1 and Math.Max clamps it to 0, so
        // the whole file name is compared instead.
        string extension = fileName.Substring(Math.Max(fileName.LastIndexOf(StringDecoder.Lookup(1450677092)), 0));
        if (extension != null)
        {
            // The comparisons are exact and case-sensitive; any other extension gets the default
            // type below.
            if (extension == StringDecoder.Lookup(1450680665))
                return StringDecoder.Lookup(1450680612);
            if (extension == StringDecoder.Lookup(1450685974))
                return StringDecoder.Lookup(1450680628);
        }
        return StringDecoder.Lookup(1450680581);
    }

    // ------------------------------------------------------------------
    // Event handlers
    // ------------------------------------------------------------------
    private void btnSubmit_Click(object sender, EventArgs e)
    {
        StartUpload();
    }

    private void cbxProfile_TextChanged(object sender, EventArgs e)
    {
        // Only names of known profiles fill the fields and become the default. Typing a new name
        // leaves the fields as they are, so they can be saved under that name.
        if (_profiles.ContainsKey(cbxProfile.Text))
        {
            Profile profile = _profiles[cbxProfile.Text];
            txtBaseUrl.Text  = profile.Url;
            txtUsername.Text = profile.UserName;
            txtPassword.Text = profile.Password;
            SaveDefaults();
        }
        UpdateState();
    }

    private void txtUsername_TextChanged(object sender, EventArgs e)
    {
        UpdateState();
    }

    private void txtStatus_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        try
        {
            // Opens the clicked link with the shell. Launch failures are swallowed so they cannot
            // end the dialog.
            Process.Start(e.LinkText);
        }
        catch (Exception)
        {
        }
    }

    private void btnSaveProfile_Click(object sender, EventArgs e)
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        if (key != null)
        {
            RegistryKey profilesKey = key.CreateSubKey(StringDecoder.Lookup(1450681282));
            if (profilesKey != null)
            {
                // The profile is written under the name typed in the combo box, creating or
                // overwriting the subkey.
                RegistryKey profileKey = profilesKey.CreateSubKey(cbxProfile.Text);
                if (profileKey != null)
                    profileKey.SetValue(StringDecoder.Lookup(1450681254), txtUsername.Text);
                string pass = txtPassword.Text;
                // A non-empty password passes through Rot13Text.Rotate13 before storage, which
                // matches the call made when loading.
                if (pass.Length > 0)
                    pass = Rot13Text.Rotate13(pass);
                // When the box is unchecked, no password value is written, and an earlier stored
                // value is left as it is.
                if (chkSavePassword.Checked && profileKey != null)
                    profileKey.SetValue(StringDecoder.Lookup(1450681269), pass);
                if (profileKey != null)
                {
                    profileKey.SetValue(StringDecoder.Lookup(1450681301), txtBaseUrl.Text);
                    profileKey.SetValue(StringDecoder.Lookup(1450681246), txtIssueKey.Text);
                    profileKey.Close();
                }
                profilesKey.Close();
            }
        }
        if (key != null)
        {
            key.SetValue(StringDecoder.Lookup(1450681224), cbxProfile.Text);
            key.Close();
        }
        // The in-memory copy keeps the password as typed, whatever the checkbox says, and the name
        // is added to the list only once.
        _profiles[cbxProfile.Text] = new Profile(txtBaseUrl.Text, txtUsername.Text, txtPassword.Text);
        if (!cbxProfile.Items.Contains(cbxProfile.Text))
            cbxProfile.Items.Add(cbxProfile.Text);
    }

    private void btnDeleteProfile_Click(object sender, EventArgs e)
    {
        // Opens the profiles key by appending a fixed path string to the application key.
        RegistryKey key = Registry.CurrentUser.CreateSubKey(
            Defaults.LabelText + StringDecoder.Lookup(1450680804));
        if (key == null) return;
        foreach (string name in key.GetSubKeyNames())
        {
            // Only an exact, case-sensitive name match is deleted, together with its dictionary
            // entry and combo item; the loop stops after the first match.
            if (name.Equals(cbxProfile.Text))
            {
                key.DeleteSubKey(name);
                _profiles.Remove(cbxProfile.Text);
                cbxProfile.Items.Remove(cbxProfile.Text);
                break;
            }
        }
        key.Close();
    }

    private void txtBaseUrl_TextChanged(object sender, EventArgs e)
    {
        UpdateState();
    }

    private void txtIssueKey_TextChanged(object sender, EventArgs e)
    {
        UpdateState();
    }

    private void JiraAttachmentForm_Load(object sender, EventArgs e)
    {
        // Same condition as in ParseSessionData; when it holds, the inputs are hidden and the
        // upload starts as soon as the form loads.
        if (_issueId != null && _sessionId != null || _issueKey != null && _authToken != null)
        {
            StartUpload();
        }
    }
    #endregion

    /// <summary>
    ///   Stores the URL, username and password of a saved login profile.
    /// </summary>
    private sealed class Profile
    {
        /// <summary>Base URL of the JIRA instance</summary>
        public readonly string Url;

        /// <summary>Username</summary>
        public readonly string UserName;

        /// <summary>Password</summary>
        public readonly string Password;

        /// <summary>
        /// Password may be null for a profile created from session data, and is non-null for
        /// profiles loaded from the registry.
        /// </summary>
        public Profile(string url, string userName, string password)
        {
            Url = url;
            UserName = userName;
            Password = password;
        }
    }

    private sealed partial class UploadErrorHandler
    {
        /// <summary>
        /// Set on the worker thread before ShowError is invoked on the UI thread; Owner is the
        /// dialog.
        /// </summary>
        public Exception Error;
        public JiraAttachmentForm Owner;
    }

    private sealed partial class LoginErrorHandler
    {
        /// <summary>
        /// Filled the same way as in UploadErrorHandler, but only by the login-path upload.
        /// </summary>
        public Exception Error;
        public JiraAttachmentForm Owner;
    }
}
