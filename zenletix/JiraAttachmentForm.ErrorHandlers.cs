using System;

/// <summary>
///   The other halves of the error handlers: each reports on the UI
///   thread why an upload failed and leaves the dialog open, so that
///   the user can read the reason and close it.
/// </summary>
internal sealed partial class JiraAttachmentForm
{
    /// <summary>Appends a line to the status text area.</summary>
    private void AppendStatus(string line)
    {
        txtStatus.Text = txtStatus.Text + Environment.NewLine + line;
    }

    private sealed partial class UploadErrorHandler
    {
        /// <summary>Shows why the SOAP attachment failed.</summary>
        public void ShowError()
        {
            Owner.AppendStatus(Error.Message);
        }
    }

    private sealed partial class LoginErrorHandler
    {
        /// <summary>
        ///   Shows why the login, the issue lookup or the web upload
        ///   failed (a SOAP fault or an HTTP error).
        /// </summary>
        public void ShowError()
        {
            Owner.AppendStatus(Error.Message);
        }
    }
}
