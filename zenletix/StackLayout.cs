using System;
using System.Drawing;

/// <summary>
/// Pane with stacking layout (horizontal or vertical).
/// </summary>
internal sealed class StackLayout : ContentMeasurer {
   private bool horizontal;
   private float[] offsets;
   private ContentMeasurer[] children;
   public StackLayout(Graphics graphics, bool horizontal, params ContentMeasurer[] children) : base(graphics) {
      this.horizontal = horizontal;
      this.children = children;
      this.offsets = new float[children.Length];
   }
   public override void Draw(PointF location) {
      bool vertical = !this.horizontal;
      checked {
         int i;
         if (!vertical) {
            i = 0;
            while (i < this.children.Length) {
               this.children[i].Draw(new PointF(location.X + this.offsets[i], location.Y));
               i++;
            }
         }
         else {
            i = 0;
            while (i < this.children.Length) {
               this.children[i].Draw(new PointF(location.X, location.Y + this.offsets[i]));
               i++;
            }
         }
      }
   }

   /// <summary>
   /// Calculates all children's layout.
   /// </summary>
   protected override void Measure() {
      base.Measure();
      float length = 0f;
      float thickness = 0f;
      SizeF available = this.GetAvailableSize();
      checked {
         for (int index = 0; index < this.children.Length; index++) {
            ContentMeasurer child = this.children[index];
            child.SetAvailableSize(available);
            SizeF size = child.GetMeasuredSize();
            this.offsets[index] = length;
            float step;
            if (this.horizontal) {
               step = (float)Math.Ceiling((double)size.Width);
               length += step;
               available.Width = Math.Max(0f, available.Width - step);
               thickness = Math.Max(thickness, size.Height);
            }
            else {
               step = (float)Math.Ceiling((double)size.Height);
               length += step;
               available.Height = Math.Max(0f, available.Height - step);
               thickness = Math.Max(thickness, size.Width);
            }
         }
         foreach (ContentMeasurer child in this.children) {
            if (this.horizontal) {
               child.SetFinalSize(new SizeF(child.GetMeasuredSize().Width, thickness));
            }
            else {
               child.SetFinalSize(new SizeF(thickness, child.GetMeasuredSize().Height));
            }
         }
         if (this.horizontal) {
            this.SetMeasuredSize(new SizeF(length, thickness));
         }
         else {
            this.SetMeasuredSize(new SizeF(thickness, length));
         }
      }
   }
}
