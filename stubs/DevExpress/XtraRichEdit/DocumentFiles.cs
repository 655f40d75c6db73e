// Part of the stand-in for DevExpress XtraRichEdit's RichEditControl: its DOCX/DOTX (OpenXml) and ODT
// (OpenDocument) importers and exporters. A document is read into paragraphs of runs with the formatting
// a RichTextBox shows (bold, italic, underline, strike, font name and size, colour, the paragraph's
// alignment), which the control loads as RTF; it is written back from the control's runs. DOCX and DOTX
// go through the package DocumentFormat.OpenXml; an ODT is the text of its zip's content.xml (text:p,
// text:h, text:span and their automatic styles), read and written with SharpZipLib, in its plainest form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using ICSharpCode.SharpZipLib.Zip;
using OpenXml = DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit
{
    /// <summary>A piece of a paragraph in one format.</summary>
    internal sealed class DocumentRun
    {
        public string Text = "";
        public bool Bold;
        public bool Italic;
        public bool Underline;
        public bool Strike;
        /// <summary>The font size in points; 0 for the default.</summary>
        public float Size;
        /// <summary>The font name; null for the default.</summary>
        public string FontName;
        /// <summary>The text colour; Color.Empty for the default.</summary>
        public Color Color = Color.Empty;
        /// <summary>The alignment of the run's paragraph.</summary>
        public HorizontalAlignment Alignment;

        public DocumentRun Copy()
        {
            return (DocumentRun)MemberwiseClone();
        }

        /// <summary>A paragraph's alignment: its runs', left where it has none.</summary>
        public static HorizontalAlignment AlignmentOf(List<DocumentRun> paragraph)
        {
            return paragraph.Count > 0 ? paragraph[0].Alignment : HorizontalAlignment.Left;
        }

        public bool SameFormat(DocumentRun other)
        {
            return Bold == other.Bold && Italic == other.Italic && Underline == other.Underline && Strike == other.Strike
                && Size == other.Size && FontName == other.FontName && Color.ToArgb() == other.Color.ToArgb();
        }
    }

    /// <summary>Turns paragraphs of runs into RTF text for the RichTextBox.</summary>
    internal static class RichTextBuilder
    {
        public static string ToRtf(List<List<DocumentRun>> paragraphs, string defaultFont)
        {
            List<string> fonts = new List<string> { defaultFont };
            List<Color> colors = new List<Color>();
            StringBuilder body = new StringBuilder();
            for (int p = 0; p < paragraphs.Count; p++)
            {
                if (p > 0)
                    body.Append("\\par\r\n");
                HorizontalAlignment alignment = DocumentRun.AlignmentOf(paragraphs[p]);
                body.Append(alignment == HorizontalAlignment.Center ? "\\pard\\qc " : alignment == HorizontalAlignment.Right ? "\\pard\\qr " : "\\pard ");
                foreach (DocumentRun run in paragraphs[p])
                {
                    body.Append("{");
                    if (run.FontName != null)
                    {
                        if (!fonts.Contains(run.FontName))
                            fonts.Add(run.FontName);
                        body.Append("\\f").Append(fonts.IndexOf(run.FontName));
                    }
                    if (run.Size > 0)
                        body.Append("\\fs").Append((int)Math.Round(run.Size * 2));
                    if (run.Bold)
                        body.Append("\\b");
                    if (run.Italic)
                        body.Append("\\i");
                    if (run.Underline)
                        body.Append("\\ul");
                    if (run.Strike)
                        body.Append("\\strike");
                    if (!run.Color.IsEmpty)
                    {
                        int index = colors.FindIndex(c => c.ToArgb() == run.Color.ToArgb());
                        if (index < 0)
                        {
                            colors.Add(run.Color);
                            index = colors.Count - 1;
                        }
                        body.Append("\\cf").Append(index + 1);
                    }
                    if (body[body.Length - 1] != '{')
                        body.Append(' ');
                    AppendEscaped(body, run.Text);
                    body.Append('}');
                }
            }
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++)
                rtf.Append("{\\f").Append(i).Append(' ').Append(fonts[i]).Append(";}");
            rtf.Append("}{\\colortbl;");
            foreach (Color color in colors)
                rtf.Append("\\red").Append(color.R).Append("\\green").Append(color.G).Append("\\blue").Append(color.B).Append(';');
            rtf.Append("}\r\n").Append(body).Append("}");
            return rtf.ToString();
        }

        private static void AppendEscaped(StringBuilder rtf, string text)
        {
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '{' || ch == '}')
                    rtf.Append('\\').Append(ch);
                else if (ch == '\t')
                    rtf.Append("\\tab ");
                else if (ch == '\n')
                    rtf.Append("\\line ");
                else if (ch > 127)
                    rtf.Append("\\u").Append((int)(short)ch).Append('?');
                else
                    rtf.Append(ch);
            }
        }
    }

    /// <summary>DOCX and DOTX files through OpenXml.</summary>
    internal static class OpenXmlFile
    {
        public static List<List<DocumentRun>> Read(string fileName)
        {
            List<List<DocumentRun>> paragraphs = new List<List<DocumentRun>>();
            using (WordprocessingDocument package = WordprocessingDocument.Open(fileName, false))
            {
                foreach (W.Paragraph paragraph in package.MainDocumentPart.Document.Body.Descendants<W.Paragraph>())
                {
                    List<DocumentRun> runs = new List<DocumentRun>();
                    W.Justification justification = paragraph.ParagraphProperties == null ? null : paragraph.ParagraphProperties.Justification;
                    foreach (W.Run run in paragraph.Descendants<W.Run>())
                    {
                        DocumentRun read = ReadFormat(run.RunProperties);
                        if (justification != null && justification.Val != null)
                            read.Alignment = justification.Val.Value == W.JustificationValues.Center ? HorizontalAlignment.Center
                                : justification.Val.Value == W.JustificationValues.Right || justification.Val.Value == W.JustificationValues.End ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                        foreach (OpenXml.OpenXmlElement child in run.ChildElements)
                        {
                            if (child is W.Text)
                                read.Text += child.InnerText;
                            else if (child is W.TabChar)
                                read.Text += "\t";
                            else if (child is W.Break)
                                read.Text += "\n";
                        }
                        runs.Add(read);
                    }
                    paragraphs.Add(runs);
                }
            }
            return paragraphs;
        }

        private static DocumentRun ReadFormat(W.RunProperties properties)
        {
            DocumentRun run = new DocumentRun();
            if (properties == null)
                return run;
            run.Bold = IsOn(properties.Bold);
            run.Italic = IsOn(properties.Italic);
            run.Strike = IsOn(properties.Strike);
            run.Underline = properties.Underline != null && (properties.Underline.Val == null || properties.Underline.Val.Value != W.UnderlineValues.None);
            if (properties.FontSize != null && properties.FontSize.Val != null)
                run.Size = float.Parse(properties.FontSize.Val.Value, CultureInfo.InvariantCulture) / 2;
            if (properties.RunFonts != null && properties.RunFonts.Ascii != null)
                run.FontName = properties.RunFonts.Ascii.Value;
            if (properties.Color != null && properties.Color.Val != null && properties.Color.Val.Value != "auto")
                run.Color = ColorTranslator.FromHtml("#" + properties.Color.Val.Value);
            return run;
        }

        private static bool IsOn(W.OnOffType value)
        {
            return value != null && (value.Val == null || value.Val.Value);
        }

        /// <summary>Writes the paragraphs as a document, or as a template where the name ends in .dotx.</summary>
        public static void Write(string fileName, List<List<DocumentRun>> paragraphs)
        {
            OpenXml.WordprocessingDocumentType type = fileName.EndsWith(".dotx", StringComparison.OrdinalIgnoreCase)
                ? OpenXml.WordprocessingDocumentType.Template : OpenXml.WordprocessingDocumentType.Document;
            using (WordprocessingDocument package = WordprocessingDocument.Create(fileName, type))
            {
                W.Body body = new W.Body();
                foreach (List<DocumentRun> runs in paragraphs)
                {
                    W.Paragraph paragraph = new W.Paragraph();
                    HorizontalAlignment alignment = DocumentRun.AlignmentOf(runs);
                    if (alignment != HorizontalAlignment.Left)
                        paragraph.AppendChild(new W.ParagraphProperties(new W.Justification { Val = alignment == HorizontalAlignment.Center ? W.JustificationValues.Center : W.JustificationValues.Right }));
                    foreach (DocumentRun run in runs)
                        paragraph.AppendChild(WriteRun(run));
                    body.AppendChild(paragraph);
                }
                package.AddMainDocumentPart().Document = new W.Document(body);
            }
        }

        private static W.Run WriteRun(DocumentRun run)
        {
            W.RunProperties properties = new W.RunProperties();
            if (run.FontName != null)
                properties.AppendChild(new W.RunFonts { Ascii = run.FontName, HighAnsi = run.FontName });
            if (run.Bold)
                properties.AppendChild(new W.Bold());
            if (run.Italic)
                properties.AppendChild(new W.Italic());
            if (run.Strike)
                properties.AppendChild(new W.Strike());
            if (!run.Color.IsEmpty)
                properties.AppendChild(new W.Color { Val = (run.Color.ToArgb() & 0xFFFFFF).ToString("X6") });
            if (run.Size > 0)
                properties.AppendChild(new W.FontSize { Val = ((int)Math.Round(run.Size * 2)).ToString(CultureInfo.InvariantCulture) });
            if (run.Underline)
                properties.AppendChild(new W.Underline { Val = W.UnderlineValues.Single });
            W.Run written = new W.Run(properties);
            string[] tabbed = run.Text.Split('\t');
            for (int i = 0; i < tabbed.Length; i++)
            {
                if (i > 0)
                    written.AppendChild(new W.TabChar());
                written.AppendChild(new W.Text(tabbed[i]) { Space = OpenXml.SpaceProcessingModeValues.Preserve });
            }
            return written;
        }
    }

    /// <summary>ODT files: the text of the zip's content.xml.</summary>
    internal static class OpenDocumentFile
    {
        private const string OfficeNs = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        private const string TextNs = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        private const string StyleNs = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        private const string FoNs = "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";

        public static bool IsOpenDocument(string fileName)
        {
            using (ZipFile zip = new ZipFile(fileName))
                return zip.GetEntry("content.xml") != null;
        }

        public static List<List<DocumentRun>> Read(string fileName)
        {
            XmlDocument content = new XmlDocument { PreserveWhitespace = true };
            using (ZipFile zip = new ZipFile(fileName))
            using (Stream stream = zip.GetInputStream(zip.GetEntry("content.xml")))
                content.Load(stream);
            Dictionary<string, DocumentRun> styles = new Dictionary<string, DocumentRun>();
            foreach (XmlElement style in content.GetElementsByTagName("style", StyleNs))
                styles[style.GetAttribute("name", StyleNs)] = ReadFormat(style, new DocumentRun());
            List<List<DocumentRun>> paragraphs = new List<List<DocumentRun>>();
            foreach (XmlElement body in content.GetElementsByTagName("text", OfficeNs))
            {
                foreach (XmlElement paragraph in body.SelectNodes(".//*[(local-name()='p' or local-name()='h') and namespace-uri()='" + TextNs + "']"))
                {
                    List<DocumentRun> runs = new List<DocumentRun>();
                    ReadRuns(paragraph, FormatOf(paragraph, styles, new DocumentRun()), styles, runs);
                    paragraphs.Add(runs);
                }
            }
            return paragraphs;
        }

        private static DocumentRun FormatOf(XmlElement element, Dictionary<string, DocumentRun> styles, DocumentRun outer)
        {
            DocumentRun style;
            string name = element.GetAttribute("style-name", TextNs);
            if (!styles.TryGetValue(name, out style))
                return outer.Copy();
            DocumentRun run = outer.Copy();
            run.Bold |= style.Bold;
            run.Italic |= style.Italic;
            run.Underline |= style.Underline;
            run.Strike |= style.Strike;
            if (style.Size > 0)
                run.Size = style.Size;
            if (style.FontName != null)
                run.FontName = style.FontName;
            if (!style.Color.IsEmpty)
                run.Color = style.Color;
            if (style.Alignment != HorizontalAlignment.Left)
                run.Alignment = style.Alignment;
            return run;
        }

        /// <summary>The text properties of a style, and a paragraph style's alignment.</summary>
        private static DocumentRun ReadFormat(XmlElement style, DocumentRun run)
        {
            foreach (XmlElement properties in style.GetElementsByTagName("text-properties", StyleNs))
            {
                run.Bold = properties.GetAttribute("font-weight", FoNs) == "bold";
                run.Italic = properties.GetAttribute("font-style", FoNs) == "italic";
                string underline = properties.GetAttribute("text-underline-style", StyleNs);
                run.Underline = underline.Length > 0 && underline != "none";
                string strike = properties.GetAttribute("text-line-through-style", StyleNs);
                run.Strike = strike.Length > 0 && strike != "none";
                string size = properties.GetAttribute("font-size", FoNs);
                if (size.EndsWith("pt"))
                    run.Size = float.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture);
                string font = properties.GetAttribute("font-name", StyleNs);
                if (font.Length == 0)
                    font = properties.GetAttribute("font-family", FoNs).Trim('\'');
                if (font.Length > 0)
                    run.FontName = font;
                string color = properties.GetAttribute("color", FoNs);
                if (color.StartsWith("#"))
                    run.Color = ColorTranslator.FromHtml(color);
            }
            foreach (XmlElement properties in style.GetElementsByTagName("paragraph-properties", StyleNs))
            {
                string align = properties.GetAttribute("text-align", FoNs);
                run.Alignment = align == "center" ? HorizontalAlignment.Center : align == "end" || align == "right" ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
            return run;
        }

        private static void ReadRuns(XmlElement element, DocumentRun format, Dictionary<string, DocumentRun> styles, List<DocumentRun> runs)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlText || node is XmlWhitespace || node is XmlSignificantWhitespace)
                    AddText(runs, format, Regex.Replace(node.Value, "[ \t\r\n]+", " "));
                else if (node.NamespaceURI != TextNs)
                    continue;
                else if (node.LocalName == "span" || node.LocalName == "a")
                    ReadRuns((XmlElement)node, FormatOf((XmlElement)node, styles, format), styles, runs);
                else if (node.LocalName == "s")
                {
                    string count = ((XmlElement)node).GetAttribute("c", TextNs);
                    AddText(runs, format, new string(' ', count.Length > 0 ? int.Parse(count) : 1));
                }
                else if (node.LocalName == "tab")
                    AddText(runs, format, "\t");
                else if (node.LocalName == "line-break")
                    AddText(runs, format, "\n");
            }
        }

        private static void AddText(List<DocumentRun> runs, DocumentRun format, string text)
        {
            DocumentRun run = format.Copy();
            run.Text = text;
            runs.Add(run);
        }

        /// <summary>Writes the paragraphs as an ODT: mimetype, manifest and content.xml with a text style a run.</summary>
        public static void Write(string fileName, List<List<DocumentRun>> paragraphs)
        {
            XmlDocument content = new XmlDocument { PreserveWhitespace = true };
            XmlElement root = content.CreateElement("office", "document-content", OfficeNs);
            root.SetAttribute("xmlns:style", StyleNs);
            root.SetAttribute("xmlns:text", TextNs);
            root.SetAttribute("xmlns:fo", FoNs);
            root.SetAttribute("version", OfficeNs, "1.2");
            content.AppendChild(root);
            XmlElement styles = (XmlElement)root.AppendChild(content.CreateElement("office", "automatic-styles", OfficeNs));
            XmlElement text = (XmlElement)root.AppendChild(content.CreateElement("office", "body", OfficeNs))
                .AppendChild(content.CreateElement("office", "text", OfficeNs));
            int styleCount = 0;
            foreach (List<DocumentRun> runs in paragraphs)
            {
                XmlElement paragraph = (XmlElement)text.AppendChild(content.CreateElement("text", "p", TextNs));
                HorizontalAlignment alignment = DocumentRun.AlignmentOf(runs);
                if (alignment != HorizontalAlignment.Left)
                {
                    string name = "P" + (++styleCount);
                    paragraph.SetAttribute("style-name", TextNs, name);
                    XmlElement style = (XmlElement)styles.AppendChild(content.CreateElement("style", "style", StyleNs));
                    style.SetAttribute("name", StyleNs, name);
                    style.SetAttribute("family", StyleNs, "paragraph");
                    ((XmlElement)style.AppendChild(content.CreateElement("style", "paragraph-properties", StyleNs)))
                        .SetAttribute("text-align", FoNs, alignment == HorizontalAlignment.Center ? "center" : "end");
                }
                foreach (DocumentRun run in runs)
                {
                    XmlElement span = (XmlElement)paragraph.AppendChild(content.CreateElement("text", "span", TextNs));
                    string name = "T" + (++styleCount);
                    span.SetAttribute("style-name", TextNs, name);
                    styles.AppendChild(WriteStyle(content, name, run));
                    WriteText(span, run.Text);
                }
            }
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(fileName)))
            {
                WriteEntry(zip, "mimetype", Encoding.ASCII.GetBytes("application/vnd.oasis.opendocument.text"), CompressionMethod.Stored);
                WriteEntry(zip, "META-INF/manifest.xml", Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<manifest:manifest xmlns:manifest=\"urn:oasis:names:tc:opendocument:xmlns:manifest:1.0\" manifest:version=\"1.2\">\n" +
                    " <manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"application/vnd.oasis.opendocument.text\"/>\n" +
                    " <manifest:file-entry manifest:full-path=\"content.xml\" manifest:media-type=\"text/xml\"/>\n</manifest:manifest>\n"), CompressionMethod.Deflated);
                using (MemoryStream xml = new MemoryStream())
                {
                    content.Save(xml);
                    WriteEntry(zip, "content.xml", xml.ToArray(), CompressionMethod.Deflated);
                }
            }
        }

        private static XmlElement WriteStyle(XmlDocument content, string name, DocumentRun run)
        {
            XmlElement style = content.CreateElement("style", "style", StyleNs);
            style.SetAttribute("name", StyleNs, name);
            style.SetAttribute("family", StyleNs, "text");
            XmlElement properties = (XmlElement)style.AppendChild(content.CreateElement("style", "text-properties", StyleNs));
            if (run.Bold)
                properties.SetAttribute("font-weight", FoNs, "bold");
            if (run.Italic)
                properties.SetAttribute("font-style", FoNs, "italic");
            if (run.Underline)
                properties.SetAttribute("text-underline-style", StyleNs, "solid");
            if (run.Strike)
                properties.SetAttribute("text-line-through-style", StyleNs, "solid");
            if (run.Size > 0)
                properties.SetAttribute("font-size", FoNs, run.Size.ToString(CultureInfo.InvariantCulture) + "pt");
            if (run.FontName != null)
                properties.SetAttribute("font-family", FoNs, run.FontName);
            if (!run.Color.IsEmpty)
                properties.SetAttribute("color", FoNs, "#" + (run.Color.ToArgb() & 0xFFFFFF).ToString("x6"));
            return style;
        }

        /// <summary>The text, its tabs and its runs of spaces as ODF writes them (text:tab, text:s).</summary>
        private static void WriteText(XmlElement span, string text)
        {
            XmlDocument content = span.OwnerDocument;
            StringBuilder plain = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                int spaces = 0;
                while (i + spaces < text.Length && text[i + spaces] == ' ')
                    spaces++;
                if (text[i] == '\t' || spaces > 1 || (spaces == 1 && (i == 0 || i == text.Length - 1)))
                {
                    span.AppendChild(content.CreateTextNode(plain.ToString()));
                    plain.Length = 0;
                    XmlElement mark = content.CreateElement("text", text[i] == '\t' ? "tab" : "s", TextNs);
                    if (spaces > 1)
                    {
                        mark.SetAttribute("c", TextNs, spaces.ToString(CultureInfo.InvariantCulture));
                        i += spaces - 1;
                    }
                    span.AppendChild(mark);
                }
                else
                    plain.Append(text[i]);
            }
            span.AppendChild(content.CreateTextNode(plain.ToString()));
        }

        /// <summary>Adds an entry; a stored one (the mimetype, which comes first) has its size and CRC set beforehand.</summary>
        private static void WriteEntry(ZipOutputStream zip, string name, byte[] data, CompressionMethod method)
        {
            ZipEntry entry = new ZipEntry(name) { CompressionMethod = method, Size = data.Length };
            if (method == CompressionMethod.Stored)
            {
                ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                crc.Update(data);
                entry.Crc = crc.Value;
            }
            zip.PutNextEntry(entry);
            zip.Write(data, 0, data.Length);
        }
    }
}
