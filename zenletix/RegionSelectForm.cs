/*
 * Covers one screen or the whole virtual desktop with a borderless topmost form, on which the user
 * marks a rectangle over a screenshot taken when the form is shown. The mouse-down point and the
 * moving cursor give the two corners in screen coordinates. Each move redraws guide lines, and an
 * optional magnifier, into a back buffer that Paint renders before drawing coordinate labels. A
 * left click closes the form with OK, where Shift or Control widens the selection to the cursor's
 * screen or the whole desktop; Escape or losing focus cancels. TrySelectWindow turns a zero-size
 * selection into the window under its point and saves the area as a PNG.
 */
using Microsoft.Win32;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

#region RegionSelectForm
internal sealed class RegionSelectForm : Form
{
    private Bitmap screenshot;

    private readonly BufferedGraphicsContext bufferContext;

    private readonly BufferedGraphics buffer;

    /// <summary>
    /// -10000 marks a corner as not yet set, and the move handler and the labels test for it before
    /// using a coordinate.
    /// </summary>
    private int startX = -10000;

    private int startY = -10000;

    private int endX = -10000;

    private int endY = -10000;

    /// <summary>
    /// Set on the first left click so that later mouse moves stop changing the end corner while the
    /// form closes.
    /// </summary>
    private bool clicked;

    /// <summary>
    /// Union of all screens' bounds, starting from an empty rectangle at the origin. E.g. screens
    /// at (0,0,1920,1080) and (-1280,0,1280,1024) give left -1280, width 3200, height 1080.
    /// </summary>
    private Rectangle virtualBounds;

    /// <summary>
    /// Client position of the 160-pixel magnifier square; DrawMagnifier cycles it through four
    /// corner spots 50 pixels in from the edges.
    /// </summary>
    private Point magnifierLocation = Point.Empty;

    private readonly GuideRenderer guideRenderer = new GuideRenderer();

