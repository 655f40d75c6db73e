/// <summary>
/// Base for objects that size and draw content on a shared Graphics. SetAvailableSize stores the
/// space limit and at once calls the overridable Measure, whose override reports a size through
/// SetMeasuredSize; GetMeasuredSize then returns that clamped result. SetFinalSize separately
/// stores the area that drawing reads back through GetContentSize, so callers measure, pass the
/// chosen size to SetFinalSize, and then call Draw.
/// </summary>
internal abstract class ContentMeasurer {
        
        private System.Drawing.SizeF m_MeasureArea;
        
        private System.Drawing.Graphics m_Graphics;
        
        private System.Drawing.SizeF m_MaxMeasueArea;
        
        private System.Drawing.SizeF m_MeasureResult;
                    
        public abstract void Draw(System.Drawing.PointF startLocation);
        
        protected ContentMeasurer(System.Drawing.Graphics graphicsMeasurer) {
            this.m_Graphics = graphicsMeasurer;
        }
        
        /// <summary>
        /// Gets how much area will be needed by specified object for drawing.
        /// </summary>
        /// <returns>Returns Measuring results.</returns>
        public System.Drawing.SizeF GetMeasuredSize() {
            return m_MeasureResult;
        }
        
        public void SetAvailableSize(System.Drawing.SizeF area) {
            this.m_MaxMeasueArea = area;
            // Measuring here keeps the stored result in step with the new limit; the base Measure
            // does nothing, so without an override the result keeps its old value.
            this.Measure();
        }
        
        /// <summary>
        /// Sets the area the content is given to draw in.
        /// </summary>
        public void SetFinalSize(System.Drawing.SizeF area) {
            this.m_MeasureArea = area;
        }
        
        protected virtual void Draw() {
        }
        
        protected virtual void Measure() {
        }
        
        /// <summary>
        /// Clamps each dimension between zero and the available size, e.g. with 100x20 available a
        /// reported 120x-3 is stored as 100x0; before SetAvailableSize is called the limit is 0x0
        /// and every size becomes zero.
        /// </summary>
        protected void SetMeasuredSize(System.Drawing.SizeF size) {
            size.Width = System.Math.Max(0,size.Width);
            size.Height = System.Math.Max(0,size.Height);
            size.Width = System.Math.Min(this.m_MaxMeasueArea.Width,size.Width);
            size.Height = System.Math.Min(this.m_MaxMeasueArea.Height,size.Height);
            this.m_MeasureResult = size;
        }
        
        protected System.Drawing.Graphics GetGraphics() {
            return this.m_Graphics;
        }
        
        protected System.Drawing.SizeF GetContentSize() {
            return this.m_MeasureArea;
        }
        
        protected System.Drawing.SizeF GetAvailableSize() {
            return this.m_MaxMeasueArea;
        }
}
