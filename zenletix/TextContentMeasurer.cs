internal class TextContentMeasurer : ContentMeasurer {
        
        protected System.Drawing.StringAlignment alignment;
        
        protected System.Drawing.StringAlignment lineAlignment;
        
        protected System.Drawing.Color textColor;
        
        protected System.Drawing.Font font;
        
        protected System.Drawing.StringFormat format;
        
        protected string text;
        
        public TextContentMeasurer(System.Drawing.Graphics mesureGraphics, System.Drawing.Font font, string text) : 
                base(mesureGraphics) {
            this.font = font;
            this.text = text;
            // Check text length
            if ((!(text == null) && text.Length > System.Int16.MaxValue)) {
                throw new System.ArgumentException("Label control max text length is " + System.Int16.MaxValue + " chars, specified value is too large.","Text");
            }
            this.SetTextColor(System.Drawing.SystemColors.InfoText);
            this.SetAlignment(System.Drawing.StringAlignment.Near);
            this.SetLineAlignment(System.Drawing.StringAlignment.Near);
        }
        
        /// <summary>
        /// Draws control to specified Graphics object.
        /// </summary>
        /// <param name="startLocation">Where to draw.</param>
        public override void Draw(System.Drawing.PointF startLocation) {
            if (this.HasText()) {
                System.Drawing.RectangleF contentDrawRec = new System.Drawing.RectangleF(startLocation,this.GetContentSize());
                this.GetGraphics().DrawString(this.text,this.font,PenBrushCache.GetBrush(this.GetTextColor()),contentDrawRec,this.GetStringFormat());
            }
        }
        
        /// <summary>
        /// Gets label  drawing and measuring format.
        /// </summary>
        /// <returns>Returns label drawing and measuring format.</returns>
        protected System.Drawing.StringFormat GetStringFormat() {
            if ((this.format == null)) {
                this.format = CreateStringFormat(this.alignment,this.lineAlignment);
            }
            return this.format;
        }
        
        protected override void Measure() {
            base.Measure();
            // If we have some visible text
            if (this.HasText()) {
                System.Drawing.SizeF usedAreaSize = this.GetGraphics().MeasureString(this.text,this.font,this.GetAvailableSize(),this.GetStringFormat());
                this.SetMeasuredSize(usedAreaSize);
            }
            else {
                // Return empty rectangle.
                this.SetMeasuredSize(System.Drawing.SizeF.Empty);
            }
        }
        
        /// <summary>
        /// Gets string format for string drwaing and measuring.
        /// </summary>
        /// <param name="horzAlignment">Horizontal text alignment.</param>
        /// <param name="vertAlignment">Vertical text alignment.</param>
        /// <returns></returns>
        private static System.Drawing.StringFormat CreateStringFormat(System.Drawing.StringAlignment horzAlignment, System.Drawing.StringAlignment vertAlignment) {
            // First clone generic string format, because setting alignment value to
            // generic format will throw a exception.
            System.Drawing.StringFormat fmt = ((System.Drawing.StringFormat)(System.Drawing.StringFormat.GenericTypographic.Clone()));
            // All control strings will be measured with trailing spaces,
            // so control defined aligns will be supported.
            fmt.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox | System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            fmt.Alignment = horzAlignment;
            fmt.LineAlignment = vertAlignment;
            return fmt;
        }
        
        protected bool HasText() {
            return (!(this.text == null) && this.text.Length > 0);
        }
        
        /// <summary>
        /// Gets control text color.
        /// </summary>
        public System.Drawing.Color GetTextColor() {
            return this.textColor;
        }
        
        /// <summary>
        /// Sets control text color.
        /// </summary>
        public void SetTextColor(System.Drawing.Color value) {
            this.textColor = value;
        }
        
        /// <summary>
        /// Gets horizontal text alignment.
        /// </summary>
        public System.Drawing.StringAlignment GetAlignment() {
            return this.alignment;
        }
        
        /// <summary>
        /// Sets horizontal text alignment.
        /// </summary>
        public void SetAlignment(System.Drawing.StringAlignment value) {
            this.alignment = value;
            // Set it to null, so new format will be created
            this.format = null;
        }
        
        /// <summary>
        /// Gets vertical text alignment.
        /// </summary>
        public System.Drawing.StringAlignment GetLineAlignment() {
            return this.lineAlignment;
        }
        
        /// <summary>
        /// Sets vertical text alignment.
        /// </summary>
        public void SetLineAlignment(System.Drawing.StringAlignment value) {
            this.lineAlignment = value;
            // Set it to null, so new format will be created
            this.format = null;
        }
}
