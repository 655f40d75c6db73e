/*
 * A fixed dialog that mails one file as an attachment over SMTP. The account typed or picked in
 * the combo box becomes the receiver's local part, and the host, port, SSL flag and credentials
 * come from the SettingsForm instance. Known accounts and the last used one are read from the
 * current user's registry when the form is built and written back when it closes. UpdateStatus
 * runs on show, on activation and on settings events, and it locks the inputs until a sender and a
 * server are set. btnSend_Click starts an asynchronous send, and its completion handler frees the
 * resources and leaves the form only able to close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.Win32;

internal sealed class MailSendForm : Form {
    private IContainer components;
    private RichTextBox rtbStatus;
    private Button btnSend;
    private Button btnClose;
    private Label lAccount;
    private Label lAdditionalReceivers;
    private TextBox tbAdditionalReceivers;
    private GroupBox gbMessage;
    private GroupBox gbReceiver;
    private CheckBox cbSendToSelf;
    private CheckBox cbAddToBCC;
    private ComboBox cbAccount;
    private readonly String filePath;
    private readonly String subject;
    /// <summary>
    /// Value names read from the EmailAddresses subkey; OnClosing checks the typed account against
    /// this list to decide whether to store it.
    /// </summary>
    private readonly List<String> knownAccounts = new List<String>();
    /// <summary>
    /// Set once UpdateStatus has opened the settings dialog, so a missing configuration does not
    /// reopen it on every activation.
    /// </summary>
    private Boolean settingsShown;
    /// <summary>
    /// Set when a send completes; it stops the Activated handler from calling UpdateStatus, which
    /// would otherwise enable the inputs again.
    /// </summary>
    private Boolean selfClose;
    public MailSendForm(String subject, String filePath) {
        this.InitializeComponent();
        Icon = AppIcons.GetEmailIcon();
        this.filePath = filePath;
        this.subject = subject;
        // The Send button is enabled only while the combo box holds text; UpdateStatus applies the
        // same rule.
        this.cbAccount.TextChanged += this.cbAccount_TextChanged;
        // CreateSubKey opens the key or creates it, and each value name in it is one remembered
        // account.
        RegistryKey key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText + "/EmailAddresses");
        if (key != null) {
            foreach (String value in key.GetValueNames()) {
                this.knownAccounts.Add(value);
                this.cbAccount.Items.Add(value);
            }
            key.Close();
        }
        key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        if (key == null) {
            return;
        }
        {
            String lastUsedEmail = key.GetValue("LastUsedEMail", String.Empty).ToString();
            key.Close();
            // The saved address is selected only if it is still among the known accounts;
            // otherwise the box stays empty and Send stays disabled.
            if (lastUsedEmail.Length > 0 && this.knownAccounts.Contains(lastUsedEmail)) {
                this.cbAccount.SelectedItem = lastUsedEmail;
            }
        }
    }

    protected override void Dispose(Boolean disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.rtbStatus = new System.Windows.Forms.RichTextBox();
        this.btnSend = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.lAccount = new System.Windows.Forms.Label();
        this.lAdditionalReceivers = new System.Windows.Forms.Label();
        this.tbAdditionalReceivers = new System.Windows.Forms.TextBox();
        this.gbMessage = new System.Windows.Forms.GroupBox();
        this.gbReceiver = new System.Windows.Forms.GroupBox();
        this.cbSendToSelf = new System.Windows.Forms.CheckBox();
        this.cbAddToBCC = new System.Windows.Forms.CheckBox();
        this.cbAccount = new System.Windows.Forms.ComboBox();
        this.gbMessage.SuspendLayout();
        this.gbReceiver.SuspendLayout();
        this.SuspendLayout();
        // 
        // rtbStatus
        // 
        this.rtbStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbStatus.Location = new System.Drawing.Point(3, 16);
        this.rtbStatus.Name = "rtbStatus";
        this.rtbStatus.ReadOnly = true;
        this.rtbStatus.Size = new System.Drawing.Size(527, 38);
        this.rtbStatus.TabIndex = 0;
        this.rtbStatus.Text = String.Empty;
        this.rtbStatus.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbStatus_LinkClicked);
        // 
        // btnSend
        // 
        this.btnSend.Enabled = false;
        this.btnSend.FlatAppearance.BorderSize = 0;
        this.btnSend.Location = new System.Drawing.Point(383, 223);
        this.btnSend.Name = "btnSend";
        this.btnSend.Size = new System.Drawing.Size(75, 23);
        this.btnSend.TabIndex = 3;
        this.btnSend.Text = "btnSend";
        this.btnSend.UseVisualStyleBackColor = true;
        this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
        // 
        // btnClose
        // 
        this.btnClose.FlatAppearance.BorderSize = 0;
        this.btnClose.Location = new System.Drawing.Point(464, 223);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 4;
        this.btnClose.Text = "Cancel";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // lAccount
        // 
        this.lAccount.AutoSize = true;
        this.lAccount.Location = new System.Drawing.Point(12, 20);
        this.lAccount.Name = "lAccount";
        this.lAccount.Size = new System.Drawing.Size(82, 13);
        this.lAccount.TabIndex = 4;
        this.lAccount.Text = "lAccountCaption";
        // 
        // lAdditionalReceivers
        // 
        this.lAdditionalReceivers.AutoSize = true;
        this.lAdditionalReceivers.Location = new System.Drawing.Point(206, 20);
        this.lAdditionalReceivers.Name = "lAdditionalReceivers";
        this.lAdditionalReceivers.Size = new System.Drawing.Size(69, 13);
        this.lAdditionalReceivers.TabIndex = 5;
        this.lAdditionalReceivers.Text = "@mail.example";
        // 
        // tbAdditionalReceivers
        // 
        this.tbAdditionalReceivers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbAdditionalReceivers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbAdditionalReceivers.Location = new System.Drawing.Point(3, 16);
        this.tbAdditionalReceivers.Multiline = true;
        this.tbAdditionalReceivers.Name = "tbAdditionalReceivers";
        this.tbAdditionalReceivers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbAdditionalReceivers.Size = new System.Drawing.Size(527, 80);
        this.tbAdditionalReceivers.TabIndex = 0;
        // 
        // gbMessage
        // 
        this.gbMessage.Controls.Add(this.tbAdditionalReceivers);
        this.gbMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.gbMessage.Location = new System.Drawing.Point(6, 43);
        this.gbMessage.Name = "gbMessage";
        this.gbMessage.Size = new System.Drawing.Size(533, 99);
        this.gbMessage.TabIndex = 7;
        this.gbMessage.TabStop = false;
        this.gbMessage.Text = "gbMessage";
        // 
        // gbReceiver
        // 
        this.gbReceiver.Controls.Add(this.rtbStatus);
        this.gbReceiver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.gbReceiver.Location = new System.Drawing.Point(6, 148);
        this.gbReceiver.Name = "gbReceiver";
        this.gbReceiver.Size = new System.Drawing.Size(533, 57);
        this.gbReceiver.TabIndex = 8;
        this.gbReceiver.TabStop = false;
        this.gbReceiver.Text = "gbReceiver";
        // 
        // cbSendToSelf
        // 
        this.cbSendToSelf.AutoSize = true;
        this.cbSendToSelf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cbSendToSelf.Location = new System.Drawing.Point(339, 19);
        this.cbSendToSelf.Name = "cbSendToSelf";
        this.cbSendToSelf.Size = new System.Drawing.Size(82, 17);
        this.cbSendToSelf.TabIndex = 1;
        this.cbSendToSelf.Text = "cbSendToSelf";
        this.cbSendToSelf.UseVisualStyleBackColor = true;
        // 
        // cbAddToBCC
        // 
        this.cbAddToBCC.AutoSize = true;
        this.cbAddToBCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cbAddToBCC.Location = new System.Drawing.Point(438, 19);
        this.cbAddToBCC.Name = "cbAddToBCC";
        this.cbAddToBCC.Size = new System.Drawing.Size(95, 17);
        this.cbAddToBCC.TabIndex = 2;
        this.cbAddToBCC.Text = "cbAddToBCC";
        this.cbAddToBCC.UseVisualStyleBackColor = true;
        // 
        // cbAccount
        // 
        this.cbAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cbAccount.FormattingEnabled = true;
        this.cbAccount.Location = new System.Drawing.Point(100, 15);
        this.cbAccount.Name = "cbAccount";
        this.cbAccount.Size = new System.Drawing.Size(104, 21);
        this.cbAccount.TabIndex = 0;
        // 
        // MailSendForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(551, 258);
        this.ControlBox = false;
        this.Controls.Add(this.cbAccount);
        this.Controls.Add(this.cbAddToBCC);
        this.Controls.Add(this.cbSendToSelf);
        this.Controls.Add(this.gbReceiver);
        this.Controls.Add(this.gbMessage);
        this.Controls.Add(this.lAdditionalReceivers);
        this.Controls.Add(this.lAccount);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnSend);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MinimizeBox = false;
        this.Name = "Email";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "Email";
        this.Activated += new System.EventHandler(this.MailSendForm_Activated);
        this.gbMessage.ResumeLayout(false);
        this.gbMessage.PerformLayout();
        this.gbReceiver.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void Settings_FontSizeChanged(Object sender, SettingsForm.ValueEventArgs<String> e) {
        this.UpdateStatus();
    }

    private void Settings_EnabledToggled(Object sender, SettingsForm.ValueEventArgs<Boolean> e) {
        this.UpdateStatus();
    }

    private void cbAccount_TextChanged(Object sender, EventArgs e) {
        this.btnSend.Enabled = this.cbAccount.Text.Length > 0;
    }

    protected override void OnShown(EventArgs e) {
        // The handlers are attached only while the form is shown. OnClosing removes new delegates
        // that compare equal because they have the same target instance and method.
        SettingsForm.AddEnabledToggled(new EventHandler<SettingsForm.ValueEventArgs<Boolean>>(this.Settings_EnabledToggled));
        SettingsForm.AddFontSizeChanged(new EventHandler<SettingsForm.ValueEventArgs<String>>(this.Settings_FontSizeChanged));
        base.OnShown(e);
        this.UpdateStatus();
    }

    protected override void OnClosing(CancelEventArgs e) {
        SettingsForm.RemoveEnabledToggled(new EventHandler<SettingsForm.ValueEventArgs<Boolean>>(this.Settings_EnabledToggled));
        SettingsForm.RemoveFontSizeChanged(new EventHandler<SettingsForm.ValueEventArgs<String>>(this.Settings_FontSizeChanged));
        // The key is opened before the text check so that both branches can close it.
        RegistryKey key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        if (this.cbAccount.Text.Length > 0) {
            if (key != null) {
                key.SetValue("LastUsedEMail", this.cbAccount.Text);
                key.Close();
            }
            // The comparison is exact and case-sensitive, so an account that differs only in case
            // is stored again as a new value.
            Boolean known = false;
            foreach (String account in this.knownAccounts) {
                if (this.cbAccount.Text.Equals(account)) {
                    known = true;
                    break;
                }
            }
            if (!known) {
                key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText + "/EmailAddresses");
                if (key != null) {
                    // The account is stored as both the value name and the value; the constructor
                    // reads back only the names.
                    key.SetValue(this.cbAccount.Text, this.cbAccount.Text);
                    key.Close();
                }
            }
        } else if (key != null) {
            key.Close();
        }
        base.OnClosing(e);
    }

    private void UpdateStatus() {
        String eMailSender = SettingsForm.GetInstance().GetUserName();
        String smtpServer = SettingsForm.GetInstance().GetTitle();
        // If either setting is empty, every input is disabled. The settings dialog opens on its
        // options tab at most once per form, and ShowDialog blocks until the user closes it.
        if (eMailSender.Length == 0 || smtpServer.Length == 0) {
            this.rtbStatus.Text = "Please configure your e-mail account first.";
            this.btnClose.Text = "Close";
            this.btnSend.Enabled = false;
            this.tbAdditionalReceivers.Enabled = false;
            this.cbAccount.Enabled = false;
            SettingsForm settings = SettingsForm.GetInstance();
            if (!settings.Visible && !this.settingsShown) {
                this.settingsShown = true;
                settings.ShowOptionsTab();
                settings.ShowDialog();
            }
        } else {
            this.rtbStatus.Text = String.Empty;
            this.btnClose.Text = "Cancel";
            this.tbAdditionalReceivers.Enabled = true;
            this.cbAccount.Enabled = true;
            // Send still needs a non-empty account, as in cbAccount_TextChanged.
            this.btnSend.Enabled = this.cbAccount.Text.Length > 0;
        }
    }

    private void btnClose_Click(Object sender, EventArgs e) {
        this.Close();
    }

    private void btnSend_Click(Object sender, EventArgs e) {
        String eMailSender = SettingsForm.GetInstance().GetUserName();
        String eMailPassword = SettingsForm.GetInstance().GetPassword();
        String smtpServer = SettingsForm.GetInstance().GetTitle();
        Int32 smtpServerPort = SettingsForm.GetInstance().GetLimit();
        Boolean useSSL = SettingsForm.GetInstance().GetShowValue();
        SmtpClient smtp = new SmtpClient();
        smtp.Host = smtpServer;
        smtp.Port = smtpServerPort;
        smtp.EnableSsl = useSSL;
        smtp.Credentials = new NetworkCredential(eMailSender, eMailPassword);
        smtp.SendCompleted += this.smtp_SendCompleted;
        String receiver = this.cbAccount.Text;
        if (this.cbAddToBCC.Checked) {
            receiver += ".bcc";
        }
        if (this.cbSendToSelf.Checked) {
            receiver += ".self";
        }
        receiver += "@mail.example";
        // Declared outside the try so the catch can dispose it when a later step throws, such as
        // when an address is invalid.
        Attachment attachment = null;
        try {
            attachment = new Attachment(this.filePath);
            MailAddress from = new MailAddress(eMailSender);
            MailAddress to = new MailAddress(receiver);
            MailMessage message = new MailMessage(from, to);
            message.Subject = this.subject;
            message.Body = this.tbAdditionalReceivers.Text;
            message.Attachments.Add(attachment);
            this.rtbStatus.Text += "Sending...";
            this.btnSend.Enabled = false;
            this.btnClose.Enabled = false;
            this.cbAccount.Enabled = false;
            this.tbAdditionalReceivers.Enabled = false;
            // The attachment is passed as the user state so that smtp_SendCompleted can dispose
            // it. The inputs disabled above stay disabled until that handler runs.
            smtp.SendAsync(message, attachment);
        } catch (Exception ex) {
            // A failure before the send starts shows the message, frees the attachment and client,
            // and enables the inputs again so the user can retry.
            this.rtbStatus.Text += ex.Message + Environment.NewLine;
            if (attachment != null) {
                attachment.Dispose();
            }
            smtp.Dispose();
            this.btnSend.Enabled = this.cbAccount.Text.Length > 0;
            this.btnClose.Enabled = true;
            this.cbAccount.Enabled = true;
            this.tbAdditionalReceivers.Enabled = true;
        }
    }

    private void smtp_SendCompleted(Object sender, AsyncCompletedEventArgs e) {
        // UserState is the attachment given to SendAsync. The client can be disposed here because
        // each click creates its own.
        Attachment attachment = (Attachment)e.UserState;
        attachment.Dispose();
        ((SmtpClient)sender).Dispose();
        if (e.Cancelled) {
            this.rtbStatus.Text += Environment.NewLine + "Canceled.";
        }
        if (e.Error != null) {
            this.rtbStatus.Text += e.Error + Environment.NewLine;
        } else {
            this.rtbStatus.Text += " Done.";
        }
        // After any outcome, Send stays disabled and selfClose keeps UpdateStatus from enabling it
        // again, so the form can only be closed.
        this.btnSend.Enabled = false;
        this.btnClose.Enabled = true;
        this.btnClose.Text = "Close";
        this.selfClose = true;
    }

    private void rtbStatus_LinkClicked(Object sender, LinkClickedEventArgs e) {
        try {
            // Links detected in the status text are opened through the shell, and any failure to
            // start them is ignored.
            Process.Start(e.LinkText);
        } catch (Exception) {
        }
    }

    private void MailSendForm_Activated(Object sender, EventArgs e) {
        if (!this.selfClose) {
            this.UpdateStatus();
        }
    }
}
