/*
 * A text note on the picture. The text is typed in place: when the shape has been created, or on a
 * double-click, a LostFocusTextBox is put over the note; the text is taken over when that box loses
 * the focus or when the editor ends editing (FinishEditing). The font grows with the pen size. The
 * text is saved as the <text> child of the shape element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

internal sealed class TextAnnotation : ShapeBase
{
    private const int MinimumEditorWidth = 120;
    private readonly OptionForm options;
    private string text = string.Empty;
    private LostFocusTextBox editor;

    public TextAnnotation(IViewOptions view, Color color, int width, PointF point, OptionPanel panel)
        : base(view, color, width, panel)
    {
        SetPoint(StringDecoder.Lookup(1450685157), point);
        SetPoint(StringDecoder.Lookup(1450685169), point);
        options = (OptionForm)panel;
    }

    public TextAnnotation(IViewOptions view, XPathNavigator node)
        : base(view, node, CreateSettings())
    {
        options = (OptionForm)tempPanel;
        options.OptionBox.Checked = bool.Parse(node.GetAttribute(StringDecoder.Lookup(1450688390), string.Empty));
        XPathNodeIterator it = node.Clone().Select("text");
        if (it.MoveNext())
            text = it.Current.Value;
    }

    public static OptionPanel CreateSettings()
    {
        return new OptionForm();
    }

    /// <summary>The caption of the text tool.</summary>
    public static string GetDisplayName()
    {
        return "Text";
    }

    public string GetText()
    {
        return text;
    }

    /// <summary>The font height in logical units.</summary>
    private float GetFontSize()
    {
        return 10f + 2f * GetPenSize();
    }

    private Font CreateFont(float zoom)
    {
        return new Font(FontFamily.GenericSansSerif, Math.Max(1f, GetFontSize() * zoom), FontStyle.Regular, GraphicsUnit.Pixel);
    }

    /// <summary>
    /// The box of the note in logical units: the dragged box, or where it is too narrow the size of
    /// the text from the first corner.
    /// </summary>
    private RectangleF GetTextBounds()
    {
        RectangleF box = GetRectangle(GetPoints()[StringDecoder.Lookup(1450685157)], GetPoints()[StringDecoder.Lookup(1450685169)]);
        SizeF size;
        using (Font font = CreateFont(1f))
        {
            Size measured = TextRenderer.MeasureText(text.Length > 0 ? text : " ", font,
                new Size(box.Width >= GetFontSize() ? (int)box.Width : int.MaxValue, int.MaxValue), TextFormatFlags.WordBreak);
            size = measured;
        }
        return new RectangleF(box.Location, new SizeF(Math.Max(box.Width, size.Width), Math.Max(box.Height, size.Height)));
    }

    public override bool MoveEnd(PointF point)
    {
        SetPoint(StringDecoder.Lookup(1450685169), point);
        return false;
    }

    public override bool ContainsPoint(PointF point)
    {
        return GetTextBounds().Contains(point);
    }

    protected override RectangleF GetFrame()
    {
        return GetTextBounds();
    }

    /// <summary>A note is kept while it is being typed or once it has text.</summary>
    public override bool IsLargeEnough()
    {
        return editor != null || text.Length > 0;
    }

    /// <summary>A new note opens its text box at once.</summary>
    public override void OnFinish()
    {
        base.OnFinish();
        BeginEdit();
    }

    public override bool FinishEditing()
    {
        EndEdit();
        return base.FinishEditing();
    }

    /// <summary>A double-click edits the text again.</summary>
    public override void OnMouseDown(object sender, MouseEventArgs e)
    {
        base.OnMouseDown(sender, e);
        BeginEdit();
    }

    public override void SetColor(Color color)
    {
        base.SetColor(color);
        if (editor != null)
            editor.ForeColor = Color.FromArgb(255, color);
    }

    /// <summary>
    /// Puts a text box over the note (canvas coordinates are display coordinates plus the scroll
    /// offset). The click that ends the editing must not start a new shape, so creation is paused.
    /// </summary>
    private void BeginEdit()
    {
        if (editor != null)
            return;
        BrushCache view = View.GetView();
        RectangleF bounds = GetTextBounds();
        Rectangle r = ShapeState.ToScreenRectangle(bounds.Location, new PointF(bounds.Right, bounds.Bottom), view);
        r.Offset(view.GetContentOrigin());
        editor = new LostFocusTextBox(EndEdit);
        editor.Font = CreateFont(view.GetZoomFactor());
        editor.ForeColor = Color.FromArgb(255, GetColor());
        editor.BorderStyle = BorderStyle.FixedSingle;
        editor.Text = text;
        editor.Location = r.Location;
        editor.Size = new Size(Math.Max(r.Width, MinimumEditorWidth), Math.Max(r.Height, editor.Font.Height + 8));
        View.AddCanvasControl(editor);
        View.SetShapeCreationAllowed(false);
        editor.Focus();
        editor.SelectAll();
    }

    /// <summary>Takes the typed text over and removes the text box (also its LostFocus callback).</summary>
    private void EndEdit()
    {
        if (editor == null)
            return;
        LostFocusTextBox box = editor;
        editor = null;
        text = box.Text;
        View.RemoveCanvasControl(box);
        View.RefreshCanvas();
    }

    protected override void WriteAttributes(XmlTextWriter writer)
    {
        writer.WriteAttributeString(StringDecoder.Lookup(1450688390), options.OptionBox.Checked.ToString());
    }

    protected override void WriteContent(XmlTextWriter writer)
    {
        writer.WriteElementString("text", text);
    }

    protected override ShapeState CreateState()
    {
        return new TextState(this);
    }

    public sealed class TextState : ShapeState
    {
        private readonly TextAnnotation owner;

        public TextState(TextAnnotation owner)
            : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>Draws the text in the note's box; while the text box is open, it shows the text instead.</summary>
        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            if (owner.editor != null || owner.text.Length == 0)
                return;
            RectangleF bounds = owner.GetTextBounds();
            Rectangle r = ToScreenRectangle(bounds.Location, new PointF(bounds.Right, bounds.Bottom), view);
            using (Font font = owner.CreateFont(view.GetZoomFactor()))
            using (Brush brush = new SolidBrush(GetPaintColor()))
                graphics.DrawString(owner.text, font, brush, r);
        }
    }
}
