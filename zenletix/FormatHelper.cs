/*
 * Maps between rich-edit document formats, file name extensions and display names.
 * GetFormatFromPath picks a format from a file's extension, and GetFormatDescription turns a
 * format into a name for display.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

internal sealed class FormatHelper
{
    #region [ Methods ]
    /// <summary>
    /// Any format not listed here gets the same description as Doc.
    /// </summary>
    public static String GetFormatDescription(DevExpress.XtraRichEdit.DocumentFormat docFormat)
    {
        if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.Doc)
            return String.Format("Microsoft Word");
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.OpenXml)
            return String.Format("Microsoft Open Xml");
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.Rtf)
            return String.Format("Rtf");
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.OpenDocument)
            return String.Format("Open Office");
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.PlainText)
            return String.Format("Unicode Text (UTF-8) ");
        else
            return String.Format("Microsoft Word");
    }

    public static DevExpress.XtraRichEdit.DocumentFormat GetFormatFromPath(String fileName)
    {
        // Names without one of the listed extensions fall back to Doc.
        DevExpress.XtraRichEdit.DocumentFormat returnValue = global::DevExpress.XtraRichEdit.DocumentFormat.Doc;
        // Lower-casing makes the match case-insensitive, so Report.DOCX becomes report.docx and
        // maps to OpenXml. Testing .doc first does no harm, because a .docx name does not end in
        // .doc.
        String fName = fileName.ToLower(); 

        if (fName.EndsWith(".doc"))
            returnValue = global::DevExpress.XtraRichEdit.DocumentFormat.Doc;
        else if (fName.EndsWith(".docx"))
            returnValue = global::DevExpress.XtraRichEdit.DocumentFormat.OpenXml;
        else if (fName.EndsWith(".rtf"))
            returnValue = global::DevExpress.XtraRichEdit.DocumentFormat.Rtf;
        else if (fName.EndsWith(".odt"))
            returnValue = global::DevExpress.XtraRichEdit.DocumentFormat.OpenDocument;
        else if (fName.EndsWith(".txt"))
            returnValue = global::DevExpress.XtraRichEdit.DocumentFormat.PlainText;

        return returnValue;
    }

    /// <summary>
    /// The save dialog's filter of the formats a document can be saved in, the given format first.
    /// </summary>
    public static String GetFilter(DevExpress.XtraRichEdit.DocumentFormat current)
    {
        DevExpress.XtraRichEdit.DocumentFormat[] formats = { DevExpress.XtraRichEdit.DocumentFormat.Rtf, DevExpress.XtraRichEdit.DocumentFormat.PlainText };
        String filter = GetFormatDescription(current) + " (*" + GetExtension(current) + ")|*" + GetExtension(current);
        foreach (DevExpress.XtraRichEdit.DocumentFormat format in formats)
        {
            if (format != current)
                filter += "|" + GetFormatDescription(format) + " (*" + GetExtension(format) + ")|*" + GetExtension(format);
        }
        return filter;
    }

    /// <summary>
    /// The file name extension of a format, as GetFormatFromPath reads it back.
    /// </summary>
    public static String GetExtension(DevExpress.XtraRichEdit.DocumentFormat docFormat)
    {
        if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.OpenXml)
            return ".docx";
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.Rtf)
            return ".rtf";
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.OpenDocument)
            return ".odt";
        else if (docFormat == DevExpress.XtraRichEdit.DocumentFormat.PlainText)
            return ".txt";
        else
            return ".doc";
    }

    public static void SaveImage(Image image, String fileName)
    {
    }
    #endregion
}
