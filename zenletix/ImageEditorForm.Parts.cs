using System.Windows.Forms;

sealed partial class ImageEditorForm {
	/// <summary>
	/// The drawing surface: OnCanvasPaint paints it from canvasBuffer, so it is double-buffered and
	/// paints no background of its own.
	/// </summary>
	private sealed class
    CanvasPanel : Panel {
		public CanvasPanel() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
	}

	private sealed partial class
    RemoveItemCommand {
		private ShapeBase
        FindPrevious() {
			var node = owner.shapes.Find(item);
			return node != null && node.Previous != null ? node.Previous.Value : null;
		}

		public void
        Apply() {
			owner.shapes.Remove(item);
			owner.InvalidateCanvas();
		}

		/// <summary>
		/// Puts the shape back behind the one it followed when it was removed.
		/// </summary>
		public void
        RestorePosition() {
			var a = previous != null ? owner.shapes.Find(previous) : null;
			if (a == null)
				owner.shapes.AddFirst(item);
			else
				owner.shapes.AddAfter(a, item);
			owner.InvalidateCanvas();
		}

		public string
        GetDescription() {
			return "Remove " + item.GetDisplayName();
		}
	}
}
