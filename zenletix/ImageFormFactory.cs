/*
 * Gives a display name and builds an upload form from a file path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;

sealed class ImageFormFactory : ReportSource {

    public override string GetDisplayName() {
        return "image-font";
    }

    public override Form CreateForm(string path, List<string> l, System.Collections.Specialized.NameValueCollection ext) {
        // The class name is the file name without its directory and last extension:
        // C:\r\Sales.v2.rpt gives Sales.v2, and a name without a dot is kept whole.
        string fileName = path.Substring(path.LastIndexOf('\\') + 1);
        string className = fileName.LastIndexOf('.') < 0 ? fileName : fileName.Substring(0, fileName.LastIndexOf('.'));

        return new UploadForm(className, path);
    }
}
