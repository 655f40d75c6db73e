using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The settings window (one instance). The "Editor" tab holds the editor's options, the "E-mail"
/// tab the account MailSendForm sends with. Every value is kept through SettingsStore as soon as it
/// is changed; changes that open windows react to are announced by the static events.
/// </summary>
internal sealed class SettingsForm : Form
{
    /// <summary>Carries the new value of a changed setting.</summary>
    public sealed class ValueEventArgs<T> : EventArgs
    {
        private readonly T value;

        public ValueEventArgs(T value)
        {
            this.value = value;
        }

        public T GetValue()
        {
            return value;
        }
    }

    private const string ShowHintsKey = "ShowToolHints";
    private const string CaptureScreenKey = "CaptureScreenUnderCursor";
    private const string MagnifierKey = "ShowMagnifier";
    private const string MarginKey = "CanvasMargin";
    private const string ZoomKey = "MagnifierZoom";
    private const string QualityKey = "JpegQuality";
    private const string SenderKey = "EmailSender";
    private const string PasswordKey = "EmailPassword";
    private const string ServerKey = "SmtpServer";
    private const string PortKey = "SmtpPort";
    private const string SslKey = "SmtpSsl";

    private static SettingsForm instance;

    private static event EventHandler<ValueEventArgs<bool>> EnabledToggled;
    private static event EventHandler<ValueEventArgs<int>> CountChanged;
    private static event EventHandler<ValueEventArgs<string>> FontSizeChanged;

    private readonly TabControl tabs = new TabControl();
    private readonly TabPage editorPage = new TabPage("Editor");
    private readonly TabPage mailPage = new TabPage("E-mail");
    private readonly CheckBox showHintsBox = new CheckBox();
    private readonly CheckBox captureScreenBox = new CheckBox();
    private readonly CheckBox magnifierBox = new CheckBox();
    private readonly NumericUpDown marginBox = new NumericUpDown();
    private readonly NumericUpDown zoomBox = new NumericUpDown();
    private readonly NumericUpDown qualityBox = new NumericUpDown();
    private readonly TextBox senderBox = new TextBox();
    private readonly TextBox passwordBox = new TextBox();
    private readonly TextBox serverBox = new TextBox();
    private readonly NumericUpDown portBox = new NumericUpDown();
    private readonly CheckBox sslBox = new CheckBox();
    private readonly Button closeButton = new Button();

    public static SettingsForm GetInstance()
    {
        if (instance == null)
            instance = new SettingsForm();
        return instance;
    }

    private SettingsForm()
    {
        InitializeComponent();
        showHintsBox.Checked = SettingsStore.Read<bool>(ShowHintsKey, true);
        captureScreenBox.Checked = SettingsStore.Read<bool>(CaptureScreenKey, false);
        magnifierBox.Checked = SettingsStore.Read<bool>(MagnifierKey, true);
        marginBox.Value = Clamp(marginBox, SettingsStore.Read<int>(MarginKey, 20));
        zoomBox.Value = Clamp(zoomBox, SettingsStore.Read<int>(ZoomKey, 200));
        qualityBox.Value = Clamp(qualityBox, SettingsStore.Read<long>(QualityKey, 90));
        senderBox.Text = SettingsStore.Read<string>(SenderKey, string.Empty);
        passwordBox.Text = Rot13Text.Rotate13(SettingsStore.Read<string>(PasswordKey, string.Empty));
        serverBox.Text = SettingsStore.Read<string>(ServerKey, string.Empty);
        portBox.Value = Clamp(portBox, SettingsStore.Read<int>(PortKey, 25));
        sslBox.Checked = SettingsStore.Read<bool>(SslKey, false);

        showHintsBox.CheckedChanged += OnShowHintsChanged;
        captureScreenBox.CheckedChanged += delegate { SettingsStore.Write<bool>(CaptureScreenKey, captureScreenBox.Checked); };
        magnifierBox.CheckedChanged += delegate { SettingsStore.Write<bool>(MagnifierKey, magnifierBox.Checked); };
        marginBox.ValueChanged += delegate { SettingsStore.Write<int>(MarginKey, GetDefaultOffset()); };
        zoomBox.ValueChanged += OnZoomChanged;
        qualityBox.ValueChanged += delegate { SettingsStore.Write<long>(QualityKey, GetSelectedFontSize()); };
        senderBox.TextChanged += OnAccountChanged;
        passwordBox.TextChanged += delegate { SettingsStore.Write<string>(PasswordKey, Rot13Text.Rotate13(passwordBox.Text)); };
        serverBox.TextChanged += OnAccountChanged;
        portBox.ValueChanged += delegate { SettingsStore.Write<int>(PortKey, GetLimit()); };
        sslBox.CheckedChanged += delegate { SettingsStore.Write<bool>(SslKey, sslBox.Checked); };
    }

    private static decimal Clamp(NumericUpDown box, long value)
    {
        return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        int y = 12;
        AddCheckBox(editorPage, showHintsBox, "Show the tool's name on the canvas", ref y);
        AddCheckBox(editorPage, captureScreenBox, "Capture only the screen under the mouse", ref y);
        AddCheckBox(editorPage, magnifierBox, "Show a magnifier while selecting a region", ref y);
        AddNumber(editorPage, marginBox, "Margin around the picture (pixels)", 0, 200, ref y);
        AddNumber(editorPage, zoomBox, "Spotlight zoom (%)", Defaults.DefaultGridSize, Defaults.MaximumSize, ref y);
        AddNumber(editorPage, qualityBox, "JPEG quality", 1, 100, ref y);

        y = 12;
        AddText(mailPage, senderBox, "Sender address", ref y);
        AddText(mailPage, passwordBox, "Password", ref y);
        passwordBox.UseSystemPasswordChar = true;
        AddText(mailPage, serverBox, "SMTP server", ref y);
        AddNumber(mailPage, portBox, "Port", 1, 65535, ref y);
        AddCheckBox(mailPage, sslBox, "Use SSL", ref y);

        tabs.TabPages.Add(editorPage);
        tabs.TabPages.Add(mailPage);
        tabs.Location = new Point(8, 8);
        tabs.Size = new Size(376, 226);
        tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        closeButton.Text = "Close";
        closeButton.Size = new Size(75, 23);
        closeButton.Location = new Point(309, 242);
        closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        closeButton.Click += delegate { Close(); };

        ClientSize = new Size(392, 275);
        Controls.Add(tabs);
        Controls.Add(closeButton);
        AcceptButton = closeButton;
        CancelButton = closeButton;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Name = "SettingsForm";
        Text = "Settings";
        ResumeLayout(false);
    }

