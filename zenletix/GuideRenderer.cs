/*
 * Draws straight guide lines on a Graphics device context with one native pen, made at
 * construction and released by Dispose. AddLine records a line and draws it; EraseLines draws every
 * recorded line again, newest first, and empties the stack.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed class GuideRenderer : IDisposable {
    private readonly IntPtr pen;
    private readonly Stack<GuideLine> lines = new Stack<GuideLine>();
    public GuideRenderer() {
        pen = NativeMethods.CreatePenHandle(0, 1, 8421504);
    }

    public void EraseLines(Graphics graphics) {
        while (lines.Count > 0) {
            DrawLine(graphics, lines.Pop());
        }
    }

    public void AddLine(Graphics graphics, GuideLine line) {
        lines.Push(line);
        DrawLine(graphics, line);
    }

    private void DrawLine(Graphics graphics, GuideLine line) {
        // The Graphics object can't be used while its handle is held, so each line releases the
        // handle before returning.
        IntPtr hdc = graphics.GetHdc();
        NativeMethods.SetMixMode(hdc, 7);
        IntPtr oldPen = NativeMethods.SelectGdiObject(hdc, pen);
        NativeMethods.MoveTo(hdc, line.StartX, line.StartY, default(IntPtr));
        NativeMethods.DrawLineTo(hdc, line.EndX, line.EndY);
        // Puts back the previously selected pen so the shared pen isn't left selected in the
        // context.
        NativeMethods.SelectGdiObject(hdc, oldPen);
        graphics.ReleaseHdc(hdc);
    }

    public void Dispose() {
        NativeMethods.DeleteGdiObject(pen);
    }

    public struct GuideLine {
        public int StartX;
        public int StartY;
        public int EndX;
        public int EndY;
        public GuideLine(int startX, int startY, int endX, int endY) {
            StartX = startX;
            StartY = startY;
            EndX = endX;
            EndY = endY;
        }
    }
}
