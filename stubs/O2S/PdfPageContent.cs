// Part of the O2S PDFView4NET / PDFRender4NET stand-in: what the stand-in knows of one PDF page,
// read with PdfPig (its size in points and its words with their boxes), and how it draws the page.
// No PDF renderer can be had here, so a page is drawn plainly: a white sheet with its words in a
// sans-serif font at their places and sizes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using UglyToad.PdfPig.Content;

namespace O2S.Components.PDFView4NET
{
    internal sealed class PdfPageContent
    {
        private sealed class TextRun
        {
            public string Text;
            public RectangleF Bounds;
            public float FontSize;
        }

        private readonly List<TextRun> words = new List<TextRun>();
        // The page's words joined by spaces, and for each character the box of its letter
        // (empty for the joining spaces): what a search looks through.
        private readonly StringBuilder text = new StringBuilder();
        private readonly List<RectangleF> characterBounds = new List<RectangleF>();

        public SizeF Size { get; private set; }

        public string Text
        {
            get { return text.ToString(); }
        }

        public static PdfPageContent Read(Page page)
        {
            var content = new PdfPageContent();
            content.Size = new SizeF((float)page.Width, (float)page.Height);
            foreach (Word word in page.GetWords())
            {
                if (content.text.Length > 0)
                {
                    content.text.Append(' ');
                    content.characterBounds.Add(RectangleF.Empty);
                }
                float fontSize = 0f;
                foreach (Letter letter in word.Letters)
                {
                    RectangleF letterBounds = content.ToTopDown(letter.GlyphRectangle);
                    foreach (char c in letter.Value)
                    {
                        content.text.Append(c);
                        content.characterBounds.Add(letterBounds);
                    }
                    fontSize = Math.Max(fontSize, (float)letter.PointSize);
                }
                content.words.Add(new TextRun
                {
                    Text = word.Text,
                    Bounds = content.ToTopDown(word.BoundingBox),
                    FontSize = fontSize
                });
            }
            return content;
        }

        // PDF space has its origin at the bottom left; the drawing has it at the top left.
        private RectangleF ToTopDown(UglyToad.PdfPig.Core.PdfRectangle box)
        {
            float left = (float)Math.Min(box.Left, box.Right);
            float top = (float)Math.Max(box.Top, box.Bottom);
            return new RectangleF(left, Size.Height - top, (float)Math.Abs(box.Width), (float)Math.Abs(box.Height));
        }

        /// <summary>
        /// The boxes (in points, top-down) of every occurrence of the text on the page, case-insensitive.
        /// </summary>
        public List<RectangleF> Find(string searchText)
        {
            var found = new List<RectangleF>();
            if (string.IsNullOrEmpty(searchText))
                return found;
            string pageText = Text;
            int index = pageText.IndexOf(searchText, StringComparison.OrdinalIgnoreCase);
            while (index >= 0)
            {
                RectangleF bounds = RectangleF.Empty;
                for (int i = index; i < index + searchText.Length; i++)
                {
                    if (characterBounds[i].IsEmpty)
                        continue;
                    bounds = bounds.IsEmpty ? characterBounds[i] : RectangleF.Union(bounds, characterBounds[i]);
                }
                found.Add(bounds);
                index = pageText.IndexOf(searchText, index + searchText.Length, StringComparison.OrdinalIgnoreCase);
            }
            return found;
        }

        /// <summary>
        /// Draws the page with its top left corner at (x, y), scale graphics units to a point.
        /// </summary>
        public void Draw(Graphics graphics, float x, float y, float scale)
        {
            RectangleF sheet = new RectangleF(x, y, Size.Width * scale, Size.Height * scale);
            graphics.FillRectangle(Brushes.White, sheet);
            using (var border = new Pen(Color.Gray, 0f))
                graphics.DrawRectangle(border, sheet.X, sheet.Y, sheet.Width, sheet.Height);
            using (var format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
                foreach (TextRun word in words)
                {
                    float size = (word.FontSize > 0f ? word.FontSize : Math.Max(word.Bounds.Height, 1f)) * scale;
                    // The font here is wider than the PDF's: a word is drawn no wider than its box, so it ends before the next word.
                    using (var wide = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.World))
                    {
                        float width = graphics.MeasureString(word.Text, wide, PointF.Empty, format).Width;
                        if (width > word.Bounds.Width * scale)
                            size *= word.Bounds.Width * scale / width;
                    }
                    using (var font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.World))
                    {
                        // The box's top is the top of the glyphs; the line of the font starts a little above.
                        float top = y + word.Bounds.Bottom * scale - font.GetHeight(graphics) * 0.8f;
                        graphics.DrawString(word.Text, font, Brushes.Black, x + word.Bounds.Left * scale, top, format);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a box on the page (points, top-down) into drawing units, the page standing at (x, y).
        /// </summary>
        public static RectangleF ToDrawing(RectangleF bounds, float x, float y, float scale)
        {
            return new RectangleF(x + bounds.X * scale, y + bounds.Y * scale, bounds.Width * scale, bounds.Height * scale);
        }
    }
}