    private static void AddCheckBox(TabPage page, CheckBox box, string text, ref int y)
    {
        box.Text = text;
        box.AutoSize = true;
        box.Location = new Point(12, y);
        page.Controls.Add(box);
        y += 28;
    }

    private static void AddLabel(TabPage page, string text, int y)
    {
        Label label = new Label();
        label.Text = text;
        label.AutoSize = true;
        label.Location = new Point(12, y + 3);
        page.Controls.Add(label);
    }

    private static void AddNumber(TabPage page, NumericUpDown box, string text, int minimum, int maximum, ref int y)
    {
        AddLabel(page, text, y);
        box.Minimum = minimum;
        box.Maximum = maximum;
        box.Location = new Point(236, y);
        box.Size = new Size(112, 20);
        page.Controls.Add(box);
        y += 28;
    }

    private static void AddText(TabPage page, TextBox box, string text, ref int y)
    {
        AddLabel(page, text, y);
        box.Location = new Point(136, y);
        box.Size = new Size(212, 20);
        page.Controls.Add(box);
        y += 28;
    }

    /// <summary>Closing by the user hides the window, so that the one instance stays usable.</summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        base.OnFormClosing(e);
        if (e.CloseReason == CloseReason.UserClosing && !Modal)
        {
            e.Cancel = true;
            Hide();
        }
    }

    /// <summary>Brings the e-mail account tab to the front.</summary>
    public void ShowOptionsTab()
    {
        tabs.SelectedTab = mailPage;
    }

    private void OnShowHintsChanged(object sender, EventArgs e)
    {
        SettingsStore.Write<bool>(ShowHintsKey, showHintsBox.Checked);
        EventHandler<ValueEventArgs<bool>> handler = EnabledToggled;
        if (handler != null)
            handler(this, new ValueEventArgs<bool>(showHintsBox.Checked));
    }

    private void OnZoomChanged(object sender, EventArgs e)
    {
        SettingsStore.Write<int>(ZoomKey, GetCount());
        EventHandler<ValueEventArgs<int>> handler = CountChanged;
        if (handler != null)
            handler(this, new ValueEventArgs<int>(GetCount()));
    }

    /// <summary>The sender address or the server changed: keeps it and announces the new text.</summary>
    private void OnAccountChanged(object sender, EventArgs e)
    {
        TextBox box = (TextBox)sender;
        SettingsStore.Write<string>(box == senderBox ? SenderKey : ServerKey, box.Text);
        EventHandler<ValueEventArgs<string>> handler = FontSizeChanged;
        if (handler != null)
            handler(this, new ValueEventArgs<string>(box.Text));
    }

    /// <summary>Whether the editor draws the current tool's name on the canvas.</summary>
    public bool GetEnabledOption()
    {
        return showHintsBox.Checked;
    }

    /// <summary>Whether a capture covers only the screen under the mouse (else all screens).</summary>
    public bool GetOptionA()
    {
        return captureScreenBox.Checked;
    }

    /// <summary>Whether the region selection shows a magnifier.</summary>
    public bool GetOptionB()
    {
        return magnifierBox.Checked;
    }

    /// <summary>The margin around the picture on the canvas, in picture pixels.</summary>
    public int GetDefaultOffset()
    {
        return (int)marginBox.Value;
    }

    /// <summary>The default zoom of the spotlight shape, in percent.</summary>
    public int GetCount()
    {
        return (int)zoomBox.Value;
    }

    /// <summary>The JPEG quality (1 to 100) of saved pictures.</summary>
    public long GetSelectedFontSize()
    {
        return (long)qualityBox.Value;
    }

    /// <summary>The sender address, also the SMTP login.</summary>
    public string GetUserName()
    {
        return senderBox.Text;
    }

    public string GetPassword()
    {
        return passwordBox.Text;
    }

    /// <summary>The SMTP server's host name.</summary>
    public string GetTitle()
    {
        return serverBox.Text;
    }

    /// <summary>The SMTP server's port.</summary>
    public int GetLimit()
    {
        return (int)portBox.Value;
    }

    /// <summary>Whether the SMTP connection uses SSL.</summary>
    public bool GetShowValue()
    {
        return sslBox.Checked;
    }

    public static void AddEnabledToggled(EventHandler<ValueEventArgs<bool>> handler)
    {
        EnabledToggled += handler;
    }

    public static void RemoveEnabledToggled(EventHandler<ValueEventArgs<bool>> handler)
    {
        EnabledToggled -= handler;
    }

    public static void AddCountChanged(EventHandler<ValueEventArgs<int>> handler)
    {
        CountChanged += handler;
    }

    public static void AddFontSizeChanged(EventHandler<ValueEventArgs<string>> handler)
    {
        FontSizeChanged += handler;
    }

    public static void RemoveFontSizeChanged(EventHandler<ValueEventArgs<string>> handler)
    {
        FontSizeChanged -= handler;
    }
}
