/*
 * Prints the contents of a RichTextBox one page at a time by sending the Win32 EM_FORMATRANGE
 * message to the box's window. FormatRange is meant to be called repeatedly from a PrintPage
 * handler. On each call it scales the page and margin bounds into the native rectangles and
 * renders text from the given start index. It then moves that index to the first character that
 * did not fit and returns whether text remains. The nested structs reproduce the native layout the
 * message expects.
 */
#region Using Directives

using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

internal sealed class RichTextPrinter
{
    /// <summary>
    /// Scale applied to every page and margin bound before it goes into the native rectangles.
    /// </summary>
    private static double lTwipsPerInch = 14.4;

    [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

    public static bool FormatRange(RichTextBox _textBox, ref int _iStartIndex, PrintPageEventArgs ev)
    {
        TwipRect rc;
        TwipRect rcPage;
        FormatRangeData fr;
        IntPtr res;

        /* Calculate the area to render and print */
        IntPtr hdc = ev.Graphics.GetHdc();

        // The printer device context serves as both the rendering target and the measuring target.
        fr.HdcTarget = hdc;
        fr.Hdc = hdc;

        rc = new TwipRect();

        rc.Top    = Convert.ToInt32(ev.MarginBounds.Top * lTwipsPerInch);
        rc.Bottom = Convert.ToInt32(ev.MarginBounds.Bottom * lTwipsPerInch);
        rc.Left   = Convert.ToInt32(ev.MarginBounds.Left * lTwipsPerInch);
        rc.Right  = Convert.ToInt32(ev.MarginBounds.Right * lTwipsPerInch);

        rcPage = new TwipRect();

        rcPage.Top    = Convert.ToInt32(ev.PageBounds.Top * lTwipsPerInch);
        rcPage.Bottom = Convert.ToInt32(ev.PageBounds.Bottom * lTwipsPerInch);

        rcPage.Left  = Convert.ToInt32(ev.PageBounds.Left * lTwipsPerInch);
        rcPage.Right = Convert.ToInt32(ev.PageBounds.Right * lTwipsPerInch);

        fr.MarginRect = rc;
        fr.PageRect = rcPage;

        fr.Range.Min = _iStartIndex;
        fr.Range.Max = _textBox.TextLength;

        // The struct is copied into unmanaged memory because SendMessage takes a raw pointer, and
        // the block is freed straight after the call.
        IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(fr));
        Marshal.StructureToPtr(fr, ptr, false);

        // A wParam of 1 tells the control to render the range, not only measure it.
        res = SendMessage(_textBox.Handle, EM_FORMATRANGE, (IntPtr)1, ptr);

        // The last Win32 error is read right after SendMessage, before later calls can overwrite
        // it.
        int lError = Marshal.GetLastWin32Error();
        Marshal.FreeCoTaskMem(ptr);
        // The device context is released before any throw or return, since the Graphics object
        // cannot be used while its HDC is held.
        ev.Graphics.ReleaseHdc(hdc);

        // A zero result is treated as failure and raised with the captured error code.
        if (res == IntPtr.Zero)
        {
            throw new ApplicationException(
                      string.Format(StringDecoder.Lookup(1450643979),
                          lError));
        }

        // Example: with 1000 characters of which 400 fit on the first page, a call starting at 0
        // sets _iStartIndex to 400 and returns true, and the next page starts at 400.
        _iStartIndex = res.ToInt32();
        return (_iStartIndex < _textBox.TextLength);
    }

    const int EM_FORMATRANGE = WM_USER + 57;
    const int WM_USER = 0x0400;

    /// <summary>
    /// Field order and sequential layout mirror the native CHARRANGE, RECT and FORMATRANGE
    /// structures, so reordering fields would corrupt the marshalled message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct CharRange
    {
        internal int Min;
        internal int Max;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct TwipRect
    {
        internal int Left;
        internal int Top;
        internal int Right;
        internal int Bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct FormatRangeData
    {
        internal IntPtr Hdc;
        internal IntPtr HdcTarget;
        internal TwipRect MarginRect;
        internal TwipRect PageRect;
        internal CharRange Range;
    }
}
