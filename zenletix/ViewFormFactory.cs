/*
 * Opens a PhotoUploadForm with the file's name minus its directory, plus the full path.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

internal sealed class ViewFormFactory : ReportSource {
    public override string GetDisplayName() {
        return StringDecoder.Lookup(1450689552);
    }

    public override Form CreateForm(string path, List<string> files, NameValueCollection parameters) {
        // A path with no backslash makes LastIndexOf return -1, so the whole path is used.
        string fileName = path.Substring(path.LastIndexOf('\\') + 1);
        return new UploadForm(fileName, path);
    }
}
