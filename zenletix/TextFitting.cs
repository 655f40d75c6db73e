/// <summary>
/// This class calculates Control dialog box height/width by the control
/// font and information text.
/// </summary>
internal static class TextFitting {
        private static System.Drawing.RectangleF workingArea = System.Drawing.RectangleF.Empty;
        
        /// <summary>
        /// Gets preferred size of label specified
        /// label.
        /// </summary>
        /// <param name="ctrl">ToolTip owner control.</param>
        /// <param name="g">Graphics clipping.</param>
        /// <param name="font">ToolTip Font.</param>
        /// <param name="text">ToolTip text.</param>
        /// <returns></returns>
        public static System.Drawing.Size FitControlToText(System.Windows.Forms.Control ctrl, System.Drawing.Graphics g, System.Drawing.Font font, string text) {
            return FitControlToTextCore(ctrl,g,new TextContentMeasurer(g,font,text));
        }
        
        /// <summary>
        /// Gets preferred size of label specified content measurer.
        /// </summary>
        /// <param name="ctrl">ToolTip owner control.</param>
        /// <param name="g">Graphics clipping.</param>
        /// <param name="meauser">Measures control content size.</param>
        /// <returns></returns>
        public static System.Drawing.Size FitControlToTextCore(System.Windows.Forms.Control ctrl, System.Drawing.Graphics g, ContentMeasurer meauser) {
            System.Drawing.Size size = System.Drawing.Size.Empty;
            System.Drawing.SizeF usedSize = System.Drawing.SizeF.Empty;
            {
                System.Windows.Forms.Form frm = ctrl.FindForm();
                if ((frm.Owner != null)) {
                    frm = frm.Owner;
                }
                workingArea = System.Windows.Forms.Screen.GetWorkingArea(frm);
            }
            System.Drawing.PointF ctrlLocation = ctrl.PointToScreen(System.Drawing.Point.Empty);
            // On Right, 4 pixels empty, on bottom 2 pixels
            System.Drawing.SizeF maxSize = new System.Drawing.SizeF(workingArea.Right - ctrlLocation.X - 4,workingArea.Bottom - ctrlLocation.Y - 2);
            if ((maxSize.Width > 0 && maxSize.Height > 0)) {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                meauser.SetAvailableSize(maxSize);
                usedSize = meauser.GetMeasuredSize();
                meauser.SetFinalSize(usedSize);
                usedSize += (new System.Drawing.SizeF(4,2));
                // If our content is smaller than small control, resize it.
                size = System.Drawing.Size.Ceiling(usedSize);
            }
            // Resize tooltip
            if ((ctrl.ClientSize != size)) {
                ctrl.ClientSize = size;
            }
            return size;
        }
        
        /// <summary>
        /// Gets preferred size of label specified
        /// label.
        /// </summary>
        /// <param name="ctrl">ToolTip owner control.</param>
        /// <param name="g">Graphics clipping.</param>
        /// <param name="font">ToolTip Font.</param>
        /// <param name="text">ToolTip text.</param>
        /// <returns></returns>
        public static System.Drawing.Size DrawTextBox(System.Windows.Forms.Control ctrl, System.Drawing.Graphics g, System.Drawing.Font font, string text) {
            return DrawTextBoxCore(ctrl,g,new TextContentMeasurer(g,font,text));
        }
        
        /// <summary>
        /// Gets preferred size of label specified content measurer.
        /// </summary>
        /// <param name="ctrl">ToolTip owner control.</param>
        /// <param name="g">Graphics clipping.</param>
        /// <param name="meauser">Measures control content size.</param>
        /// <returns></returns>
        public static System.Drawing.Size DrawTextBoxCore(System.Windows.Forms.Control ctrl, System.Drawing.Graphics g, ContentMeasurer meauser) {
            System.Drawing.Size size = System.Drawing.Size.Empty;
            System.Drawing.SizeF usedSize = System.Drawing.SizeF.Empty;
            System.Drawing.PointF ctrlLocation = ctrl.PointToScreen(System.Drawing.Point.Empty);
            {
                System.Windows.Forms.Form frm = ctrl.FindForm();
                if ((frm.Owner != null)) {
                    frm = frm.Owner;
                }
                workingArea = System.Windows.Forms.Screen.GetWorkingArea(frm);
            }
            // On Right, 4 pixels empty, on bottom 2 pixels
            System.Drawing.SizeF maxSize = new System.Drawing.SizeF(workingArea.Right - ctrlLocation.X - 4,workingArea.Bottom - ctrlLocation.Y - 2);
            if ((maxSize.Width > 0 && maxSize.Height > 0)) {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                meauser.SetAvailableSize(maxSize);
                usedSize = meauser.GetMeasuredSize();
                meauser.SetFinalSize(usedSize);
                usedSize += (new System.Drawing.SizeF(4,2));
                // If our content is smaller than small control, resize it.
                size = System.Drawing.Size.Ceiling(usedSize);
            }
            // Resize tooltip
            if ((ctrl.ClientSize != size)) {
                ctrl.ClientSize = size;
            }
            if ((size != System.Drawing.Size.Empty)) {
                System.Drawing.Rectangle recl = new System.Drawing.Rectangle(System.Drawing.Point.Empty,size - (new System.Drawing.Size(1,1)));
                System.Drawing.RectangleF cRecl = new System.Drawing.RectangleF(2,1,usedSize.Width - 4,usedSize.Height - 2);
                g.DrawRectangle(System.Drawing.SystemPens.WindowFrame,recl);
                meauser.Draw(new System.Drawing.PointF(2,1));
            }
            // if control was empty, report it back.
            return size;
        }
}
