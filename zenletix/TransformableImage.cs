/*
 * Keeps an untouched copy of a bitmap beside the bitmap that is drawn. When DisplayMonitor reports
 * a settings change with a new tilt or scale, it computes four corner points from the original's
 * size and hands them, with a fresh copy of the original, to a TransformJob run on a new thread. A
 * tilt of zero instead restores a copy of the original at once. Drawing centres the current bitmap
 * on the origin, and both hit tests return false.
 */
using System;
using System.Drawing;
using System.Threading;

sealed partial class TransformableImage : ShapeBase, IDisposable
{
    public TransformableImage(IViewOptions parent, Bitmap image) : base(parent, Color.Black, 0, null)
    {
	    this.current = image;
		// A copy is taken so later transforms always start from the unchanged picture.
		this.original = new Bitmap(image);
	    DisplayMonitor.GetInstance().AddSettingsChangedHandler(OnDisplayChanged);
    }

	public void Dispose()
	{
		this.current.Dispose();
		this.original.Dispose();
		this.original = this.current; 
		DisplayMonitor.GetInstance().RemoveSettingsChangedHandler(OnDisplayChanged);
    }

    public Bitmap GetCurrentBitmap()
    {
	    return this.current;
    }

	public override string GetDisplayName()
	{
		return "fbb9";
	}

	protected override ShapeBase.ShapeState CreateState()
	{
		return new ImageHandle(this); 
	}

	public override bool ContainsPoint(PointF point)
	{
		return false;
	}

	public override bool IntersectsPoint(PointF point)
	{
		return false;
	}

    public sealed class ImageHandle : ShapeBase.ShapeState
    {
	    private readonly TransformableImage owner;
		private BrushCache brushCache;
		private Bitmap bitmap;

	    public ImageHandle(TransformableImage parent) : base(parent)
	    {
		    this.owner = parent;
	    }


		/// <summary>Draws the current picture centred on the canvas origin, scaled to the view.</summary>
		protected override void DrawShape(Graphics graphics, BrushCache view)
		{
			Bitmap picture = this.owner.GetCurrentBitmap();
			// For example, a 200 by 100 picture spans (-100, -50) to (100, 50).
			PointF topLeft = new PointF(-picture.Width / 2f, -picture.Height / 2f);
			PointF bottomRight = new PointF(picture.Width / 2f, picture.Height / 2f);
			graphics.DrawImage(picture, ToScreenRectangle(topLeft, bottomRight, view));
		}

		protected override bool CastsShadow()
		{
			return false;
		}
   }

    private sealed partial class TransformJob
    {
        /// <summary>
        /// The corners of the target quadrilateral, in the original bitmap's pixel space.
        /// </summary>
        public Point topLeft;
        public Point topRight;
        public Point bottomRight;
        public Point bottomLeft;
        public Bitmap frame;
        public int id;
        public TransformableImage owner;

        internal sealed class JobResult
        {
            public TransformJob job;
            public Bitmap result;
        }
    }

	private Bitmap original;
	private Bitmap current;
	private float tilt = 0;
	private bool dirty = false;
	private float scale = 1;
	private volatile int jobCounter = 0; 
	
	private void OnDisplayChanged(object sender, EventArgs e)
	{
		TransformJob job = new TransformJob();
		job.owner = this;
		this.dirty = true;
		      
		// Nothing is recomputed when the monitor's tilt and scale equal the stored values.
		if (DisplayMonitor.GetInstance().GetTilt() == this.tilt && DisplayMonitor.GetInstance().GetScale() == this.scale)
		{
			return;
		}
		          
		this.tilt = -1 * DisplayMonitor.GetInstance().GetTilt();
		this.scale = DisplayMonitor.GetInstance().GetScale();
		   
		if (this.tilt == 0)
		{
			// The new copy is swapped in before the old bitmap is disposed.
			Bitmap previous = this.current;
			this.current = new Bitmap(this.original); 
			previous.Dispose();
			return;
		} 
	    
		// For example, 200 by 100 with tilt 0.2 and scale 0.5 gives a height shift of 10 and width
		// 100. Since tilt is positive, the corners are (0,0), (100,10), (100,90) and (0,100).
		int iHeightDif = (int) (this.original.Height * this.tilt / 2);  
		int iWidthTo = Math.Min(this.original.Width - 1, (int) (this.original.Width * this.scale));

	    job.topLeft = new Point((this.tilt < 0) ? (this.original.Width - iWidthTo) : 0, (this.tilt > 0) ? 0 : (-1 * iHeightDif));
		job.topRight = new Point((this.tilt < 0) ? this.original.Width : iWidthTo, (this.tilt > 0) ? iHeightDif : 0);
		job.bottomLeft = new Point((this.tilt < 0) ? (this.original.Width - iWidthTo) : 0, (this.tilt > 0) ? this.original.Height : (this.original.Height + iHeightDif));
		job.bottomRight = new Point((this.tilt < 0) ? this.original.Width : iWidthTo, (this.tilt > 0) ? (this.original.Height - iHeightDif) : this.original.Height);
    
		job.frame = new Bitmap(this.original); 
		// Each job gets a higher id than every earlier one.
		job.id = ++this.jobCounter;

	    Thread t = new Thread(job.Run);  
		
		t.Start(); 
	}
}