    public RegionSelectForm(Screen targetScreen)
    {
        virtualBounds = new Rectangle(0, 0, 0, 0);
        Screen[] array = Screen.AllScreens;
        for (int i = 0; i < array.Length; i++)
        {
            Screen screen = array[i];
            virtualBounds = Rectangle.Union(virtualBounds, screen.Bounds);
        }
        // A null screen makes the form cover the whole virtual desktop.
        Rectangle rectangle = (targetScreen == null) ? virtualBounds : targetScreen.Bounds;
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowIcon = false;
        ShowInTaskbar = false;
        DoubleBuffered = true;
        TopMost = true;
        StartPosition = FormStartPosition.Manual;
        Size = rectangle.Size;
        Location = rectangle.Location;
        // Keeps the pointer inside the covered area while selecting.
        Cursor.Clip = rectangle;
        Paint += new PaintEventHandler(HandlePaint);
        MouseClick += new MouseEventHandler(HandleMouseClick);
        MouseDown += new MouseEventHandler(HandleMouseDown);
        KeyPress += new KeyPressEventHandler(HandleKeyPress);
        KeyDown += new KeyEventHandler(HandleKeyDown);
        KeyUp += new KeyEventHandler(HandleKeyUp);
        MouseMove += new MouseEventHandler(HandleMouseMove);
        Deactivate += new EventHandler(HandleDeactivate);
        // Together with the empty OnPaintBackground, this leaves all drawing to HandlePaint and
        // the back buffer.
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        bufferContext = BufferedGraphicsManager.Current;
        // The maximum is set just above the form size so the full-form buffer allocated below fits
        // within it.
        bufferContext.MaximumBuffer = new Size(Size.Width + 1, Size.Height + 1);
        buffer = bufferContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Size.Width, Size.Height));
        Bitmap bitmap = CreateHintBitmap();
        // The hint text becomes the cursor, with its hotspot at the top-left pixel; the bitmap is
        // no longer needed once the icon has been made from it.
        Cursor = CreateCursor(bitmap, 0, 0);
        bitmap.Dispose();
        magnifierLocation = new Point(50, 50);
    }

    private bool shiftDown;

    private bool controlDown;

    private bool selectionMade;

    public bool IsSelectionMade() { return selectionMade; }

    private void HandleMouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        clicked = true;
        // Paints the plain screenshot directly over the form, hiding guide lines and labels before
        // it closes.
        CreateGraphics().DrawImageUnscaled(screenshot, 0, 0);
        // Without Shift or Control, the corners stay as mouse-down and the last move left them.
        // Shift takes the bounds of the screen under the cursor and wins if both keys are held,
        // while Control takes the whole virtual desktop. Only these two paths set selectionMade.
        if (shiftDown)
        {
            Screen screen = Screen.FromPoint(Cursor.Position);
            startX = screen.Bounds.Left;
            startY = screen.Bounds.Top;
            endX = screen.Bounds.Right;
            endY = screen.Bounds.Bottom;
            selectionMade = true;
        }
        else if (controlDown)
        {
            startX = virtualBounds.Left;
            startY = virtualBounds.Top;
            endX = virtualBounds.Right;
            endY = virtualBounds.Bottom;
            selectionMade = true;
        }
        DialogResult = DialogResult.OK;
        Close();
    }

    protected override void OnClosed(EventArgs e)
    {
        screenshot.Dispose();
        Cursor.Dispose();
        guideRenderer.Dispose();
        // Pairs with CaptureMouse in HandleMouseDown.
        NativeMethods.ReleaseMouseCapture();
        base.OnClosed(e);
    }

    public bool TrySelectWindow()
    {
        // A zero width or height, as a click without dragging leaves, is treated as a window pick
        // at the selection's top-left point. Any other selection is saved as it is, and the method
        // returns true.
        if (GetSelectionWidth() == 0 || GetSelectionHeight() == 0)
        {
            NativeMethods.WindowInfo info;
            info = default(NativeMethods.WindowInfo);
            NativeMethods.WindowQuery query = new NativeMethods.WindowQuery(GetSelectionLeft(), GetSelectionTop());
            IntPtr handle = NativeMethods.GetWindowAt(query);
            // Walks from the window at the point up through its parents until one has any of the
            // tested style bits. If none does, the walk ends at a null handle and nothing is
            // saved.
            while (handle != IntPtr.Zero)
            {
                NativeMethods.ReadWindowInfo(handle, ref info);
                if ((info.style & 12582912u) != 0u)
                {
                    break;
                }
                handle = NativeMethods.GetParentWindow(handle);
            }
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            NativeMethods.BringWindowToFront(handle);
            // Pauses one second after the window is brought forward, before its bounds are used
            // and the screen is copied.
            Thread.Sleep(1000);
            startX = info.window.left;
            endX = info.window.right;
            startY = info.window.top;
            endY = info.window.bottom;
            // For windows matching the extended-style test below, the bounds grow by the fixed
            // frame border plus 2 on each side, with left and top kept at 0 or more. E.g. a border
            // width of 3 turns left 2 into left 0 and moves the right edge out by 5.
            int width = SystemInformation.FixedFrameBorderSize.Width + 2;
            int height = SystemInformation.FixedFrameBorderSize.Height + 2;
            if ((info.exStyle & 1u) == 1u || (info.exStyle & 128u) == 128u || (info.exStyle & 392u) == 392u)
            {
                startX = Math.Max(0, startX - width);
                endX += width;
                startY = Math.Max(0, startY - height);
                endY += height;
            }
        }
        SaveSelection();
        return true;
    }

    /// <summary>
    /// Writes the selected part of the screen to the file the editor opens after a selection
    /// (ImageEditorForm.OnOverlayTimerTick). It is taken from the screen, not from the frozen
    /// screenshot: this form has closed by now, and a picked window has been brought to the front.
    /// </summary>
    private void SaveSelection()
    {
        Bitmap selection = new Bitmap(GetSelectionWidth(), GetSelectionHeight(), PixelFormat.Format32bppArgb);
        Graphics graphics = Graphics.FromImage(selection);
        graphics.CopyFromScreen(GetSelectionLeft(), GetSelectionTop(), 0, 0, selection.Size, CopyPixelOperation.SourceCopy);
        graphics.Dispose();
        selection.Save(StringDecoder.Lookup(1450686326), ImageFormat.Png);
        selection.Dispose();
    }

    /// <summary>
    /// Corners may be set in either order, so left and top take the minimum and width and height
    /// the absolute difference. E.g. startX 300 and endX 100 give left 100 and width 200.
    /// </summary>
    public int GetSelectionLeft()
    {
        return Math.Min(startX, endX);
    }

    public int GetSelectionTop()
    {
        return Math.Min(startY, endY);
    }

    public int GetSelectionWidth()
    {
        return Math.Abs(endX - startX);
    }

    public int GetSelectionHeight()
    {
        return Math.Abs(endY - startY);
    }

    private void HandleMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        // Mouse capture keeps move events arriving until OnClosed releases it; the press point
        // becomes both corners, turned from client into screen coordinates by adding Location.
        NativeMethods.CaptureMouse(Handle);
        startX = Location.X + e.X;
        startY = Location.Y + e.Y;
        endX = Location.X + e.X;
        endY = Location.Y + e.Y;
    }

    private void HandleMouseMove(object sender, MouseEventArgs e)
    {
        if (clicked)
        {
            return;
        }
        // The cursor becomes the end corner. Only the one-pixel strips under the old and new guide
        // positions are invalidated here, and buffer coordinates are taken back to client space by
        // subtracting Location.
        int x = Location.X + e.X;
        int y = Location.Y + e.Y;
        int previousX = endX;
        endX = x;
        int previousY = endY;
        endY = y;
        if (previousX != -10000)
        {
            InvalidateArea(new Rectangle(previousX - Location.X, 0, 1, Size.Height));
        }
        InvalidateArea(new Rectangle(e.X, 0, 1, Size.Height));
        if (previousY != -10000)
        {
            InvalidateArea(new Rectangle(0, previousY - Location.Y, Size.Width, 1));
        }
        InvalidateArea(new Rectangle(0, e.Y, Size.Width, 1));
        if (startX != -10000 && startY != -10000)
        {
            InvalidateArea(new Rectangle(startX - Location.X, 0, 1, Size.Height));
            InvalidateArea(new Rectangle(0, startY - Location.Y, Size.Width, 1));
        }
        guideRenderer.EraseLines(buffer.Graphics);
        if (startX != -10000 && startY != -10000)
        {
            // The cross through the start corner is drawn once that corner is set. A line through
            // the cursor is added only in a direction where it differs from the start.
            guideRenderer.AddLine(buffer.Graphics, new GuideRenderer.GuideLine(startX - Location.X, 0, startX - Location.X, Size.Height));
            guideRenderer.AddLine(buffer.Graphics, new GuideRenderer.GuideLine(0, startY - Location.Y, Size.Width, startY - Location.Y));
        }
        if (endX != startX)
        {
            guideRenderer.AddLine(buffer.Graphics, new GuideRenderer.GuideLine(endX - Location.X, 0, endX - Location.X, Size.Height));
        }
        if (endY != startY)
        {
            guideRenderer.AddLine(buffer.Graphics, new GuideRenderer.GuideLine(0, endY - Location.Y, Size.Width, endY - Location.Y));
        }
        DrawMagnifier();
        Invalidate();
    }

    /// <summary>
    /// The buffer holds the screenshot, guides and magnifier. Labels are drawn afterwards straight
    /// onto the paint Graphics, so they never enter the buffer.
    /// </summary>
    private void HandlePaint(object sender, PaintEventArgs e)
    {
        buffer.Render(e.Graphics);
        DrawCoordinates(e.Graphics);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnShown(EventArgs e)
    {
        int width = Size.Width;
        int height = Size.Height;
        // The screenshot is at least 1x1 and is taken once. It feeds the buffer background, the
        // magnifier and the repaint on click.
        if (width < 1)
        {
            width = 1;
        }
        if (height < 1)
        {
            height = 1;
        }
        screenshot = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        Graphics.FromImage(screenshot).CopyFromScreen(Location.X, Location.Y, 0, 0, new Size(width, height), CopyPixelOperation.SourceCopy);
        buffer.Graphics.DrawImageUnscaled(screenshot, 0, 0);
    }

    private void InvalidateArea(Rectangle area)
    {
        Invalidate(area, false);
    }

    private void DrawCoordinates(Graphics graphics)
    {
        // The coordinates are screen coordinates; the form's pixel (0, 0) is the screen's Location.
        graphics.TranslateTransform(-Location.X, -Location.Y);
        // The end label sits up and left of the end corner, with its bottom-right at the corner.
        // The start label sits 2 pixels right of and below the start corner.
        string endLabel = string.Format(StringDecoder.Lookup(1450689760), endX, endY);
        Font font = new Font(StringDecoder.Lookup(1450684544), 12f, GraphicsUnit.Pixel);
        SizeF sizeF = graphics.MeasureString(endLabel, font);
        Brush textBrush = new SolidBrush(Color.White);
        Brush strokeBrush = new SolidBrush(Color.Black);
        TextPainter.DrawOutlinedText(graphics, font, textBrush, strokeBrush, endLabel, endX - sizeF.Width, endY - sizeF.Height);
        if (startX != -10000 && startY != -10000)
        {
            string startLabel = string.Format(StringDecoder.Lookup(1450689760), startX, startY);
            TextPainter.DrawOutlinedText(graphics, font, textBrush, strokeBrush, startLabel, startX + 2, startY + 2);
            // The size shown is one less than the corner distance, e.g. corners at x 100 and 300
            // give 199. This label is centred inside the selection.
            int selectionWidth = Math.Abs(endX - startX) - 1;
            int selectionHeight = Math.Abs(endY - startY) - 1;
            string sizeLabel = string.Format(StringDecoder.Lookup(1450689774), selectionWidth, selectionHeight);
            sizeF = graphics.MeasureString(sizeLabel, font);
            TextPainter.DrawOutlinedText(graphics, font, textBrush, strokeBrush, sizeLabel, Math.Min(endX, startX) + (selectionWidth - sizeF.Width) / 2f, Math.Min(endY, startY) + (selectionHeight - sizeF.Height) / 2f);
        }
        textBrush.Dispose();
        font.Dispose();
    }

    private void DrawMagnifier()
    {
        // Runs only when SettingsForm's option B is on. It shows the 20x20 screenshot area around
        // the cursor in a 160x160 square, an 8x zoom, with nearest-neighbour sampling so pixels
        // stay square.
        if (!SettingsForm.GetInstance().GetOptionB())
        {
            return;
        }
        InterpolationMode interpolationMode = buffer.Graphics.InterpolationMode;
        buffer.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
        Point origin = new Point(0, 0);
        Point position = PointToClient(Cursor.Position);
        Rectangle bounds = ClientRectangle;
        // Corner spots keep the square 50 pixels from each edge, e.g. a 1920-wide client puts the
        // right column at x 1710.
        int rightX = bounds.Width - 160 - 50;
        int bottomY = bounds.Height - 160 - 50;
        Point topLeft = new Point(50, 50);
        Point topRight = new Point(rightX, 50);
        Point bottomLeft = new Point(50, bottomY);
        Point bottomRight = new Point(rightX, bottomY);
        Rectangle magnifier = new Rectangle(origin, new Size(160, 160));
        magnifier.Location = magnifierLocation;
        Rectangle avoidArea = new Rectangle(magnifier.X - 50, magnifier.Y - 50, magnifier.Width + 100, magnifier.Height + 100);
        // If the cursor's x lies inside the square's column widened by 50 on each side, or its y
        // inside its widened row, the old spot is restored from the screenshot. The square then
        // moves clockwise: top-left, top-right, bottom-right, bottom-left, and any other spot goes
        // to top-left. E.g. at (50,50) the column spans 0 to 260, so x 100 moves it.
        if (position.X > avoidArea.X && position.X < avoidArea.Right || position.Y > avoidArea.Y && position.Y < avoidArea.Bottom)
        {
            buffer.Graphics.DrawImage(screenshot, magnifier, magnifier, GraphicsUnit.Pixel);
            InvalidateArea(magnifier);
            if (magnifierLocation.Equals(topLeft))
            {
                magnifierLocation = topRight;
            }
            else if (magnifierLocation.Equals(topRight))
            {
                magnifierLocation = bottomRight;
            }
            else if (magnifierLocation.Equals(bottomRight))
            {
                magnifierLocation = bottomLeft;
            }
            else
            {
                magnifierLocation = topLeft;
            }
            magnifier.Location = magnifierLocation;
        }
        InvalidateArea(magnifier);
        Rectangle source = new Rectangle(origin, new Size(20, 20));
        source.Location = new Point(position.X - 10, position.Y - 10);
        buffer.Graphics.DrawImage(screenshot, magnifier, source, GraphicsUnit.Pixel);
        // Eight horizontal and eight vertical lines at offsets 76 to 83 form a crosshair band near
        // the centre of the magnified view.
        for (int i = 76; i < 84; i++)
        {
            guideRenderer.AddLine(buffer.Graphics, new GuideRenderer.GuideLine(magnifier.Location.X, magnifier.Location.Y + i, magnifier.Location.X + 160, magnifier.Location.Y + i));
        }
        for (int j = 76; j < 84; j++)
        {
            guideRenderer.AddLine(buffer.Graphics, new GuideRenderer.GuideLine(magnifier.Location.X + j, magnifier.Location.Y, magnifier.Location.X + j, magnifier.Location.Y + 160 - 4));
        }
        var pen = new Pen(Brushes.Red);
        pen.Width = 8f;
        // Inset alignment keeps the 8-pixel red border inside the 160-pixel square, over its outer
        // magnified pixels.
        pen.Alignment = PenAlignment.Inset;
        Pen pen2 = pen;
        buffer.Graphics.DrawRectangle(pen2, magnifier);
        pen2.Dispose();
        buffer.Graphics.InterpolationMode = interpolationMode;
    }

    private void HandleKeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\u001b')
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    private void HandleKeyDown(object sender, KeyEventArgs e)
    {
        // Key state is tracked here and read only when a left click ends the selection.
        if (e.KeyCode == Keys.ShiftKey)
        {
            shiftDown = true;
        }
        if (e.KeyCode == Keys.ControlKey)
        {
            controlDown = true;
        }
    }

    private void HandleKeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.ShiftKey)
        {
            shiftDown = false;
        }
        if (e.KeyCode == Keys.ControlKey)
        {
            controlDown = false;
        }
    }

    private void HandleDeactivate(object sender, EventArgs e)
    {
        // Losing focus cancels only while the form is visible and undecided, so a close already
        // under way keeps its OK or Cancel.
        if (DialogResult == DialogResult.None && Visible)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    private Bitmap CreateHintBitmap()
    {
        Brush brush = new SolidBrush(Color.Black);
        Brush brush2 = new SolidBrush(Defaults.HintBackgroundColor);
        var font = new Font(StringDecoder.Lookup(1450684544), 10f, FontStyle.Bold);
        SizeF sizeF = CreateGraphics().MeasureString(StringDecoder.Lookup(1450689730), font);
        Size size = sizeF.ToSize();
        // The bitmap is the measured text plus 10 pixels. Its background is filled from (2,2) and
        // the text drawn at (5,5), and the remaining margin stays transparent.
        Bitmap bitmap = new Bitmap(size.Width + 10, size.Height + 10);
        Graphics graphics = Graphics.FromImage(bitmap);
        graphics.FillRectangle(brush2, 2, 2, size.Width + 5, size.Height + 5);
        graphics.DrawString(StringDecoder.Lookup(1450689730), font, brush, 5f, 5f);
        brush.Dispose();
        brush2.Dispose();
        font.Dispose();
        return bitmap;
    }

    public static Cursor CreateCursor(Bitmap bitmap, int hotspotX, int hotspotY)
    {
        // The bitmap's icon info is read, given the requested hotspot and marked as a cursor
        // rather than an icon, and a new handle built from that info backs the returned Cursor.
        IntPtr handle = bitmap.GetHicon();
        NativeMethods.CursorInfo icon;
        icon = default(NativeMethods.CursorInfo);
        NativeMethods.ReadIconInfo(handle, ref icon);
        icon.xHotspot = hotspotX;
        icon.yHotspot = hotspotY;
        icon.isIcon = false;
        handle = NativeMethods.CreateIconFromInfo(ref icon);
        return new Cursor(handle);
    }
}
#endregion
