/*
 * Opens a MailSendForm titled with the file's name minus directory and extension.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

internal sealed class DocumentFormFactory : ReportSource {
    public override string GetDisplayName() {
        return StringDecoder.Lookup(1450689539);
    }

    public override Form CreateForm(string path, List<string> files, NameValueCollection parameters) {
        // For a path ending in report.pdf the title is report; a name without a dot is kept whole.
        string fileName = path.Substring(path.LastIndexOf('\\') + 1), title = fileName.LastIndexOf('.') < 0 ? fileName : fileName.Substring(0, fileName.LastIndexOf('.'));
        return new MailSendForm(title, path);
    }
}
