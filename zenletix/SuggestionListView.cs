using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The list of the completion popup: one row per entry with its image and text, the selected row
/// highlighted, scrolled so that the selected row stays in view.
/// </summary>
internal sealed class SuggestionListView : UserControl
{
    private readonly IToken[] items;
    private ImageList imageList;
    private int firstItem;
    private int selectedItem = -1;
    private EventHandler selectedItemChanged;
    private EventHandler firstItemChanged;

    public SuggestionListView(IToken[] items)
    {
        this.items = items;
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
    }

    public void SetImageList(ImageList imageList)
    {
        this.imageList = imageList;
        Invalidate();
    }

    public void AddSelectedItemChangedHandler(EventHandler handler)
    {
        selectedItemChanged += handler;
    }

    public void AddFirstItemChangedHandler(EventHandler handler)
    {
        firstItemChanged += handler;
    }

    public int GetItemHeight()
    {
        int height = Font.Height + 2;
        if (imageList != null && imageList.ImageSize.Height + 2 > height)
            height = imageList.ImageSize.Height + 2;
        return height;
    }

    private int GetVisibleItemCount()
    {
        return Math.Max(1, Height / GetItemHeight());
    }

    public int GetFirstItem()
    {
        return firstItem;
    }

    public void SetFirstItem(int index)
    {
        index = Math.Max(0, Math.Min(index, items.Length - 1));
        if (index == firstItem) return;
        firstItem = index;
        Invalidate();
        if (firstItemChanged != null) firstItemChanged(this, EventArgs.Empty);
    }

    public IToken GetSelectedItem()
    {
        return selectedItem < 0 ? null : items[selectedItem];
    }

    public void SelectIndex(int index)
    {
        index = Math.Max(-1, Math.Min(index, items.Length - 1));
        if (index >= 0)
        {
            if (index < firstItem)
                SetFirstItem(index);
            else if (index >= firstItem + GetVisibleItemCount())
                SetFirstItem(index - GetVisibleItemCount() + 1);
        }
        if (index == selectedItem) return;
        selectedItem = index;
        Invalidate();
        if (selectedItemChanged != null) selectedItemChanged(this, EventArgs.Empty);
    }

    public void SelectNextItem()
    {
        SelectIndex(selectedItem + 1);
    }

    public void SelectPreviousItem()
    {
        SelectIndex(Math.Max(0, selectedItem - 1));
    }

    public void PageDown()
    {
        SelectIndex(selectedItem + GetVisibleItemCount());
    }

    public void PageUp()
    {
        SelectIndex(Math.Max(0, selectedItem - GetVisibleItemCount()));
    }

    /// <summary>
    /// Selects the first entry that starts with the typed text, exactly or else ignoring case;
    /// with no such entry nothing is selected.
    /// </summary>
    public void SelectItemWithStart(string start)
    {
        int match = -1;
        for (int i = 0; i < items.Length && match < 0; i++)
            if (items[i].Text.StartsWith(start, StringComparison.Ordinal))
                match = i;
        for (int i = 0; i < items.Length && match < 0; i++)
            if (items[i].Text.StartsWith(start, StringComparison.OrdinalIgnoreCase))
                match = i;
        SelectIndex(match);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        int index = firstItem + e.Y / GetItemHeight();
        if (index < items.Length) SelectIndex(index);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        int itemHeight = GetItemHeight();
        int imageWidth = imageList == null ? 0 : imageList.ImageSize.Width + 2;
        for (int i = firstItem, y = 0; i < items.Length && y < Height; i++, y += itemHeight)
        {
            Rectangle row = new Rectangle(0, y, Width, itemHeight);
            bool selected = i == selectedItem;
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, row);
            if (imageList != null && items[i] is ListEntry)
            {
                int image = ((ListEntry)items[i]).ImageIndex;
                if (image >= 0 && image < imageList.Images.Count)
                    imageList.Draw(e.Graphics, 1, y + 1, image);
            }
            TextRenderer.DrawText(e.Graphics, items[i].Text, Font, new Rectangle(imageWidth, y, Width - imageWidth, itemHeight),
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}
