/*
 * Supplies a display name and creates a JiraAttachmentForm for a given path.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml.XPath;

internal sealed class QbFormFactory : ReportSource
{
    public override string GetDisplayName()
    {
        return StringDecoder.Lookup(1450691040);
    }

    public override Form CreateForm(string ext, List<string> imageDirs, NameValueCollection parameters)
    {
        // Keeps the text after the last backslash; with none, LastIndexOf gives -1, so the whole
        // string is kept.
        string filename = ext.Substring(ext.LastIndexOf('\\') + 1);
        return new JiraAttachmentForm(filename, ext, imageDirs, parameters);
    }
}
