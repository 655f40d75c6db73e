/*
 * Runs a Windows Forms screenshot annotation editor: a background bitmap sits under an ordered
 * linked list of shapes, and the pair is drawn onto a zoomable, scrollable canvas and exported to
 * files, the clipboard, a drag-and-drop temp file or a report form. Canvas mouse handlers choose
 * one of three actions: drag the crop region, move or resize the selected shape, or start a new
 * shape from the checked tool's factory. When the mouse is released, each finished change becomes
 * a command object pushed onto the undo/redo history. The shapes list is the z-order: the first
 * shape is drawn first and the last is on top. Zoom, scroll or size changes must pass through
 * UpdateCanvasSize and UpdateView, which rebuild the BrushCache view that maps screen points to
 * canvas points. Cached snapshots of the layers beneath each shape are dropped whenever something
 * that affects those layers changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;

sealed partial class ImageEditorForm : Form, IViewOptions {
	/// <summary>
	/// Off-screen paint buffer sized to canvasHost, not to the whole canvas. OnCanvasPaint creates
	/// it lazily. UpdateCanvasSize disposes it and sets it to null so the next paint recreates it
	/// at the new host size.
	/// </summary>
	private Bitmap canvasBuffer;
	/// <summary>
	/// Zoomed pixel size of the background image; UpdateCanvasSize recomputes it whenever a
	/// background exists. Without a background these starting values of 200 remain in use by
	/// GetContentSize.
	/// </summary>
	private int canvasWidth = 200;
	private int canvasHeight = 200;
	/// <summary>
	/// Non-null only between StartCapture and the end of OnOverlayTimerTick; OnVisibleChanged uses
	/// it as the signal to arm the two capture timers.
	/// </summary>
	private RegionSelectForm regionSelector;
	/// <summary>
	/// Both capture timers feed OnOverlayTimerTick: the delay timer ticks every 1000 ms and the
	/// timeout timer every 5000 ms; whichever is allowed through first stops and clears both.
	/// </summary>
	private Timer captureDelayTimer;
	private Timer captureTimeoutTimer;
	private Timer clipboardTimer;
	private string filePath;
	private Color currentColor;
	/// <summary>
	/// Draw order and hit order both come from this list: index 0 is painted first, and FindShapeAt
	/// walks from the last node backwards so the topmost shape wins.
	/// </summary>
	private LinkedList<ShapeBase> shapes = new LinkedList<ShapeBase>();
	private readonly UndoRedoStack history;
	/// <summary>
	/// Crop rectangle captured at mouse down and mouse up (or around CenterOnImage) so a
	/// BaseItemBoundsCommand can swap between them on undo and redo.
	/// </summary>
	private RectangleF cropBoundsBefore;
	private RectangleF cropBoundsAfter;
	/// <summary>
	/// Canvas-space point of the last mouse down; mouse up compares against it, and only a moved
	/// pointer produces a move or resize command.
	/// </summary>
	private PointF dragStart;
	private PointF dragEnd;
	private CropRegion cropRegion;
	/// <summary>
	/// True while the pointer is over the crop region's hit area; while set, mouse moves skip all
	/// shape hovering, dragging and creation.
	/// </summary>
	private bool cropHandleActive;
	/// <summary>
	/// Topmost shape under the pointer, refreshed on every mouse move by FindShapeAt; a mouse down
	/// on it makes it the selection.
	/// </summary>
	private ShapeBase hoveredShape;
	/// <summary>
	/// Shape being drawn between mouse down and mouse up; it is painted by DrawScene but only joins
	/// shapes if FinishEditing accepts it.
	/// </summary>
	private ShapeBase newShape;
	private ShapeBase selectedShape;
	/// <summary>
	/// Name of the handle grabbed on the selected shape at mouse down; null means a drag moves the
	/// whole shape. Mouse up always resets it.
	/// </summary>
	private string activeHandle;
	private Button startCaptureButton;
	private Button startCloseButton;
	private ImageEditorForm.CanvasPanel canvas;
	private TransformableImage backgroundImage;
	private readonly List<IImageOptions> optionListeners = new List<IImageOptions>();
	/// <summary>
	/// Current screen-to-canvas mapping, replaced wholesale by UpdateView; mouse handlers call
	/// view.ToCanvasPoint with it.
	/// </summary>
	private BrushCache view;
	/// <summary>
	/// One-shot gate: while false, the next BeginNewShape call creates nothing and sets it back to
	/// true.
	/// </summary>
	private bool allowShapeCreation = true;
    public bool
    HasBackground() {
        return backgroundImage != null;
    }

    public bool
    IsShapeCreationAllowed() {
        return allowShapeCreation;
    }

    public void
    SetShapeCreationAllowed(bool a) {
        allowShapeCreation = a;
    }

	/// <summary>
	/// First command-line argument after the executable path, used to pick a single report source
	/// and its parameters.
	/// </summary>
	private readonly string startupArgument;
	/// <summary>
	/// Image handed in before the form loads; OnFormLoad turns a clone of it into the background.
	/// </summary>
	private Image pendingImage;
	private readonly ToolTip toolTip = new ToolTip();
	/// <summary>
	/// Maps each tool check box to its persisted index, shape factory, options panel factory and
	/// canvas caption.
	/// </summary>
	private readonly Dictionary<CheckBox, ToolBinding> toolBindings = new Dictionary<CheckBox, ToolBinding>();
	/// <summary>
	/// Order matters here: InitializeComponent must create the controls before anything touches
	/// them, CreateCanvas must run before the mouse handlers are attached, InitToolBindings must
	/// fill toolBindings before RestoreSelectedTool reads it, and InitOpacity must set the opacity
	/// trackbar before RestoreColor uses its value as alpha.
	/// </summary>
	public ImageEditorForm() {
		var a = Environment.GetCommandLineArgs();
		// Index 0 is the executable path, so a[1] is the first real argument.
		if (a.Length > 1) startupArgument = a[1];
		// IndexOf greater than 0 ignores a match on the executable path itself; either of the two
		// switches defers a capture until the form is first shown.
		if ((Array.IndexOf(a, StringDecoder.Lookup(1450684769)) > 0) || Array.IndexOf(a, StringDecoder.Lookup(1450684779)) > 0)
			Shown += OnShownCapture;
		InitializeComponent();
		// The update check runs on a worker thread so its one-second sleep and query do not block
		// the constructor; it returns to the UI thread through Invoke.
		var b = new System.Threading.Thread(CheckForUpdates);
		b.Start();
		history = new UndoRedoStack(this);
		// InitializeComponent makes the tray icon visible; it stays hidden until the window is
		// minimised.
		trayIcon.Visible = false;
		fileNameTextBox.Text = StringDecoder.Lookup(1450684737);
		SettingsForm.AddEnabledToggled(OnEnabledToggled);
        SettingsForm.AddCountChanged(OnCountChanged);
		CreateCanvas();
		canvas.MouseDown += OnCanvasMouseDown;
		canvas.MouseUp += OnCanvasMouseUp;
		canvas.MouseMove += OnCanvasMouseMove;
		canvas.MouseDoubleClick += OnCanvasDoubleClick;
		InitToolBindings();
		// Passes the executable path so the registered command can launch this program.
		RegisterShellCommand(a[0]);
		HookSnapshotResets();
		InitToolTips();
		InitFormats();
		InitReportSources();
		InitPenSize();
		InitOpacity();
		RestoreColor();
		CreateStartButtons();
		RestoreSelectedTool();
		
		OnSaveStateChanged(false);
		
		// Size is set before UpdateCanvasSize so the canvas is computed against the final host
		// size.
		Size = new Size(500, 500);
	
		UpdateCanvasSize();
		UpdateView();
		// Starts the one-second poll that enables the clipboard button only while the clipboard
		// holds an image.
		StartClipboardTimer();
		OverlayForm.GetInstance().Owner = this;
		DisplayMonitor.GetInstance().AddDisplayChangedHandler(OnDisplayChanged);
	}

    private void
    OnShownCapture(object a, EventArgs e) {
        // Unsubscribes first so the capture runs on the first Shown event only.
        Shown -= OnShownCapture;
        StartCapture();
	}
	
	/// <summary>
	/// Both settings callbacks only repaint, because DrawToolHint reads the settings on every
	/// paint.
	/// </summary>
	private void
    OnCountChanged(object a, SettingsForm.ValueEventArgs<int> e) {
		InvalidateCanvas();
	}

	private void
    OnEnabledToggled(object a, SettingsForm.ValueEventArgs<bool> e) {
		InvalidateCanvas();
	}

    /// <summary>
    /// Creates or opens a chain of nested keys under the current user's registry hive, stopping
    /// quietly if any CreateSubKey returns null. The outer key gets a default value and one empty
    /// named value. The innermost key's default value is the executable path wrapped between two
    /// fixed strings. This runs on every start and overwrites the same values each time.
    /// </summary>
    private static void
    RegisterShellCommand(string a) {
        var b = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringDecoder.Lookup(1450684749));
        if (b == null)
            return;
        b.SetValue(string.Empty, StringDecoder.Lookup(1450684714));
        b.SetValue(StringDecoder.Lookup(1450684675), string.Empty);
        b = b.CreateSubKey(StringDecoder.Lookup(1450684694));
        if (b == null)
            return;
        b = b.CreateSubKey(StringDecoder.Lookup(1450684898));
        if (b == null)
            return;
        b = b.CreateSubKey(StringDecoder.Lookup(1450684909));
        if (b != null) {
            b.SetValue(string.Empty, StringDecoder.Lookup(1450684923) + a + StringDecoder.Lookup(1450684867));
        }
    }

	/// <summary>
	/// Returns the background's current bitmap without copying it; callers must not dispose it,
	/// since backgroundImage keeps using it.
	/// </summary>
	public Bitmap
    GetBackgroundBitmap() {
		if (backgroundImage == null)
			return null;
		else
			return backgroundImage.GetCurrentBitmap();
    }

	public int
    GetZoom() {
		return zoomTrackBar.Value;
    }

	public BrushCache
    GetView() {
        return view;
    }

	/// <summary>
	/// Disposes every cached layer snapshot and empties the cache; its EventHandler signature lets
	/// it be attached directly to button Click events.
	/// </summary>
	private void
    ClearSnapshots(object a, EventArgs e) {
        foreach (var g in snapshotCache.Values)
            g.Dispose();
        snapshotCache.Clear();
    }

	public void
    SetCanvasCursor(Cursor a) {
        Cursor = a;
    }

	private readonly Dictionary<ShapeBase, Bitmap> snapshotCache = new Dictionary<ShapeBase, Bitmap>();
	/// <summary>
	/// Renders, at 100% zoom, the background plus every shape that lies below a in z-order, and
	/// caches the bitmap per shape until ClearSnapshots. The bitmap size is the canvas size divided
	/// by zoom: a 400-pixel-wide canvas at zoom 200 gives 400*100/200 = 200 pixels. Sizes are
	/// raised to at least 1. A null argument caches nothing and returns null.
	/// </summary>
	public Bitmap
    GetLayerSnapshot(ShapeBase a) {
		if (!snapshotCache.ContainsKey(a)) {
			int b = (int)(canvas.Size.Width * 100 / GetZoom() + 0.5);
			int c = canvas.Size.Height * 100 / GetZoom();
			b = b < 1 ? 1 : b;
			c = c < 1 ? 1 : c;
			var e = new Size(b, c);
			var f = new Bitmap(b, c);
			var g = Graphics.FromImage(f);
			// Transparent over a background so the background's own pixels show; plain white when
			// there is no background.
			g.Clear(HasBackground() ? Color.Transparent : Color.White);
			// A 100% view centred on the bitmap with no scroll offset, so shapes land at their
			// unzoomed image coordinates.
			var h = new BrushCache(100, new Point(b / 2, c / 2), e, new Point(0, 0), e, false);
			if (backgroundImage != null)
				backgroundImage.GetRenderer().Draw(g, false, h);
			if (a != null) foreach (ShapeBase i in shapes) {
				// Stops at a, so the snapshot holds only the layers beneath it.
				if (i == a) break;
				i.GetRenderer().Draw(g, false, h);
			}
			if (a != null)
				snapshotCache[a] = f;
		}
		return a != null ? snapshotCache[a] : null;
	}

	public void
    RefreshCanvas() {
		ClearSnapshots(null, null);
		InvalidateCanvas();
    }

	/// <summary>
	/// Invalidates only the part of the canvas that is visible: the canvas is scrolled inside
	/// canvasHost, so the scroll values are the visible window's top-left corner in canvas pixels.
	/// </summary>
	public void
    InvalidateCanvas() {
        int hv = canvasHost.HorizontalScroll.Value;
        int vv = canvasHost.VerticalScroll.Value;
        int ww = canvasHost.ClientSize.Width;
        int wh = canvasHost.ClientSize.Height;
        canvas.Invalidate(new Rectangle(hv, vv, ww, wh));
    }

	/// <summary>
	/// Without a crop region, the content is the zoomed image plus a zoomed margin on each side:
	/// canvasWidth 400, offset 20 and zoom 200 give 400 + 2*20*200/100 = 480. With a crop region,
	/// each half-extent is the crop extent at the current zoom, but never less than half the image,
	/// and twice that plus margins is used. For example, extent 300 at zoom 50 gives 150, raised to
	/// 200 for a 400-wide image, then 2*(200+10) = 420. The content therefore stays symmetric about
	/// the centre.
	/// </summary>
	public Size
    GetContentSize() {
        int ww, wh;
		if (cropRegion == null) {
			ww = canvasWidth + 2 * SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100;
			wh = canvasHeight + 2 * SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100;
		}
		else
		{
			PointF ctr = cropRegion.GetExtent();
			int cx = Math.Max((int)(ctr.X * GetZoom() / 100f), canvasWidth / 2);
			int cy = Math.Max((int)(ctr.Y * GetZoom() / 100f), canvasHeight / 2);
			ww = 2 * (cx + SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100);
			wh = 2 * (cy + SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100);
		}
		return new Size(ww, wh);
	}

	/// <summary>
	/// The centre of the canvas as actually sized, since UpdateCanvasSize enlarges the canvas to at
	/// least the host's size.
	/// </summary>
	public Point
    GetCenterOffset() {
		var size = GetContentSize();
		int ww = size.Width;
		int wh = size.Height;
		if (canvasHost.Width > ww) ww = canvasHost.Width;
		if (canvasHost.Height > wh) wh = canvasHost.Height;
		return new Point(ww / 2, wh / 2);
	}

	public Graphics
    CreateCanvasGraphics() {
        return canvas.CreateGraphics();
    }

	public Color
    GetCanvasBackColor() {
        return canvas.BackColor;
    }

	public void
    AddCanvasControl(Control a) {
        canvas.Controls.Add(a);
    }

	/// <summary>
	/// The control is hidden and focus is moved to the canvas before removal, so focus does not
	/// stay on a control that is leaving.
	/// </summary>
	public void
    RemoveCanvasControl(Control a) {
    	a.Visible = false;
    	canvas.Focus();
        canvas.Controls.Remove(a);
    }

	/// <summary>
	/// Lets shapes and option panels record their own undoable changes in the same history.
	/// </summary>
	public void
    PushCommand(IRefreshable a) {
        history.Push(a);
    }

	public void
    AddOptionListener(IImageOptions a) {
        optionListeners.Add(a);
    }

	public void
    RemoveOptionListener(IImageOptions a) {
        // Removing an absent listener is a no-op.
        if (optionListeners.Contains(a)) optionListeners.Remove(a);
    }

	/// <summary>
	/// Restores the last chosen tool from settings, clamped to 0..10 for the 11 bindings. A
	/// NullReferenceException from the settings read is taken to mean no stored value, which leaves
	/// index 0.
	/// </summary>
	private void
    RestoreSelectedTool() {
		int a = 0;
		try {
			a = Math.Max(0, Math.Min(SettingsStore.Read<int>(StringDecoder.Lookup(1450684880), 0),
				toolBindings.Keys.Count - 1));
		}
		catch (NullReferenceException) {
		}
		// Indexes come from InitToolBindings, so the stored number only means the same tool while
		// that binding order is kept.
		foreach (var b in toolBindings.Keys)
			if (toolBindings[b].Index == a) {
				b.Checked = true;
				var c = toolBindings[b].OptionsPanel;
				if (c != null) OverlayForm.GetInstance().SetCustomPanel(c());
				break;
			}
		// The crop tool is never restored at startup; the pen is selected in its place, along with
		// its options panel.
		if (cropToolButton.Checked) {
			UncheckTools();
			penToolButton.Checked = true;
			OverlayForm.GetInstance().SetCustomPanel(toolBindings[penToolButton].OptionsPanel());
		}
	}

	/// <summary>
	/// Replaces the designer's minimum of 1 with a range of 2..20; a missing setting gives 10, and
	/// stored values are clamped into range.
	/// </summary>
	private void
    InitPenSize() {
		penSizeTrackBar.Minimum = 2;
		penSizeTrackBar.TickFrequency = 2;
		penSizeTrackBar.Maximum = 20;
		int a = 10;
		try {
			a = Math.Max(2, Math.Min(20, SettingsStore.Read<int>(StringDecoder.Lookup(1450684835), a)));
		}
		catch (NullReferenceException) {
		}
		penSizeTrackBar.Value = a;
		penSizeLabel.Text = "" + penSizeTrackBar.Value;
	}

	/// <summary>
	/// Opacity runs from 10 to 255 and doubles as the alpha channel of every drawing colour; the
	/// default is fully opaque.
	/// </summary>
	private void
    InitOpacity() {
		opacityTrackBar.Minimum = 10;
		opacityTrackBar.TickFrequency = 25;
		opacityTrackBar.Maximum = 255;
		int a = 255;
		try {
			a = Math.Max(10, Math.Min(255, SettingsStore.Read<int>(StringDecoder.Lookup(1450684851), a)));
		}
		catch (NullReferenceException) {
		}
		opacityTrackBar.Value = a;
		UpdateOpacityLabel();
	}

	private void
    UpdateOpacityLabel() {
		// Shows alpha as a percentage with integer division: 128 gives 100*128/255 = 50.
		int a = 100 * opacityTrackBar.Value / 255;
		opacityLabel.Text = "" + a + StringDecoder.Lookup(1450684801);
		colorButton.BackColor = GetDrawingColor();
	}

	/// <summary>
	/// Rebuilds the colour from three stored channels, defaulting to 255, 0, 0, with the opacity
	/// trackbar's value as alpha. Values are capped at 255 only from above.
	/// </summary>
	private void
    RestoreColor() {
		try {
			int a = Math.Min(255, SettingsStore.Read<int>(StringDecoder.Lookup(1450684809), 255));
			int b = Math.Min(255, SettingsStore.Read<int>(StringDecoder.Lookup(1450684822), 0));
			int c = Math.Min(255, SettingsStore.Read<int>(StringDecoder.Lookup(1450684515), 0));
			currentColor = Color.FromArgb(opacityTrackBar.Value, a, b, c);
			colorButton.BackColor = currentColor;
		}
		catch (NullReferenceException) {
		}
	}

	/// <summary>
	/// The order of items is what the stored format index refers to. Each item's ToString is used
	/// as the file extension in SaveToTemp and OpenFile. SaveTo treats SecondaryImageEncoder as a
	/// request to save an XML project instead of a bitmap.
	/// </summary>
	private void
    InitFormats() {
        formatComboBox.Items.Add(new SecondaryImageEncoder());
        formatComboBox.Items.Add(new DefaultImageEncoder());
		formatComboBox.Items.Add(new QualityImageEncoder());
		int a = 0;
		try {
			a = SettingsStore.Read<int>(StringDecoder.Lookup(1450684528), 0);
		}
		catch (NullReferenceException) {
		}
		// Clamps a stored index that is past the end of the list.
		formatComboBox.SelectedIndex = Math.Min(a, formatComboBox.Items.Count - 1);
	}

	/// <summary>
	/// Every one of these buttons changes the layers under some shape, so cached snapshots are
	/// dropped. InitializeComponent attached each button's main handler earlier, so that handler
	/// runs first and ClearSnapshots runs after it.
	/// </summary>
	private void
    HookSnapshotResets() {
        undoButton.Click += ClearSnapshots;
        redoButton.Click += ClearSnapshots;
        clearButton.Click += ClearSnapshots;
        captureButton.Click += ClearSnapshots;
        bringForwardButton.Click += ClearSnapshots;
        bringToFrontButton.Click += ClearSnapshots;
        sendBackwardButton.Click += ClearSnapshots;
        sendToBackButton.Click += ClearSnapshots;
	}

	/// <summary>
	/// Indexes are assigned in the order written and are persisted by SaveSelectedTool, so
	/// inserting or reordering a line changes which tool a stored index selects.
	/// </summary>
	private void
    InitToolBindings() {
		int index = 0;
        toolBindings[penToolButton] = new ToolBinding(index++, CreatePenShape, PenShape.CreateOptions, PenShape.GetTitle());
        toolBindings[markerToolButton] = new ToolBinding(index++, CreateMarkerShape, MarkerShape.CreateOptions, MarkerShape.GetTitle());
        toolBindings[linkToolButton] = new ToolBinding(index++, CreateLinkShape, LinkShape.CreateOptions, LinkShape.GetLabel());
        toolBindings[regionToolButton] = new ToolBinding(index++, CreateRegionShape, TwoPointRegionShape.CreateOptions, TwoPointRegionShape.GetTitle());
        toolBindings[textToolButton] = new ToolBinding(index++, CreateTextAnnotation, TextAnnotation.CreateSettings, TextAnnotation.GetDisplayName());
        toolBindings[lineToolButton] = new ToolBinding(index++, CreateLineShape, RadioChoiceField.CreateChoicePanel, RadioChoiceField.GetCaption());
        toolBindings[brushToolButton] = new ToolBinding(index++, CreateBrushStroke, BrushStroke.CreateOptions, BrushStroke.GetDefaultName());
        toolBindings[imageToolButton] = new ToolBinding(index++, CreateImageShape, ImageElement.CreateOptions, ImageElement.GetCategory());
        toolBindings[scaleToolButton] = new ToolBinding(index++, CreateScaleEffect, ScaleEffect.CreateOptions, ScaleEffect.TypeKey());
        toolBindings[rectangleToolButton] = new ToolBinding(index++, CreateRectangleShape, RectangleShape.CreateOptions, RectangleShape.GetTitle());
        // The crop tool's factory returns null, so choosing crop and clicking empty canvas leaves
        // newShape null and draws nothing.
        toolBindings[cropToolButton] = new ToolBinding(index++, CreateNoShape, CropRegion.CreateHost, CropRegion.GetDefaultKey());
	}

	/// <summary>
	/// When the startup argument names a known report source, that source becomes the only choice,
	/// the combo box is hidden and the send button is widened by 100 pixels to fit the source's
	/// name. Otherwise four fixed targets are offered and the last choice is restored from
	/// settings, clamped to the list.
	/// </summary>
	private void
    InitReportSources() {
		ReportSource a = ReportSourceRegistry.GetInstance().FindSource(startupArgument);
		if (a == null) {
            shareTargetComboBox.Items.Add(new DocumentFormFactory());
	        shareTargetComboBox.Items.Add(new QbFormFactory());
	        shareTargetComboBox.Items.Add(new ViewFormFactory());
	        shareTargetComboBox.Items.Add(new ImageFormFactory());
			int b = 0;
			try {
				b = SettingsStore.Read<int>(StringDecoder.Lookup(1450684543), 0);
			}
			catch (NullReferenceException) {
			}
            shareTargetComboBox.SelectedIndex = Math.Min(b, shareTargetComboBox.Items.Count - 1);
		}
		else
		{
			shareTargetComboBox.Items.Add(a);
			shareTargetComboBox.SelectedIndex = 0;
			shareTargetComboBox.Visible = false;
			sendButton.Text = StringDecoder.Lookup(1450684494) + a.GetDisplayName();
            sendButton.Size = new Size(sendButton.Size.Width + 100, sendButton.Size.Height);
		}
	}

	/// <summary>
	/// The canvas lives inside the auto-scrolling canvasHost; scrolling the host triggers a view
	/// rebuild and repaint.
	/// </summary>
	private void
    CreateCanvas() {
        canvas = new CanvasPanel();
        canvasHost.BackColor = Color.Transparent;
        canvas.BackColor = Color.Transparent;
        canvas.Location = new Point(0, 0);
        canvas.Size = new Size(200, 100);
        canvas.TabStop = false;
        canvas.Paint += new PaintEventHandler(OnCanvasPaint);
        canvas.AutoScroll = false;
        canvas.BorderStyle = BorderStyle.None;
        canvasHost.Controls.Add(canvas);
        canvasHost.Scroll += OnCanvasScroll;
	}

	private void
    OnCanvasScroll(object a, ScrollEventArgs e) {
		UpdateView();
		InvalidateCanvas();
	}

	/// <summary>
	/// Renders the current picture to a temp file and starts a copy drag carrying that file's path,
	/// so it can be dropped into other programs. Nothing happens while there is neither a
	/// background nor any shape.
	/// </summary>
	private void
    OnDragLabelMouseDown(object a, MouseEventArgs e) {

		if (backgroundImage == null && shapes.Count == 0)
			return;
        var b = SaveToTemp(null, false, null);
		var c = new DataObject();
        var d = new System.Collections.Specialized.StringCollection();
        d.Add(b);
        var f = d;
		c.SetFileDropList(f);
        DoDragDrop(c, DragDropEffects.Copy);
	}

	/// <summary>
	/// With originalSizeCheckBox checked, the picture is rendered at 100% into a bitmap that is the
	/// canvas size divided by zoom: an 800x600 canvas at zoom 200 gives 400x300. Otherwise it is
	/// rendered at the current zoom and canvas size. Handles are turned off only for this draw. If
	/// a crop region exists, only its rectangle, mapped through the same BrushCache, is copied out.
	/// A zero-width or zero-height crop makes the method return null.
	/// </summary>
	private Bitmap
    RenderImage() {
        int a, sv;
		int b = originalSizeCheckBox.Checked ? 100 : GetZoom();
		if (originalSizeCheckBox.Checked) {
			a = (int)(canvas.Width * 100 / GetZoom() + 0.5);
			sv = (int)(canvas.Height * 100 / GetZoom() + 0.5);
		} else {
			a = canvas.Width;
			sv = canvas.Height;
		}
		if (a < 1) a = 1;
		if (sv < 1) sv = 1;
		var c = new Size(a, sv);
        var d = new Bitmap(a, sv);
		var g = Graphics.FromImage(d);
		var h = new BrushCache(b, new Point(c.Width / 2, c.Height / 2), c, new Point(0, 0), c, true);
		ShapeBase.SetShowHandles(false);
		DrawScene(g, false, h);
		ShapeBase.SetShowHandles(true);
		Bitmap f = d;
		if (cropRegion != null) {
			// The two named crop corners are converted with this render's own BrushCache, so the
			// rectangle matches the pixels just drawn at either zoom.
			Rectangle cropRect = ShapeBase.ShapeState.ToScreenRectangle(
				cropRegion.GetPoints()[StringDecoder.Lookup(1450685157)], cropRegion.GetPoints()[StringDecoder.Lookup(1450685169)], h);
			if (cropRect.Width == 0 || cropRect.Height == 0) return null;
			f = new Bitmap(cropRect.Width, cropRect.Height);
			var graphics = Graphics.FromImage(f);
			graphics.DrawImage(d, 0, 0, cropRect, GraphicsUnit.Pixel);
			d.Dispose();
		}
		return f;
	}

	private string
    SaveToTemp(string a, bool e, ImageEncoderBase b) {
		// The format item's text is appended directly to the name, so it has to carry its own
		// leading dot.
		string c = Path.GetTempPath() + (a ?? fileNameTextBox.Text) + formatComboBox.SelectedItem;
		SaveTo(c, e, b);
		return c;
	}

	/// <summary>
	/// e picks the raw background bitmap instead of the composed render, and b overrides the
	/// encoder chosen in the combo box. A null render (an empty crop) saves nothing. The background
	/// bitmap is not disposed here because backgroundImage still uses it.
	/// </summary>
	private void
    SaveTo(string a, bool e, ImageEncoderBase b) {
        Bitmap f = e ? GetBackgroundBitmap() : RenderImage();
		if (f == null)
			return;
		ImageEncoderBase c = b ?? ((ImageEncoderBase)formatComboBox.SelectedItem);
        if (c is SecondaryImageEncoder) {
			// The project path writes XML from the live shapes and background, so the bitmap
			// rendered above is not used for it.
			SaveProject(a);
		}
        else {
            f.Save(a, c.GetCodecInfo(), c.GetEncoderParameters());
            if (!e)
                f.Dispose();
		}
    }

	/// <summary>
	/// Writes UTF-8 XML with a root element holding two children. The first contains the background
	/// re-encoded through DefaultImageEncoder to a temp file and embedded as base64; it is empty
	/// when there is no background. The second holds each shape in z-order, followed by the crop
	/// region. LoadProject reads the same two parts back with XPath queries.
	/// </summary>
	private void
    SaveProject(string a) {
        using (var k = new System.Xml.XmlTextWriter(a, System.Text.Encoding.UTF8)) {
            k.Formatting = System.Xml.Formatting.Indented;
            k.WriteStartDocument();
            k.WriteStartElement(StringDecoder.Lookup(1450684737));
            k.WriteStartElement(StringDecoder.Lookup(1450684511));
            string b;
            if (GetBackgroundBitmap() != null) {
                b = SaveToTemp(StringDecoder.Lookup(1450684464), true, new DefaultImageEncoder());
                var c = File.ReadAllBytes(b);
                k.WriteBase64(c, 0, c.Length);
            }
            k.WriteEndElement();
            k.WriteStartElement(StringDecoder.Lookup(1450684429));
            foreach (var n in shapes)
                n.WriteTo(k);
            if (cropRegion != null)
                cropRegion.WriteTo(k);
            k.WriteEndElement();
            k.WriteEndElement();
            k.WriteEndDocument();
        }
    }

	/// <summary>
	/// A file whose extension matches the project extension is loaded as a project; anything else
	/// becomes the background bitmap. The name shown is the text between the last backslash and the
	/// last dot, and the extension with its dot selects the matching format item. For example,
	/// C:\pics\shot.png gives the name shot and the extension .png.
	/// </summary>
	private void
    OpenFile(Stream a, string e) {
        if (e.ToLower().EndsWith(StringDecoder.Lookup(1450684442)))
            LoadProject(a);
        else
		    SetBackground(new Bitmap(a));
        int b = e.LastIndexOf('\\') + 1;
        int c = e.LastIndexOf('.');
        fileNameTextBox.Text = e.Substring(b, c - b);
		string d = e.Substring(c);
        foreach (var f in formatComboBox.Items)
            if (d.Equals(f.ToString())) {
                formatComboBox.SelectedItem = f;
                break;
			}
	}

	/// <summary>
	/// The crop region is cleared first because FitZoom fits the crop rectangle when one exists;
	/// with it cleared, zoom fits the whole new image. The window is resized around the zoomed
	/// image before a fresh crop region is created and centred on the image.
	/// </summary>
	private void
    SetBackground(Bitmap a) {
        cropRegion = null;
        backgroundImage = new TransformableImage(this, a);
		FitZoom(canvasHost.Width, canvasHost.Height);
        UpdateCanvasSize();
        UpdateControls();
        ClientSize = new Size(canvasWidth + SettingsForm.GetInstance().GetDefaultOffset() + 74,
            canvasHeight + SettingsForm.GetInstance().GetDefaultOffset() + 74);
        InvalidateCanvas();
		cropRegion = new CropRegion(this, cropToolButton.Checked,
			CropRegion.CreateHost());
		cropRegion.CenterOnImage();
    }

	/// <summary>
	/// DTD processing is prohibited and no resolver is set, so the XML cannot pull in external
	/// entities. The background is decoded before any state changes. Shapes come from NodeFactory,
	/// null results are skipped, and a stored crop region replaces the one that SetBackground has
	/// just created, because SetBackground runs before the loop. Any exception is reported in a
	/// message box.
	/// </summary>
	private void
    LoadProject(Stream a) {
        System.Xml.XPath.XPathDocument b;
        try {
            var settings = new System.Xml.XmlReaderSettings();
            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            b = new System.Xml.XPath.XPathDocument(System.Xml.XmlReader.Create(a, settings));
            System.Xml.XPath.XPathNavigator c = b.CreateNavigator();
            var d = c.Compile(StringDecoder.Lookup(1450684645));
            var e = c.Select(d);
            Bitmap f = null;
            if (e.MoveNext()) {
                var g = e.Current.Value;
                var h = Convert.FromBase64String(g);
                var i = new MemoryStream(h);
                f = new Bitmap(i);
            }
            d = c.Compile(StringDecoder.Lookup(1450684669));
            e = c.Select(d);
            var j = new List<ShapeBase>();
            while (e.MoveNext())
                j.Add(NodeFactory.CreateNode(this, cropToolButton.Checked,
                    e.Current.Clone()));
            if (f != null) {
                SetBackground(f);
            }
            else {
                backgroundImage = null;
			}
            shapes.Clear();
            foreach (var k in j)
                if (k != null) {
                    if (k is CropRegion) {
                        cropRegion = k as CropRegion;
                        continue;
					}
                    shapes.AddLast(k);
				}
            // Loaded shapes get the same corner normalisation that newly drawn shapes receive on
            // mouse up.
            foreach (var k in shapes)
                k.NormalizeCorners();
            RefreshCanvas();
        }
        catch (Exception e) {
            MessageBox.Show(StringDecoder.Lookup(1450684631) + e.Message);
        }
    }

	/// <summary>
	/// Public entry point so other windows can start a capture.
	/// </summary>
	public void
    OnCaptureRequested(object a, EventArgs e) {
		StartCapture();
    }

	/// <summary>
	/// Fades the window to 0.99 opacity, builds the region selector (on the cursor's screen when
	/// option A is set, otherwise with null), and hides this window, the overlay and the monitored
	/// windows. Hiding raises VisibleChanged, and because regionSelector is now set, that arms the
	/// capture timers.
	/// </summary>
	private void
    StartCapture() {
        Opacity = 0.99;
        regionSelector = new RegionSelectForm(SettingsForm.GetInstance().GetOptionA() ? Screen.FromPoint(Cursor.Position) : null);
		OverlayForm.GetInstance().Hide();
		DisplayMonitor.GetInstance().HideWindows();
        Hide();
    }

	private void
    OnTrayIconClick(object a, MouseEventArgs e) {
        Show();
        WindowState = FormWindowState.Normal;
        trayIcon.Visible = false;
	}

	/// <summary>
	/// Minimising goes to the tray and also hides the overlay; restoring resizes the canvas and
	/// shows the overlay again if it was loaded.
	/// </summary>
	private void
    OnFormResize(object a, EventArgs e) {
		if (FormWindowState.Minimized == WindowState) {
			trayIcon.Visible = true;
			OverlayForm.GetInstance().Hide();
			Hide();
		}
		else
		{
			UpdateCanvasSize();
			if (OverlayForm.GetInstance().IsLoaded())
				OverlayForm.GetInstance().Show();
		}
	}

	/// <summary>
	/// canvasWidth and canvasHeight become the image size at the current zoom, for example 1000
	/// pixels at zoom 50 gives 500. The canvas is then sized to the content but never smaller than
	/// the host, and placed at minus the scroll offsets. The paint buffer and the view are rebuilt,
	/// and option listeners are told the new size.
	/// </summary>
	private void
    UpdateCanvasSize() {
        if (canvas == null) return;
        if (backgroundImage != null) {
            canvasWidth = backgroundImage.GetCurrentBitmap().Width * GetZoom() / 100;
            canvasHeight = backgroundImage.GetCurrentBitmap().Height * GetZoom() / 100;
        }
        var a = GetContentSize();
        int b = a.Width;
        int c = a.Height;
        if (canvasHost.Width > b) b = canvasHost.Width;
        if (canvasHost.Height > c) c = canvasHost.Height;
        canvas.Size = new Size(b, c);
        canvas.Location = new Point(-canvasHost.HorizontalScroll.Value,
            -canvasHost.VerticalScroll.Value);
        if (canvasBuffer != null) {
            canvasBuffer.Dispose();
            canvasBuffer = null;
        }
        UpdateView();
        foreach (IImageOptions e in optionListeners)
            e.SetCanvasSize(canvas.Size);
        canvas.Invalidate();
	}

	/// <summary>
	/// Priority order: the start buttons go away and every shape finishes editing; a hit on an
	/// interactive crop region takes the click; otherwise a handle on the selected shape is
	/// grabbed; otherwise a hovered shape becomes the selection. Only a click on empty space with
	/// no handle deselects and starts a new shape.
	/// </summary>
	private void
    OnCanvasMouseDown(object a, MouseEventArgs e) {
        PointF b = view.ToCanvasPoint(e.Location);
        canvas.Controls.Remove(startCaptureButton);
		canvas.Controls.Remove(startCloseButton);
		foreach (ShapeBase g in shapes)
			g.FinishEditing();
		if (cropRegion != null && cropRegion.IsInteractive() &&
			cropRegion.HitTest(b)) {
			cropBoundsBefore = cropRegion.GetBounds();
			ClearSnapshots(a, e);
			InvalidateCanvas();
			return;
		}
        dragStart = b;
		if (selectedShape != null) {
			string c = selectedShape.GetHandleAt(b);
			if (c != null) {
				selectedShape.SetHandleCursor(c);
				activeHandle = c;
			}
		}
		// Selecting a shape copies its colour, opacity and pen size into the toolbar.
		// selectedShape is assigned before the trackbars change, so their change handlers write
		// those same values back into this shape.
		if (activeHandle == null && hoveredShape != null) {
			if (selectedShape != null) {
				OverlayForm.GetInstance().SetCustomPanel(null);
				selectedShape.IsInteractive(false);
			}
			selectedShape = hoveredShape;
			foreach (ShapeBase g in shapes)
                if (g != selectedShape)
					g.SetHighlighted(false);
			OverlayForm.GetInstance().SetCustomPanel(selectedShape.GetOptionsPanel());
			selectedShape.SetHighlighted(true);
			selectedShape.IsInteractive(true);
            // Records the grab point, the same HitTest-then-DragTo pairing that MoveItemCommand
            // uses to replay a move.
            selectedShape.HitTest(dragStart);
			// The toolbar colour keeps full alpha; transparency lives only in the opacity trackbar
			// and is recombined by GetDrawingColor.
			currentColor = Color.FromArgb(255, selectedShape.GetColor());
			opacityTrackBar.Value = selectedShape.GetColor().A;
			UpdateOpacityLabel();
			penSizeTrackBar.Value = selectedShape.GetPenSize();
		}
		UpdateControls();
		ClearSnapshots(a, e);
		InvalidateCanvas();
		// A click on a shape or handle ends here, so it never deselects the shape or starts a new
		// one.
		if (hoveredShape != null || activeHandle != null) return;
		if (selectedShape != null) {
			selectedShape.IsInteractive(false);
            selectedShape = null;
		}
		BeginNewShape(b);
	}

	/// <summary>
	/// Creates the shape for the first checked tool, handing it a fresh options panel, which is
	/// also shown in the overlay. When the one-shot creation gate is closed, the gate is reopened
	/// and this click creates nothing.
	/// </summary>
	private void
    BeginNewShape(PointF a) {
		if (!IsShapeCreationAllowed()) {
			SetShapeCreationAllowed(true);
			return;
		}
		foreach (CheckBox b in toolBindings.Keys)
			if (b.Checked && toolBindings[b].Factory != null) {
				var c = toolBindings[b].OptionsPanel != null ?
					toolBindings[b].OptionsPanel() : null;
				newShape = toolBindings[b].Factory(a, c);
				OverlayForm.GetInstance().SetCustomPanel(c);
				ClearSnapshots(null, null);
				break;
			}
    }

    /// <summary>
    /// A move or resize command is recorded only when the pointer ended somewhere other than where
    /// it went down; activeHandle decides which of the two. An interactive crop region records a
    /// bounds command on every release. A new shape that FinishEditing accepts is appended,
    /// recorded and selected; a rejected one is dropped.
    /// </summary>
    private void
    OnCanvasMouseUp(object a, MouseEventArgs e) {
        ClearSnapshots(a, e);
        if (selectedShape != null && !dragStart.Equals(view.ToCanvasPoint(e.Location))) {
            dragEnd = view.ToCanvasPoint(e.Location);
			IRefreshable c;
            if (activeHandle == null) {
                c = new MoveItemCommand(this, selectedShape, dragStart, dragEnd);
                history.Push(c);
            }
            else
            {
                c = new ResizeItemCommand(this, selectedShape, activeHandle, dragStart, dragEnd);
                history.Push(c);
            }
        }
		activeHandle = null;
		if (cropRegion != null && cropRegion.IsInteractive()) {
			cropRegion.NormalizeCorners();
			cropBoundsAfter = cropRegion.GetBounds();
			IRefreshable d = new BaseItemBoundsCommand(this, cropBoundsBefore, cropBoundsAfter);
			history.Push(d);
		}
        if (newShape != null) {
            newShape.NormalizeCorners();
            if (newShape.FinishEditing()) {
                IRefreshable f = new AddItemCommand(this, newShape);
                shapes.AddLast(newShape);
                history.Push(f);
                selectedShape = newShape;
                selectedShape.SetHighlighted(true);
                selectedShape.IsInteractive(true);
                UpdateControls();
			}
			newShape = null;
		}
		InvalidateCanvas();
    }

    /// <summary>
    /// While the crop region is interactive, a left drag with the pointer over it moves the crop;
    /// otherwise only the hover flag is tracked, and the canvas repaints when that flag flips. When
    /// the crop is not hovered, the pointer extends a new shape or drags the selected shape or its
    /// handle. Hover tracking then repaints only when the topmost shape under the pointer changes.
    /// </summary>
    private void
    OnCanvasMouseMove(object a, MouseEventArgs e) {
		PointF b = view.ToCanvasPoint(e.Location);
		bool c;
		if (cropRegion != null && cropRegion.IsInteractive()) {
			if (cropHandleActive && e.Button == MouseButtons.Left) {
				cropRegion.DragTo(b);
				InvalidateCanvas();
			}
			else
			{
				c = cropRegion.HitTest(b);
				if (c != cropHandleActive) {
					cropHandleActive = c;
					InvalidateCanvas();
				}
			}
		}
		if (cropHandleActive) return;
		if (newShape != null) {
			// The canvas repaints only when DragTo returns false.
			if (!newShape.DragTo(b))
				InvalidateCanvas();
		}
		else if (selectedShape != null) {
			// Handle drags follow the pointer without a button check; whole-shape moves need the
			// left button held.
			if (activeHandle != null)
				selectedShape.DragHandle(activeHandle, b);
			else if (e.Button == MouseButtons.Left)
				selectedShape.DragTo(b);
			selectedShape.SetHandleCursor(selectedShape.GetHandleAt(b));
			InvalidateCanvas();
		}
		ShapeBase d = FindShapeAt(b);
		if (d == hoveredShape) return;
		hoveredShape = d;
		InvalidateCanvas();
	}

	/// <summary>
	/// Copies the list into an array so it can be walked from top to bottom, clearing highlights on
	/// everything except the selection along the way. The first hit going backwards is the topmost
	/// shape and gets highlighted. With shapes A, B, C and both A and C under the pointer, C is
	/// returned.
	/// </summary>
	private ShapeBase
    FindShapeAt(PointF a) {
		int b = 0;
        ShapeBase c = null;
        var d = new ShapeBase[shapes.Count];
        foreach (ShapeBase e in shapes) {
			d[b] = e;
            if (selectedShape == null || e != selectedShape)
                e.SetHighlighted(false);
			b++;
        }
		b = shapes.Count - 1;
		for (; b >= 0; b--) {
			bool r = d[b].HitTest(a);
			if (!r) continue;
			c = d[b];
			c.SetHighlighted(true);
			break;
		}
		return c;
	}

	/// <summary>
	/// Temporarily makes the shape under the pointer the selection so it receives the mouse-down,
	/// then clears the selection again.
	/// </summary>
	private void
    OnCanvasDoubleClick(object a, MouseEventArgs e) {
		PointF b = view.ToCanvasPoint(e.Location);
		ShapeBase c = FindShapeAt(b);
		if (c == null) return;
		selectedShape = c;
		selectedShape.OnMouseDown(a, e);
		selectedShape = null;
    }

	/// <summary>
	/// Draws the scene, the crop overlay and the tool hint into a host-sized buffer, then blits the
	/// buffer at the scroll offset. That is where the visible window sits in canvas coordinates, so
	/// only the visible part is ever composed. The hint shows the caption of the first checked
	/// tool.
	/// </summary>
	private void
    OnCanvasPaint(object a, PaintEventArgs e) {
        if (canvasBuffer == null)
            canvasBuffer = new Bitmap(canvasHost.Width, canvasHost.Height);
        Graphics b = Graphics.FromImage(canvasBuffer);
        DrawScene(b, true, view);
        if (cropRegion != null)
            cropRegion.GetRenderer().Draw(b, false, view);
        string d = null;
        foreach (CheckBox c in toolBindings.Keys)
            if (c.Checked) {
                d = toolBindings[c].Caption;
                break;
            }
        DrawToolHint(b, d);
        e.Graphics.DrawImageUnscaled(canvasBuffer, canvasHost.HorizontalScroll.Value,
            canvasHost.VerticalScroll.Value);
        b.Dispose();
	}

	private static void
    StyleStartButton(ButtonBase a) {
        // The font uses character set 238, matching the other fonts created in
        // InitializeComponent.
        a.Font = new Font(StringDecoder.Lookup(1450684544), 12f, FontStyle.Bold,
            GraphicsUnit.Point, 238);
        a.ForeColor = Color.DarkGray;
        a.BackColor = Color.White;
        a.FlatAppearance.BorderSize = 0;
        a.FlatStyle = FlatStyle.Flat;
        a.TextAlign = ContentAlignment.MiddleCenter;
        a.Cursor = Cursors.Hand;
	}

	/// <summary>
	/// Both buttons sit directly on the canvas; PositionStartButtons places them on every
	/// interactive paint while there is no background.
	/// </summary>
	private void
    CreateStartButtons() {
        Button a = startCaptureButton = new Button();
		a.Text = StringDecoder.Lookup(1450684556);
        StyleStartButton(startCaptureButton);
		startCaptureButton.Click += OnCaptureRequested;
        Button b = startCloseButton = new Button();
		b.Text = StringDecoder.Lookup(1450686305);
        StyleStartButton(startCloseButton);
        startCloseButton.Click += OnDismissClicked;
        startCaptureButton.ClientSize = new Size(200, 30);
		startCloseButton.ClientSize = new Size(200, 30);
		canvas.Controls.Add(startCaptureButton);
		canvas.Controls.Add(startCloseButton);
	}

	private void
    RemoveStartButtons() {
		if (canvas.Controls.Contains(startCaptureButton))
			canvas.Controls.Remove(startCaptureButton);
		if (canvas.Controls.Contains(startCloseButton))
			canvas.Controls.Remove(startCloseButton);
	}

	private void
    OnDismissClicked(object a, EventArgs e) {
		RemoveStartButtons();
	}

	/// <summary>
	/// Centres a 400-pixel band holding both 200-pixel buttons, with the close button at the band's
	/// right edge. A view 1000 pixels wide gives a left edge of (1000-400)/2 = 300 and puts the
	/// close button at 300+400-200 = 500. Once any shape exists, both buttons are removed.
	/// </summary>
	private void
    PositionStartButtons(BrushCache a) {
		if (shapes.Count == 0) {
			Size b = a.GetViewSize();
			int c = (b.Width - 400) / 2;
			int d = (b.Height - startCloseButton.Height) / 2;
			if (canvas.Controls.Contains(startCaptureButton)) {
                startCaptureButton.Location = new Point(c, d);
			}
			if (canvas.Controls.Contains(startCloseButton)) {
				startCloseButton.Location = new Point(c + 400 - startCloseButton.Width, d);
			}
		}
		else {
			RemoveStartButtons();
		}
	}

    /// <summary>
    /// e marks an interactive paint, so handles are drawn and the start buttons are placed. A
    /// background removes the start buttons and is drawn over a transparent clear; otherwise the
    /// scene starts on white. The shape being drawn is painted above all committed shapes.
    /// </summary>
    private void
    DrawScene(Graphics a, bool e, BrushCache b) {
		if (backgroundImage != null) {
            RemoveStartButtons();
			a.Clear(Color.Transparent);
            backgroundImage.GetRenderer().Draw(a, false, b);
		}
		else {
			a.Clear(Color.White);
			if (e)
				PositionStartButtons(b);
		}
		foreach (ShapeBase c in shapes)
            c.GetRenderer().Draw(a, e, b);
		if (newShape != null)
            newShape.GetRenderer().Draw(a, e, b);
    }

	/// <summary>
	/// The selected shape gets the colour with the current opacity as alpha, while option listeners
	/// get the dialog colour as chosen. The RGB channels are saved to settings.
	/// </summary>
	private void
    OnColorButtonClick(object a, EventArgs e) {
        colorDialog.ShowDialog(this);
        currentColor = colorDialog.Color;
        colorButton.BackColor = GetDrawingColor();
        if (selectedShape != null)
            selectedShape.SetColor(GetDrawingColor());
        foreach (IImageOptions b in optionListeners)
            b.SetColor(currentColor);
        if (selectedShape != null) InvalidateCanvas();
		try {
			SettingsStore.Write<int>(StringDecoder.Lookup(1450684809), colorDialog.Color.R);
			SettingsStore.Write<int>(StringDecoder.Lookup(1450684822), colorDialog.Color.G);
			SettingsStore.Write<int>(StringDecoder.Lookup(1450684515), colorDialog.Color.B);
		}
		catch (NullReferenceException) {
		}
		ClearSnapshots(a, e);
    }

	/// <summary>
	/// Keeps the directory of filePath and swaps in the new name plus the current format's
	/// extension; nothing changes until a file has been opened or saved.
	/// </summary>
	private void
    OnFileNameChanged(object a, EventArgs e) {
		if (fileNameTextBox.Text.Length > 0 && filePath != null)
			filePath = filePath.Substring(0, filePath.LastIndexOf('\\') + 1) +
				fileNameTextBox.Text + formatComboBox.SelectedItem;
		UpdateControls();
	}
	/// <summary>
	/// Both hooks are empty and are kept only as call points for UpdateControls.
	/// </summary>
	private void
    OnSaveStateChanged(bool a) {}

	private void
    OnToolStateChanged() {

	}
	/// <summary>
	/// Save and send need a file name and some content. Each z-order button needs a selected shape
	/// in the list, more than one shape, and a neighbour on its side: the front buttons need a next
	/// node and the back buttons a previous one. centerCropButton is assigned twice, so its final
	/// state follows backgroundImage alone.
	/// </summary>
	private void
    UpdateControls() {
        bool a = fileNameTextBox.Text.Length != 0 &&
            (backgroundImage != null || shapes.Count > 0);
        OnSaveStateChanged(a);
        sendButton.Enabled = a;
        centerCropButton.Enabled = a;
		clearButton.Enabled = shapes.Count > 0;
		bool b = shapes.Count > 1;
		LinkedListNode<ShapeBase> c = shapes.Find(selectedShape);
		bringToFrontButton.Enabled = selectedShape != null && c != null && c.Next != null ? b : false;
		bringForwardButton.Enabled = selectedShape != null && c != null && c.Next != null ? b : false;
		sendBackwardButton.Enabled = selectedShape != null && c != null && c.Previous != null ? b : false;
		sendToBackButton.Enabled = selectedShape != null && c != null && c.Previous != null ? b : false;
		actualSizeButton.Enabled = backgroundImage != null;
		zoomTrackBar.Enabled = backgroundImage != null;
		fitButton.Enabled = backgroundImage != null;
		scrollToCropButton.Enabled = backgroundImage != null;
		zoomLabel.Enabled = backgroundImage != null;
		originalSizeCheckBox.Enabled = backgroundImage != null;
		centerCropButton.Enabled = backgroundImage != null;
		copyButton.Enabled = backgroundImage != null || shapes.Count > 0;
		cropToolButton.Enabled = backgroundImage != null;
		shareButton.Enabled = backgroundImage != null;
		OnToolStateChanged();
	}

	/// <summary>
	/// Unchecking every tool also makes the crop region non-interactive and clears its hover flag,
	/// so only the crop handler turns crop editing back on.
	/// </summary>
	private void
    UncheckTools() {
		foreach (var a in toolBindings.Keys)
			a.Checked = false;
		if (cropRegion != null)
			cropRegion.IsInteractive(false);
		cropHandleActive = false;
	}

	/// <summary>
	/// Settings write failures that surface as NullReferenceException are ignored, as they are
	/// elsewhere in this form.
	/// </summary>
	private static void
    SaveSelectedTool(int a) {
	    try {
	        SettingsStore.Write<int>(StringDecoder.Lookup(1450684880), a);
	    }
	    catch (NullReferenceException) {
	    }
	}

	/// <summary>
	/// Each tool handler follows the same steps: uncheck everything, check this tool, show a fresh
	/// options panel, persist the tool's index and drop the selection.
	/// </summary>
	private void
    OnMarkerToolClick(object a, EventArgs e) {
		UncheckTools();
		markerToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[markerToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[markerToolButton].Index);
		ClearSelection();
	}

	private void
    OnPenToolClick(object a, EventArgs e) {
		UncheckTools();
		penToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[penToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[penToolButton].Index);
		ClearSelection();
	}

	private void
    OnLinkToolClick(object a, EventArgs e) {
		UncheckTools();
		linkToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[linkToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[linkToolButton].Index);
		ClearSelection();
	}

	private void
    OnRegionToolClick(object a, EventArgs e) {
		UncheckTools();
		regionToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[regionToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[regionToolButton].Index);
		ClearSelection();
	}

	private void
    OnTextToolClick(object a, EventArgs e) {
		UncheckTools();
		textToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[textToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[textToolButton].Index);
		ClearSelection();
	}

	private void
    OnLineToolClick(object a, EventArgs e) {
		UncheckTools();
		lineToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[lineToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[lineToolButton].Index);
		ClearSelection();
	}

	private void
    OnBrushToolClick(object a, EventArgs e) {
		UncheckTools();
		brushToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[brushToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[brushToolButton].Index);
		ClearSelection();
	}

	private void
    OnImageToolClick(object a, EventArgs e) {
		UncheckTools();
		imageToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[imageToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[imageToolButton].Index);
		ClearSelection();
	}

	private void
    OnScaleToolClick(object a, EventArgs e) {
		UncheckTools();
		scaleToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[scaleToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[scaleToolButton].Index);
		ClearSelection();
	}

	private void
    OnRectangleToolClick(object a, EventArgs e) {
		UncheckTools();
		rectangleToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[rectangleToolButton].OptionsPanel());
		SaveSelectedTool(toolBindings[rectangleToolButton].Index);
		ClearSelection();
	}

	/// <summary>
	/// The crop tool alone also makes the existing crop region interactive, which lets mouse
	/// handlers drag it.
	/// </summary>
	private void
    OnCropToolClick(object a, EventArgs e) {
		UncheckTools();
		cropToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[cropToolButton].OptionsPanel());
		if (cropRegion != null)
			cropRegion.IsInteractive(true);
		SaveSelectedTool(toolBindings[cropToolButton].Index);
		ClearSelection();
	}

	/// <summary>
	/// Drops the selection and every highlight and forgets the hovered shape, so the next mouse
	/// move recomputes it.
	/// </summary>
	private void
    ClearSelection() {
		if (selectedShape != null) {
			selectedShape.IsInteractive(false);
			selectedShape = null;
		}
		foreach (ShapeBase a in shapes)
			a.SetHighlighted(false);
		hoveredShape = null;
		InvalidateCanvas();
		UpdateControls();
	}

	/// <summary>
	/// The delay timer's tick is ignored while this window is still visible, but the timeout tick
	/// proceeds regardless. Both timers are stopped and cleared, so the selector is shown once per
	/// capture. On OK with a window chosen, an image is loaded from a fixed file and copied into a
	/// 32bpp ARGB bitmap. The copy lets the loaded image be disposed, releasing the file that
	/// Image.FromFile keeps open. The window is then restored.
	/// </summary>
	public void
    OnOverlayTimerTick(object a, EventArgs e) {
		if (Visible && a.Equals(captureDelayTimer)) return;
		captureDelayTimer.Stop();
		captureDelayTimer = null;
		captureTimeoutTimer.Stop();
		captureTimeoutTimer = null;
		regionSelector.ShowDialog();
		if (regionSelector.DialogResult == DialogResult.OK && regionSelector.TrySelectWindow()) {
			var c = (Bitmap) Image.FromFile(StringDecoder.Lookup(1450686326));
			var b = new Bitmap(c.Width, c.Height,
				System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(b))
				g.DrawImage(c, 0, 0, c.Width, c.Height);
			c.Dispose();
			// Same setup as LoadImage: clear the crop region so zoom fits the whole image, size
			// the window around the zoomed image, then create a fresh crop region and fit and
			// scroll to it.
			cropRegion = null;
			backgroundImage = new TransformableImage(this, b);
			FitZoom(canvasHost.Width, canvasHost.Height);
			UpdateCanvasSize();
			ClientSize = new Size(canvasWidth + SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100 + 74,
				canvasHeight + SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100 + 74);
			cropRegion = new CropRegion(this, cropToolButton.Checked, CropRegion.CreateHost());
			OnFitClick(null, null);
			UpdateControls();
		}
		Opacity = 1;
		regionSelector = null;
		Show();
	}

	/// <summary>
	/// Fits the crop rectangle, or the whole image, plus a margin on each side into a by b. If it
	/// is larger, zoom becomes 100 times the smaller ratio, rounded and clamped to the trackbar's
	/// 20..200; otherwise zoom is 100. For example, a 1600x900 image with offset 20 in an 800x600
	/// host gives 1640x940, ratios 0.488 and 0.638, and zoom 49.
	/// </summary>
	private void
    FitZoom(int a, int b) {
		RectangleF d = cropRegion != null ? ShapeBase.GetRectangle(cropRegion.GetPoints()[StringDecoder.Lookup(1450685157)], cropRegion.GetPoints()[StringDecoder.Lookup(1450685169)]) :
			new RectangleF(0, 0, backgroundImage.GetCurrentBitmap().Width, backgroundImage.GetCurrentBitmap().Height);
        int w = (int)d.Width;
        int h = (int)d.Height;
		w += 2 * SettingsForm.GetInstance().GetDefaultOffset();
		h += 2 * SettingsForm.GetInstance().GetDefaultOffset();
		if (w > a || h > b) {
			double r1 = (double)a / (double)w;
			double r2 = (double)b / (double)h;
			int r = (int)(0.5 + 100 * (r1 < r2 ? r1 : r2));
			zoomTrackBar.Value = Math.Min(zoomTrackBar.Properties.Maximum,
				Math.Max(zoomTrackBar.Properties.Minimum, r));
		}
		else
			zoomTrackBar.Value = 100;
	}

	/// <summary>
	/// Scroll is reset and the view rebuilt first, so the crop rectangle is measured in unscrolled
	/// canvas coordinates. Each axis then scrolls only if the crop runs off screen, centring it: a
	/// crop at left 1200, width 200, in an 800-wide client gives 1200+100-400 = 900.
	/// </summary>
	private void
    ScrollToCrop() {
        if (cropRegion == null)
            return;

        canvasHost.HorizontalScroll.Value = 0;
        canvasHost.VerticalScroll.Value = 0;
        ForceRelayout();
		UpdateView();
		Rectangle a = ShapeBase.ShapeState.ToScreenRectangle(
			cropRegion.GetPoints()[StringDecoder.Lookup(1450685157)], cropRegion.GetPoints()[StringDecoder.Lookup(1450685169)], GetView());
		int b = canvasHost.HorizontalScroll.Value;
		if (a.Left < 0 || a.Right > b + canvasHost.Width)
            b = a.Left + a.Width / 2 - canvasHost.ClientSize.Width / 2;
        canvasHost.HorizontalScroll.Value = b;
		int c = canvasHost.VerticalScroll.Value;
		if (a.Top < 0 || a.Bottom > c + canvasHost.Height)
            c = a.Top + a.Height / 2 - canvasHost.ClientSize.Height / 2;
        canvasHost.VerticalScroll.Value = c;
        ForceRelayout();
	}

	/// <summary>
	/// Nudges the form size up by one pixel and back again, through GrowForm and ShrinkForm, so the
	/// form runs its resize and layout handling while ending at its original size.
	/// </summary>
	private void
    ForceRelayout() {
        Invoke(new MethodInvoker(GrowForm));
	}

	/// <summary>
	/// Any visibility change while a capture is pending starts a fresh pair of timers.
	/// </summary>
	private void
    OnVisibleChanged(object a, EventArgs e) {
        if (regionSelector != null) {
            captureDelayTimer = new Timer();
            captureDelayTimer.Interval = 1000;
            captureDelayTimer.Tick += OnOverlayTimerTick;
            captureDelayTimer.Start();
			captureTimeoutTimer = new Timer();
            captureTimeoutTimer.Interval = 5000;
            captureTimeoutTimer.Tick += OnOverlayTimerTick;
            captureTimeoutTimer.Start();
        }
    }

	/// <summary>
	/// Every shape finishes editing, then one composite history entry is built holding a remove
	/// command for each shape from top to bottom. The commands are created before the list is
	/// cleared, so each one's constructor sees its shape still in place.
	/// </summary>
	private void
    OnClearClick(object a, EventArgs e) {
        foreach (ShapeBase b in shapes)
            b.FinishEditing();
        var c = new CompositeNode(StringDecoder.Lookup(1450686214));
        for (LinkedListNode<ShapeBase> d = shapes.Last; d != null; d = d.Previous)
            c.AddChild(new RemoveItemCommand(this, d.Value));
        history.Push(c);
        shapes.Clear();
        InvalidateCanvas();
		UpdateControls();
    }

	private void
    OnAboutClick(object a, EventArgs e) {
		AboutForm b = new AboutForm();
		b.ShowDialog();
	}

	/// <summary>
	/// Applies the new pen size to the selected shape and to the listeners, saves it, and drops
	/// snapshots, since a selected shape's thickness affects the layers above it.
	/// </summary>
	private void
    OnPenSizeChanged(object a, EventArgs e) {
		penSizeLabel.Text = "" + penSizeTrackBar.Value;
		if (selectedShape != null)
			selectedShape.SetPenSize(penSizeTrackBar.Value);
		foreach (IImageOptions b in optionListeners)
			b.SetLevel(penSizeTrackBar.Value);
		if (selectedShape != null) InvalidateCanvas();
		try {
			SettingsStore.Write<int>(StringDecoder.Lookup(1450684835), penSizeTrackBar.Value);
		}
		catch (NullReferenceException) {
		}
		ClearSnapshots(a, e);
	}

	/// <summary>
	/// Mirrors the colour handler: the selected shape gets the colour with the new alpha, and
	/// listeners get the colour without it.
	/// </summary>
	private void
    OnOpacityChanged(object a, EventArgs e) {
		UpdateOpacityLabel();
		if (selectedShape != null)
			selectedShape.SetColor(GetDrawingColor());
		foreach (IImageOptions b in optionListeners)
			b.SetColor(currentColor);
		if (selectedShape != null) InvalidateCanvas();
		SettingsStore.Write<int>(StringDecoder.Lookup(1450684851), opacityTrackBar.Value);
		ClearSnapshots(a, e);
	}

	/// <summary>
	/// The view combines zoom, the canvas centre, the canvas size, the current scroll position and
	/// the host size; it must be rebuilt after any of these change.
	/// </summary>
	private void
    UpdateView() {
		int a = GetZoom();
		Point b = GetCenterOffset();
		Size c = canvas.Size;
		Point d = new Point(canvasHost.HorizontalScroll.Value, canvasHost.VerticalScroll.Value);
		Size e = canvasHost.Size;
		view = new BrushCache(a, b, c, d, new Size(e.Width, e.Height), false);
	}

	private void
    OnZoomChanged(object a, EventArgs e) {
		// Updates the label, resizes the canvas for the new zoom and tells every listener the new
		// value.
		zoomLabel.Text = "" + GetZoom() + StringDecoder.Lookup(1450684801);
		UpdateCanvasSize();
		foreach (IImageOptions b in optionListeners)
			b.OnZoomChanged(GetZoom());
		InvalidateCanvas();
	}

	/// <summary>
	/// Combines the stored RGB with the opacity trackbar's value as alpha.
	/// </summary>
	private Color
    GetDrawingColor() {
        return Color.FromArgb(opacityTrackBar.Value, currentColor);
	}

	/// <summary>
	/// Renders to a temp file, gathers the text of every TextAnnotation in z-order, and opens the
	/// selected source's form modally with both, plus parameters looked up by the startup argument.
	/// </summary>
	private void
    OnSendClick(object a, EventArgs e) {
        var b = SaveToTemp(null, false, null);
		ReportSource c = (ReportSource) shareTargetComboBox.SelectedItem;
		var d = new List<string>();
		foreach (ShapeBase g in shapes)
			if (g is TextAnnotation)
				d.Add((g as TextAnnotation).GetText());
		{
			Form h = c.CreateForm(b, d,
				ReportSourceRegistry.GetInstance().GetParameters(startupArgument));
			h.ShowDialog();
		}
    }

	/// <summary>
	/// On success the chosen path becomes filePath; on any failure filePath is cleared and the
	/// error message is shown.
	/// </summary>
	private void
    OnOpenClick(object a, EventArgs e) {
        var b = new OpenFileDialog();
        b.CheckFileExists = true;
        b.CheckPathExists = true;
        b.Multiselect = false;
        b.Filter = StringDecoder.Lookup(1450686233);
        if (b.ShowDialog() != DialogResult.OK) return;
        Stream c;
        try {
            c = b.OpenFile();
            filePath = b.FileName;
            OpenFile(c, filePath);
            c.Close();
        }
        catch (Exception f) {
            filePath = null;
            MessageBox.Show(StringDecoder.Lookup(1450686368) + f.Message);
        }
	}

	private void
    OnSaveClick(object a, EventArgs e) {
		// Save does nothing until a path exists from Open, Save As or a drop.
		if (filePath != null) SaveTo(filePath, false, null);
	}

	private void
    OnSaveAsClick(object a, EventArgs e) {
        // Offers only the file-name part of the current path as the default name.
        var b = new SaveFileDialog();
        b.CheckFileExists = false;
        b.CheckPathExists = true;
		if (filePath != null) b.FileName = filePath.Substring(filePath.LastIndexOf('\\') + 1);
        b.Filter = StringDecoder.Lookup(1450686233);
        if (b.ShowDialog() != DialogResult.OK) return;

        filePath = b.FileName;
        if (filePath == null) return;

        SaveTo(filePath, false, null);
        UpdateControls();
	}

	private void
    OnCopyClick(object a, EventArgs e) {
        CopyToClipboard();
	}

	/// <summary>
	/// Copies the same render used for saving, so the crop and the original-size option apply here
	/// too.
	/// </summary>
	private void
    CopyToClipboard() {
        var a = RenderImage();
        Clipboard.SetImage(a);
	}

	private void
    OnClipboardButtonClick(object a, EventArgs e) {
        ShowClipboardMenu(clipboardButton, new Point(0, clipboardButton.Height));
	}

	/// <summary>
	/// One menu offers paste as background or paste as a shape; Ctrl+V opens it at the centre of
	/// the host.
	/// </summary>
	private void
    ShowClipboardMenu(Control a, Point e) {
        var b = new ContextMenu();
        var c = new MenuItem(StringDecoder.Lookup(1450686349), new EventHandler(OnPasteBackgroundClick));
        b.MenuItems.Add(c);
        var d = new MenuItem(StringDecoder.Lookup(1450686053), new EventHandler(OnPasteShapeClick));
        b.MenuItems.Add(d);
        b.Show(a, e);
	}

	/// <summary>
	/// Places the pasted image at the canvas point under the middle of the visible host, appends it
	/// and records an add command. Unlike a drawn shape, it is not selected afterwards.
	/// </summary>
	private void
    PasteAsShape() {
        if (!Clipboard.ContainsImage()) return;
        Image a = Clipboard.GetImage();
        if (a == null) return;
        PointF e = view.ToCanvasPoint(new Point(canvasHost.Width / 2, canvasHost.Height / 2));
        ShapeBase b = new ImageElement(a, this, GetDrawingColor(), penSizeTrackBar.Value, e, ImageElement.CreateOptions());
        IRefreshable c = new AddItemCommand(this, b);
        shapes.AddLast(b);
        history.Push(c);
        Invalidate();
	}

	/// <summary>
	/// Copies the clipboard image into a new Bitmap and routes it through SetBackground, which
	/// refits the zoom and creates a new crop region.
	/// </summary>
	private void
    PasteAsBackground() {
        if (!Clipboard.ContainsImage()) return;
		Image a = Clipboard.GetImage();
		if (a == null) return;
		Bitmap b = new Bitmap(a);
		SetBackground(b);
	}

	private void
    StartClipboardTimer() {
        clipboardTimer = new Timer();
        clipboardTimer.Interval = 1000;
        clipboardTimer.Tick += OnClipboardTick;
        clipboardTimer.Start();
	}

    /// <summary>
    /// Polled each second by clipboardTimer.
    /// </summary>
    public void
    OnClipboardTick(object a, EventArgs e) {
        clipboardButton.Enabled = Clipboard.ContainsImage();
	}
	
	/// <summary>
	/// Save needs an existing path and some content; Save As needs only content.
	/// </summary>
	private void
    OnFileMenuClick(object a, EventArgs e) {
        var a2 = new ContextMenu();
	    var c1 = new MenuItem(StringDecoder.Lookup(1450686079), new EventHandler(OnOpenClick));
		a2.MenuItems.Add(c1);
		var c2 = new MenuItem(StringDecoder.Lookup(1450676927), new EventHandler(OnSaveClick));
		c2.Enabled = filePath != null && (HasBackground() || shapes.Count > 0);
		a2.MenuItems.Add(c2);
		var c3 = new MenuItem(StringDecoder.Lookup(1450686029), new EventHandler(OnSaveAsClick));
		c3.Enabled = HasBackground() || shapes.Count > 0;
		a2.MenuItems.Add(c3);
        a2.Show(fileMenuButton, new Point(0, fileMenuButton.Height));
	}

	private void
    OnActualSizeClick(object a, EventArgs e) {
        // Sets 100% zoom; OnZoomChanged, attached to the trackbar, handles resizing.
        zoomTrackBar.Value = 100;
	}

	/// <summary>
	/// Fitting uses the current crop region when one exists and then scrolls to it.
	/// </summary>
	private void
    OnFitClick(object a, EventArgs e) {
		if (backgroundImage == null)
			return;
        FitZoom(canvasHost.Width, canvasHost.Height);
        ScrollToCrop();
	}

	private void
    OnScrollToCropClick(object a, EventArgs e) {
		if (backgroundImage != null) ScrollToCrop();
	}

	/// <summary>
	/// The tooltip text is rebuilt on each hover so it names the command that would be redone; the
	/// undo handler below does the same.
	/// </summary>
	private void
    OnRedoMouseEnter(object a, EventArgs e) {
		toolTip.SetToolTip(redoButton, StringDecoder.Lookup(1450686046) + history.GetRedoText() + StringDecoder.Lookup(1450685994));
	}

	private void
    OnUndoMouseEnter(object a, EventArgs e) {
		toolTip.SetToolTip(undoButton, StringDecoder.Lookup(1450686010) + history.GetUndoText() + StringDecoder.Lookup(1450685958));
	}
	
	/// <summary>
	/// Accepts a copy only for exactly one dropped file whose extension, compared in lower case,
	/// equals one of three fixed strings; everything else shows no-drop.
	/// </summary>
	private void
    OnDragEnter(object a, DragEventArgs e) {
		e.Effect = DragDropEffects.None;
		if (!e.Data.GetDataPresent(DataFormats.FileDrop)) return;
		string[] b = (string[])e.Data.GetData(DataFormats.FileDrop);
		if (b.Length != 1) return;
		string c = b[0].Substring(b[0].LastIndexOf('.') + 1);
		if (!c.ToLower().Equals(StringDecoder.Lookup(1450685974)) &&
			!c.ToLower().Equals(StringDecoder.Lookup(1450686176)) && !c.ToLower().Equals(StringDecoder.Lookup(1450686186))) return;
		e.Effect = DragDropEffects.Copy;
	}

	/// <summary>
	/// A dropped file goes through the same OpenFile path as the Open dialog, and its path becomes
	/// filePath.
	/// </summary>
	private void
    OnDragDrop(object a, DragEventArgs e) {
        string[] b = (string[]) e.Data.GetData(DataFormats.FileDrop, false);
        Stream c = File.Open(b[0], FileMode.Open);
        filePath = b[0];
        OpenFile(c, b[0]);
		UpdateControls();
		c.Close();
	}

	private void
    OnUndoClick(object a, EventArgs e) {
        history.Undo();
	}

	private void
    OnRedoClick(object a, EventArgs e) {
        history.Redo();
	}

	/// <summary>
	/// Recentres the crop region and records the before and after bounds, so the recentring can be
	/// undone.
	/// </summary>
	private void
    OnCenterCropClick(object a, EventArgs e) {
	    if (cropRegion == null) return;
		cropBoundsBefore = cropRegion.GetBounds();
		cropRegion.CenterOnImage();
		cropBoundsAfter = cropRegion.GetBounds();
		history.Push(new BaseItemBoundsCommand(this, cropBoundsBefore, cropBoundsAfter));
		InvalidateCanvas();
	}

	private void
    InitToolTips() {
		// Delays are in milliseconds; ShowAlways keeps tips working while the form is inactive.
		toolTip.AutoPopDelay = 5000;
        toolTip.InitialDelay = 1000;
        toolTip.ReshowDelay = 500;
        toolTip.ShowAlways = true;
		toolTip.SetToolTip(markerToolButton, StringDecoder.Lookup(1450686196));
        toolTip.SetToolTip(penToolButton, StringDecoder.Lookup(1450686157));
        toolTip.SetToolTip(linkToolButton, StringDecoder.Lookup(1450686174));
        toolTip.SetToolTip(regionToolButton, StringDecoder.Lookup(1450686126));
        toolTip.SetToolTip(rectangleToolButton, StringDecoder.Lookup(1450686083));
        toolTip.SetToolTip(textToolButton, StringDecoder.Lookup(1450685798));
        toolTip.SetToolTip(lineToolButton, StringDecoder.Lookup(1450685760));
        toolTip.SetToolTip(brushToolButton, StringDecoder.Lookup(1450685790));
        toolTip.SetToolTip(imageToolButton, StringDecoder.Lookup(1450685749));
        toolTip.SetToolTip(scaleToolButton, StringDecoder.Lookup(1450685715));
        toolTip.SetToolTip(centerCropButton, StringDecoder.Lookup(1450685927));
        toolTip.SetToolTip(cropToolButton, StringDecoder.Lookup(1450685940));
        toolTip.SetToolTip(colorButton, StringDecoder.Lookup(1450685951));
        toolTip.SetToolTip(penSizeTrackBar, StringDecoder.Lookup(1450685906));
        toolTip.SetToolTip(opacityTrackBar, StringDecoder.Lookup(1450685863));
        toolTip.SetToolTip(bringToFrontButton, StringDecoder.Lookup(1450685887));
        toolTip.SetToolTip(bringForwardButton, StringDecoder.Lookup(1450685853));
        toolTip.SetToolTip(sendBackwardButton, StringDecoder.Lookup(1450685553));
        toolTip.SetToolTip(sendToBackButton, StringDecoder.Lookup(1450685511));
        toolTip.SetToolTip(clearButton, StringDecoder.Lookup(1450685476));
        toolTip.SetToolTip(overlayButton, StringDecoder.Lookup(1450685499));
        toolTip.SetToolTip(copyButton, StringDecoder.Lookup(1450685464));
        toolTip.SetToolTip(clipboardButton, StringDecoder.Lookup(1450685695));
        toolTip.SetToolTip(shareButton, StringDecoder.Lookup(1450685614));
        toolTip.SetToolTip(dragLabel, StringDecoder.Lookup(1450685572));
	}

	private void
    OnShareTargetChanged(object a, EventArgs e) {
	    SettingsStore.Write<int>(StringDecoder.Lookup(1450684543), shareTargetComboBox.SelectedIndex);
	}

	/// <summary>
	/// Replaces whatever follows the last dot of filePath with the newly chosen format's text: for
	/// an item whose text is .jpg, C:\a\shot.png becomes C:\a\shot.jpg. The chosen index is saved
	/// as well.
	/// </summary>
	private void
    OnFormatChanged(object a, EventArgs e) {
		if (filePath != null) {
			int a2 = filePath.LastIndexOf('.');
			if (a2 > 0)
				filePath = filePath.Substring(0, a2) + formatComboBox.SelectedItem;
		}
		SettingsStore.Write<int>(StringDecoder.Lookup(1450684528), formatComboBox.SelectedIndex);
	}

	private void
    OnSettingsClick(object a, EventArgs e) {
		// Reuses the settings window: focuses it if it is showing, otherwise shows it.
		SettingsForm a2 = SettingsForm.GetInstance();
	    if (a2.Visible)
	        a2.Focus();
	    else
	        a2.Show();
	}

	private void
    OnUpdateLinkClicked(object a, LinkLabelLinkClickedEventArgs e) {
	    UpdateForm.ShowUpdateDialog();
    }

	/// <summary>
	/// Runs on the worker thread started in the constructor. It waits one second, asks whether an
	/// update exists, and marshals ShowUpdateLink to the UI thread with Invoke, since controls may
	/// only be touched there.
	/// </summary>
	private void
    CheckForUpdates() {
        System.Threading.Thread.Sleep(1000);
        var b = UpdateForm.IsUpdateAvailable();
        if (!b)
            return;
        this.Invoke((MethodInvoker)(ShowUpdateLink));
	}

    /// <summary>
    /// KeyPreview is on, so the form sees these keys before child controls. Delete builds a new
    /// list without the selected shape and records a remove command before the list is swapped.
    /// Ctrl+Z, Ctrl+Y and Ctrl+C map to undo, redo and copy, and Ctrl+V opens the paste menu.
    /// </summary>
    private void
    OnKeyUp(object a, KeyEventArgs e) {
        if (e.KeyCode == Keys.Delete && selectedShape != null) {
            var c1 = new LinkedList<ShapeBase>();
            foreach (var a2 in shapes)
                if (a2 != selectedShape)
                    c1.AddLast(a2);
            selectedShape.SetHighlighted(false);
            selectedShape.IsInteractive(false);
            IRefreshable c = new RemoveItemCommand(this, selectedShape);
            history.Push(c);
            shapes.Clear();
            shapes = c1;
            selectedShape = null;
            InvalidateCanvas();
            UpdateControls();
            return;
        }
        if (e.Control && e.KeyCode == Keys.Z) {
            history.Undo();
            return;
        }
        if (e.Control && e.KeyCode == Keys.Y) {
            history.Redo();
            return;
        }
        if (e.Control && e.KeyCode == Keys.C) {
            CopyToClipboard();
            return;
        }
        if (e.Control && e.KeyCode == Keys.V) {
            ShowClipboardMenu(canvasHost, new Point(canvasHost.Width / 2, canvasHost.Height / 2));
        }
	}

	/// <summary>
	/// Draws the tool caption in red on a filled box, centred at the bottom of the visible area and
	/// lifted by the horizontal scrollbar's height. Nothing is drawn when the setting is off or no
	/// tool is checked.
	/// </summary>
	private void
    DrawToolHint(Graphics a, string e) {
	    if (!SettingsForm.GetInstance().GetEnabledOption()) return;
		if (e == null) return;
		var b = new StringFormat();
		b.Alignment = StringAlignment.Center;
		Font c = new Font(StringDecoder.Lookup(1450687316), 10);
		Brush f = new SolidBrush(Color.Red);
		Brush g = new SolidBrush(Defaults.HintBackgroundColor);
		SizeF h = a.MeasureString(e, c);
		Size i = h.ToSize();
		Point j = new Point(canvasHost.Width / 2, canvasHost.Height -i.Height - SystemInformation.HorizontalScrollBarHeight);
		a.FillRectangle(g, j.X - i.Width / 2,
			canvasHost.Height - i.Height - SystemInformation.HorizontalScrollBarHeight,
			i.Width, i.Height);
        a.DrawString(e, c, f, j, b);
		g.Dispose();
		f.Dispose();
		c.Dispose();
	}

	/// <summary>
	/// Draws a line as thick as the pen size, starting just right of the text width of the maximum
	/// value, so the label shows the number beside a stroke preview.
	/// </summary>
	private void
    OnPenSizeLabelPaint(object a, PaintEventArgs e) {
        Graphics b = e.Graphics;
        Pen c = new Pen(Color.Black, penSizeTrackBar.Value);
        SizeF d = b.MeasureString("" + penSizeTrackBar.Maximum, penSizeLabel.Font);
        Size g = d.ToSize();
        b.DrawLine(c, g.Width, penSizeLabel.Height / 2, penSizeLabel.Width, penSizeLabel.Height / 2);
        c.Dispose();
	}

	/// <summary>
	/// The command is built before the list changes because ReorderCommand records the shape's
	/// current predecessor for undo.
	/// </summary>
	private void
    OnBringToFrontClick(object a, EventArgs e) {
		if (selectedShape == null) return;
		LinkedListNode<ShapeBase> b = shapes.Find(selectedShape);
		IRefreshable c = new BringToFrontCommand(this, selectedShape);
		history.Push(c);
		if (b != null) {
			shapes.Remove(b);
			shapes.AddLast(b);
		}
		UpdateControls();
		InvalidateCanvas();
	}

	/// <summary>
	/// The shape is moved to just after its former next node: with A, B, C and B selected, removing
	/// B gives A, C, and adding after C gives A, C, B. UpdateControls keeps this button disabled
	/// when there is no next node.
	/// </summary>
	private void
    OnBringForwardClick(object a, EventArgs e) {
		if (selectedShape == null) return;
		LinkedListNode<ShapeBase> b = shapes.Find(selectedShape);
		if (b != null) {
			LinkedListNode<ShapeBase> c = b.Next;
			IRefreshable d = new BringForwardCommand(this, selectedShape);
			history.Push(d);
			shapes.Remove(b);
			shapes.AddAfter(c, b);
		}
		UpdateControls();
		InvalidateCanvas();
	}

	/// <summary>
	/// Mirror of bring forward: with A, B, C and B selected, the result is B, A, C.
	/// </summary>
	private void
    OnSendBackwardClick(object a, EventArgs e) {
		if (selectedShape == null) return;
		LinkedListNode<ShapeBase> b = shapes.Find(selectedShape);
		if (b != null) {
			LinkedListNode<ShapeBase> c = b.Previous;
			IRefreshable d = new SendBackwardCommand(this, selectedShape);
			history.Push(d);
			shapes.Remove(b);
			shapes.AddBefore(c, b);
		}
		UpdateControls();
		InvalidateCanvas();
	}

	private void
    OnSendToBackClick(object a, EventArgs e) {
		if (selectedShape == null) return;
		LinkedListNode<ShapeBase> b = shapes.Find(selectedShape);
		IRefreshable c = new SendToBackCommand(this, selectedShape);
		history.Push(c);
		if (b != null) {
			shapes.Remove(b);
			shapes.AddFirst(b);
		}
		UpdateControls();
		InvalidateCanvas();
	}

	/// <summary>
	/// The arguments are inverted: true disables the matching undo or redo button.
	/// </summary>
	public void
    UpdateHistoryButtons(bool a, bool e) {
        undoButton.Enabled = !a;
		redoButton.Enabled = !e;
		UpdateControls();
	}

	private void
    OnOverlayButtonClick(object a, EventArgs e) {
        if (!OverlayForm.GetInstance().Visible)
            OverlayForm.GetInstance().Show();
        else
            OverlayForm.GetInstance().BringToFront();
	}

	private void
    OnFormMove(object a, EventArgs e) {
	}

	private void
    OnFormLoad(object a, EventArgs e) {
		// A clone is passed, so LoadImage works on its own copy and the stored pending image is
		// left as it was.
		if (GetPendingImage() != null) {
			LoadImage((Image) GetPendingImage().Clone());
		}
	}

	private void
    OnShareClick(object a, EventArgs e) {
	    DisplayMonitor.GetInstance().ShowPanel();
	}

    private void
    OnCropToolCheckedChanged(object a, EventArgs e) {
		
	}

	/// <summary>
	/// Public twin of the crop tool click, for callers outside the form.
	/// </summary>
	public void
    SelectImageTool() {
		UncheckTools();
		cropToolButton.Checked = true;
		OverlayForm.GetInstance().SetCustomPanel(toolBindings[cropToolButton].OptionsPanel());
		if (cropRegion != null)
			cropRegion.IsInteractive(true);
		SaveSelectedTool(toolBindings[cropToolButton].Index);
		ClearSelection();
	}

	public Image
    GetPendingImage() {
		return pendingImage;
    }

	public void
    SetPendingImage(Image a) {
		pendingImage = a;
	}

	/// <summary>
	/// Copies the image into a new 32bpp ARGB bitmap owned by the background, then follows the same
	/// setup as a capture: clear the crop region, fit zoom, size the window, create a crop region,
	/// then fit and scroll to it.
	/// </summary>
	private void
    LoadImage(Image a) {
		Bitmap b = (Bitmap) a;
        var c = new Bitmap(b.Width, b.Height,
			System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		using (Graphics d = Graphics.FromImage(c)) {
			d.DrawImage(b, 0, 0, b.Width, b.Height);
		}
		cropRegion = null;
		backgroundImage = new TransformableImage(this, c);
		FitZoom(canvasHost.Width, canvasHost.Height);
		UpdateCanvasSize();
		ClientSize = new Size(canvasWidth + SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100 + 74,
			canvasHeight + SettingsForm.GetInstance().GetDefaultOffset() * GetZoom() / 100 + 74);
		cropRegion = new CropRegion(this, cropToolButton.Checked, CropRegion.CreateHost());
		OnFitClick(null, null);
		UpdateControls();
	}

	public Image
    GetRenderedImage() {
		var a = RenderImage();
		return a;
	}

	private void
    OnOkClick(object a, EventArgs e) {
		// Setting DialogResult closes the form when it is shown modally and hands OK back to the
		// caller.
		DialogResult = DialogResult.OK;
	}

	protected override void
    Dispose(bool a) {
		if (a && components != null)
			components.Dispose();
		base.Dispose(a);
	}

	/// <summary>
	/// Builds the layout: a three-column table with fixed 32-pixel side columns and rows around the
	/// canvas host. The tool, top and side panels start hidden. Trackbar minimums set here are
	/// replaced by InitPenSize and InitOpacity. The zoom range of 20..200 is the one FitZoom clamps
	/// to, and KeyPreview lets OnKeyUp see keys first.
	/// </summary>
	private void
    InitializeComponent() {
		components = new System.ComponentModel.Container();
		var a = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditorForm));
		canvasHost = new Panel();
		penSizeLabel = new Label();
		penSizeTrackBar = new TrackBar();
		trayIcon = new NotifyIcon(components);
		colorDialog = new ColorDialog();
		layoutTable = new TableLayoutPanel();
		toolPanel = new Panel();
		imageToolButton = new CheckBox();
		shareButton = new Button();
		overlayButton = new Button();
		cropToolButton = new CheckBox();
		scaleToolButton = new CheckBox();
		lineToolButton = new CheckBox();
		brushToolButton = new CheckBox();
		centerCropButton = new Button();
		linkToolButton = new CheckBox();
		regionToolButton = new CheckBox();
		rectangleToolButton = new CheckBox();
		textToolButton = new CheckBox();
		penToolButton = new CheckBox();
		markerToolButton = new CheckBox();
		topPanel = new Panel();
		clipboardButton = new Button();
		fileMenuButton = new Button();
		updateLinkLabel = new LinkLabel();
		settingsButton = new Button();
		redoButton = new Button();
		aboutButton = new Button();
		undoButton = new Button();
		clearButton = new Button();
		captureButton = new Button();
		copyButton = new Button();
		sidePanel = new Panel();
		sendToBackButton = new Button();
		sendBackwardButton = new Button();
		bringForwardButton = new Button();
		bringToFrontButton = new Button();
		opacityLabel = new Label();
		opacityTrackBar = new TrackBar();
		colorButton = new Button();
		canvasContainer = new Panel();
		bottomPanel = new Panel();
		okButton = new SimpleButton();
		scrollToCropButton = new Button();
		fitButton = new Button();
		originalSizeCheckBox = new CheckBox();
		actualSizeButton = new Button();
		ZoomTitleLabel = new Label();
		zoomLabel = new Label();
		sendButton = new Button();
		dragLabel = new Label();
		fileNameTextBox = new TextBox();
		formatComboBox = new ComboBox();
		shareTargetComboBox = new ComboBox();
		zoomTrackBar = new TrackBarControl();
		((System.ComponentModel.ISupportInitialize)penSizeTrackBar).BeginInit();
		layoutTable.SuspendLayout();
		toolPanel.SuspendLayout();
		topPanel.SuspendLayout();
		sidePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)opacityTrackBar).BeginInit();
		canvasContainer.SuspendLayout();
		bottomPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)zoomTrackBar).BeginInit();
		((System.ComponentModel.ISupportInitialize)zoomTrackBar.Properties).BeginInit();
		SuspendLayout();

		canvasHost.AutoScroll = true;
		canvasHost.AutoSize = true;
		canvasHost.BackColor = Color.Tomato;
		canvasHost.Cursor = Cursors.Default;
		canvasHost.Dock = DockStyle.Fill;
		canvasHost.Font = new Font(StringDecoder.Lookup(1450687269), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
		canvasHost.ForeColor = Color.Red;
		canvasHost.Location = new Point(0, 0);
		canvasHost.Name = StringDecoder.Lookup(1450687232);
		canvasHost.Size = new Size(864, 561);
		canvasHost.TabIndex = 0;

		penSizeLabel.BackColor = SystemColors.Control;
		penSizeLabel.Font = new Font(StringDecoder.Lookup(1450687269), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		penSizeLabel.ForeColor = Color.Black;
		penSizeLabel.Location = new Point(-3, 193);
		penSizeLabel.Name = StringDecoder.Lookup(1450687256);
		penSizeLabel.Size = new Size(31, 26);
		penSizeLabel.TabIndex = 3;
		penSizeLabel.Text = StringDecoder.Lookup(1450672980);
		penSizeLabel.TextAlign = ContentAlignment.MiddleLeft;
		penSizeLabel.Paint += OnPenSizeLabelPaint;

		penSizeTrackBar.Location = new Point(-1, 127);
		penSizeTrackBar.Minimum = 1;
		penSizeTrackBar.Name = StringDecoder.Lookup(1450687464);
		penSizeTrackBar.Orientation = Orientation.Vertical;
		penSizeTrackBar.Size = new Size(45, 63);
		penSizeTrackBar.TabIndex = 2;
		penSizeTrackBar.TabStop = false;
		penSizeTrackBar.TickStyle = TickStyle.None;
		penSizeTrackBar.Value = 1;
		penSizeTrackBar.ValueChanged += OnPenSizeChanged;

		trayIcon.Icon = (Icon)a.GetObject(StringDecoder.Lookup(1450687484));
		trayIcon.Text = StringDecoder.Lookup(1450687440);
		trayIcon.Visible = true;
		trayIcon.MouseClick += OnTrayIconClick;

		layoutTable.ColumnCount = 3;
		layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
		layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
		layoutTable.Controls.Add(toolPanel, 0, 1);
		layoutTable.Controls.Add(topPanel, 0, 0);
		layoutTable.Controls.Add(sidePanel, 2, 1);
		layoutTable.Controls.Add(canvasContainer, 1, 1);
		layoutTable.Controls.Add(bottomPanel, 1, 2);
		layoutTable.Dock = DockStyle.Fill;
		layoutTable.Location = new Point(0, 0);
		layoutTable.Name = StringDecoder.Lookup(1450687452);
		layoutTable.RowCount = 3;
		layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
		layoutTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
		layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutTable.Size = new Size(934, 631);
		layoutTable.TabIndex = 1;

		toolPanel.Controls.Add(imageToolButton);
		toolPanel.Controls.Add(shareButton);
		toolPanel.Controls.Add(overlayButton);
		toolPanel.Controls.Add(cropToolButton);
		toolPanel.Controls.Add(scaleToolButton);
		toolPanel.Controls.Add(lineToolButton);
		toolPanel.Controls.Add(brushToolButton);
		toolPanel.Controls.Add(centerCropButton);
		toolPanel.Controls.Add(linkToolButton);
		toolPanel.Controls.Add(regionToolButton);
		toolPanel.Controls.Add(rectangleToolButton);
		toolPanel.Controls.Add(textToolButton);
		toolPanel.Controls.Add(penToolButton);
		toolPanel.Controls.Add(markerToolButton);
		toolPanel.Dock = DockStyle.Fill;
		toolPanel.Location = new Point(0, 32);
		toolPanel.Margin = new Padding(0);
		toolPanel.Name = StringDecoder.Lookup(1450687405);
		toolPanel.Size = new Size(32, 567);
		toolPanel.TabIndex = 1;
		toolPanel.Visible = false;

		SetupToolCheckBox(imageToolButton, AppIcons.GetImageToolIcon(), new Point(5, 267), StringDecoder.Lookup(1450687418), 16);
		imageToolButton.Click += OnImageToolClick;

		shareButton.Enabled = false;
		shareButton.FlatAppearance.BorderSize = 0;
		shareButton.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
		shareButton.FlatStyle = FlatStyle.Flat;
		shareButton.Image = AppIcons.GetShareIcon();
		shareButton.ImageAlign = ContentAlignment.MiddleLeft;
		shareButton.Location = new Point(6, 478);
		shareButton.Name = StringDecoder.Lookup(1450687371);
		shareButton.Size = new Size(26, 23);
		shareButton.TabIndex = 15;
		shareButton.TabStop = false;
		shareButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		shareButton.UseVisualStyleBackColor = true;
		shareButton.Visible = false;
		shareButton.Click += OnShareClick;

		overlayButton.FlatAppearance.BorderSize = 0;
		overlayButton.FlatStyle = FlatStyle.Flat;
		overlayButton.Image = AppIcons.GetOverlayIcon();
		overlayButton.Location = new Point(6, 330);
		overlayButton.Name = StringDecoder.Lookup(1450687390);
		overlayButton.Size = new Size(26, 23);
		overlayButton.TabIndex = 14;
		overlayButton.TabStop = false;
		overlayButton.UseVisualStyleBackColor = true;
		overlayButton.Click += OnOverlayButtonClick;

		cropToolButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		SetupToolCheckBox(cropToolButton, AppIcons.GetCropIcon(), new Point(6, 515), StringDecoder.Lookup(1450687097), 13);
		cropToolButton.CheckedChanged += OnCropToolCheckedChanged;
		cropToolButton.Click += OnCropToolClick;

		SetupToolCheckBox(scaleToolButton, AppIcons.GetScaleIcon(), new Point(5, 209), StringDecoder.Lookup(1450687047), 11);
		scaleToolButton.Click += OnScaleToolClick;

		SetupToolCheckBox(lineToolButton, AppIcons.GetLineIcon(), new Point(5, 180), StringDecoder.Lookup(1450687063), 10);
		lineToolButton.Click += OnLineToolClick;

		SetupToolCheckBox(brushToolButton, AppIcons.GetBrushIcon(), new Point(5, 238), StringDecoder.Lookup(1450687018), 9);
		brushToolButton.Click += OnBrushToolClick;

		centerCropButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		centerCropButton.Enabled = false;
		centerCropButton.FlatAppearance.BorderSize = 0;
		centerCropButton.FlatStyle = FlatStyle.Flat;
		centerCropButton.Image = AppIcons.GetCenterCropIcon();
		centerCropButton.Location = new Point(6, 544);
		centerCropButton.Name = StringDecoder.Lookup(1450687037);
		centerCropButton.Size = new Size(26, 23);
		centerCropButton.TabIndex = 0;
		centerCropButton.TabStop = false;
		centerCropButton.UseVisualStyleBackColor = true;
		centerCropButton.Click += OnCenterCropClick;

		SetupToolCheckBox(linkToolButton, AppIcons.GetLinkIcon(), new Point(5, 64), StringDecoder.Lookup(1450686992), 5);
		linkToolButton.Click += OnLinkToolClick;

		SetupToolCheckBox(regionToolButton, AppIcons.GetRegionIcon(), new Point(5, 93), StringDecoder.Lookup(1450687200), 4);
		regionToolButton.Click += OnRegionToolClick;

		SetupToolCheckBox(rectangleToolButton, AppIcons.GetRectangleIcon(), new Point(5, 122), StringDecoder.Lookup(1450687219), 3);
		rectangleToolButton.Click += OnRectangleToolClick;

		SetupToolCheckBox(textToolButton, AppIcons.GetTextIcon(), new Point(5, 151), StringDecoder.Lookup(1450687171), 2);
		textToolButton.Click += OnTextToolClick;

		SetupToolCheckBox(penToolButton, AppIcons.GetPenIcon(), new Point(6, 6), StringDecoder.Lookup(1450687185), 1);
		penToolButton.Click += OnPenToolClick;

		SetupToolCheckBox(markerToolButton, AppIcons.GetMarkerIcon(), new Point(5, 35), StringDecoder.Lookup(1450687136), 0);
		markerToolButton.Click += OnMarkerToolClick;

		layoutTable.SetColumnSpan(topPanel, 3);
		topPanel.Controls.Add(clipboardButton);
		topPanel.Controls.Add(fileMenuButton);
		topPanel.Controls.Add(updateLinkLabel);
		topPanel.Controls.Add(settingsButton);
		topPanel.Controls.Add(redoButton);
		topPanel.Controls.Add(aboutButton);
		topPanel.Controls.Add(undoButton);
		topPanel.Controls.Add(clearButton);
		topPanel.Controls.Add(captureButton);
		topPanel.Controls.Add(copyButton);
		topPanel.Dock = DockStyle.Fill;
		topPanel.Location = new Point(3, 3);
		topPanel.Name = StringDecoder.Lookup(1450687150);
		topPanel.Size = new Size(928, 26);
		topPanel.TabIndex = 2;
		topPanel.Visible = false;

		SetupTopButton(clipboardButton, AppIcons.GetClipboardIcon(), new Point(500, 3), StringDecoder.Lookup(1450687163), new Size(110, 23), 8, StringDecoder.Lookup(1450687114));
		clipboardButton.Click += OnClipboardButtonClick;

		SetupTopButton(fileMenuButton, AppIcons.GetFileMenuIcon(), new Point(5, 3), StringDecoder.Lookup(1450687135), new Size(70, 23), 7, StringDecoder.Lookup(1450677524));
		fileMenuButton.Click += OnFileMenuClick;

		updateLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		updateLinkLabel.Enabled = false;
		updateLinkLabel.Image = AppIcons.GetUpdateIcon();
		updateLinkLabel.ImageAlign = ContentAlignment.MiddleLeft;
		updateLinkLabel.Location = new Point(719, 8);
		updateLinkLabel.Name = StringDecoder.Lookup(1450686829);
		updateLinkLabel.Size = new Size(132, 13);
		updateLinkLabel.TabIndex = 6;
		updateLinkLabel.TabStop = true;
		updateLinkLabel.Text = StringDecoder.Lookup(1450686787);
		updateLinkLabel.TextAlign = ContentAlignment.MiddleRight;
		updateLinkLabel.Visible = false;
		updateLinkLabel.LinkClicked += OnUpdateLinkClicked;

		SetupTopButton(settingsButton, AppIcons.GetSettingsIcon(), new Point(624, 3), StringDecoder.Lookup(1450686815), new Size(70, 23), 5, StringDecoder.Lookup(1450686769));
		settingsButton.Click += OnSettingsClick;

		redoButton.Enabled = false;
		SetupTopButton(redoButton, AppIcons.GetRedoIcon(), new Point(233, 3), StringDecoder.Lookup(1450686720), new Size(70, 23), 4, StringDecoder.Lookup(1450686734));
		redoButton.Click += OnRedoClick;
		redoButton.MouseEnter += OnRedoMouseEnter;

		aboutButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		SetupTopButton(aboutButton, AppIcons.GetAboutIcon(), new Point(857, 3), StringDecoder.Lookup(1450686745), new Size(70, 23), 1, StringDecoder.Lookup(1450686952));
		aboutButton.Click += OnAboutClick;

		undoButton.Enabled = false;
		SetupTopButton(undoButton, AppIcons.GetUndoIcon(), new Point(157, 3), StringDecoder.Lookup(1450686964), new Size(70, 23), 3, StringDecoder.Lookup(1450686914));
		undoButton.Click += OnUndoClick;
		undoButton.MouseEnter += OnUndoMouseEnter;

		clearButton.Enabled = false;
		SetupTopButton(clearButton, AppIcons.GetClearIcon(), new Point(309, 3), StringDecoder.Lookup(1450686925), new Size(70, 23), 2, StringDecoder.Lookup(1450686940));
		clearButton.Click += OnClearClick;

		SetupTopButton(captureButton, AppIcons.GetCaptureIcon(), new Point(81, 3), StringDecoder.Lookup(1450686888), new Size(70, 23), 1, StringDecoder.Lookup(1450686902));
		captureButton.Click += OnCaptureRequested;

		SetupTopButton(copyButton, AppIcons.GetCopyIcon(), new Point(400, 3), StringDecoder.Lookup(1450686850), new Size(94, 23), 0, StringDecoder.Lookup(1450686864));
		copyButton.Click += OnCopyClick;

		sidePanel.Controls.Add(sendToBackButton);
		sidePanel.Controls.Add(sendBackwardButton);
		sidePanel.Controls.Add(bringForwardButton);
		sidePanel.Controls.Add(bringToFrontButton);
		sidePanel.Controls.Add(opacityLabel);
		sidePanel.Controls.Add(opacityTrackBar);
		sidePanel.Controls.Add(penSizeLabel);
		sidePanel.Controls.Add(colorButton);
		sidePanel.Controls.Add(penSizeTrackBar);
		sidePanel.Dock = DockStyle.Fill;
		sidePanel.Location = new Point(905, 35);
		sidePanel.Name = StringDecoder.Lookup(1450686561);
		sidePanel.Size = new Size(26, 561);
		sidePanel.TabIndex = 4;
		sidePanel.Visible = false;

		SetupOrderButton(sendToBackButton, AppIcons.GetSendToBackIcon(), new Point(-1, 327), StringDecoder.Lookup(1450686574), 13);
		sendToBackButton.Click += OnSendToBackClick;

		SetupOrderButton(sendBackwardButton, AppIcons.GetSendBackwardIcon(), new Point(-1, 298), StringDecoder.Lookup(1450686590), 12);
		sendBackwardButton.Click += OnSendBackwardClick;

		SetupOrderButton(bringForwardButton, AppIcons.GetBringForwardIcon(), new Point(-1, 269), StringDecoder.Lookup(1450686540), 10);
		bringForwardButton.Click += OnBringForwardClick;

		SetupOrderButton(bringToFrontButton, AppIcons.GetBringToFrontIcon(), new Point(-1, 240), StringDecoder.Lookup(1450686552), 11);
		bringToFrontButton.Click += OnBringToFrontClick;

		opacityLabel.AutoSize = true;
		opacityLabel.Font = new Font(StringDecoder.Lookup(1450687269), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		opacityLabel.ForeColor = Color.Black;
		opacityLabel.Location = new Point(-4, 99);
		opacityLabel.Name = StringDecoder.Lookup(1450686501);
		opacityLabel.Size = new Size(33, 13);
		opacityLabel.TabIndex = 5;
		opacityLabel.Text = StringDecoder.Lookup(1450686520);
		opacityLabel.TextAlign = ContentAlignment.TopCenter;

		opacityTrackBar.Location = new Point(-1, 32);
		opacityTrackBar.Minimum = 1;
		opacityTrackBar.Name = StringDecoder.Lookup(1450686467);
		opacityTrackBar.Orientation = Orientation.Vertical;
		opacityTrackBar.Size = new Size(45, 63);
		opacityTrackBar.TabIndex = 4;
		opacityTrackBar.TabStop = false;
		opacityTrackBar.TickStyle = TickStyle.None;
		opacityTrackBar.Value = 1;
		opacityTrackBar.ValueChanged += OnOpacityChanged;

		colorButton.BackColor = Color.Red;
		colorButton.FlatStyle = FlatStyle.Flat;
		colorButton.Location = new Point(0, 3);
		colorButton.Name = StringDecoder.Lookup(1450686489);
		colorButton.Size = new Size(25, 23);
		colorButton.TabIndex = 2;
		colorButton.TabStop = false;
		colorButton.UseVisualStyleBackColor = false;
		colorButton.Click += OnColorButtonClick;

		canvasContainer.Controls.Add(canvasHost);
		canvasContainer.Dock = DockStyle.Fill;
		canvasContainer.Location = new Point(35, 35);
		canvasContainer.Name = StringDecoder.Lookup(1450672512);
		canvasContainer.Size = new Size(864, 561);
		canvasContainer.TabIndex = 5;

		layoutTable.SetColumnSpan(bottomPanel, 2);
		bottomPanel.Controls.Add(zoomTrackBar);
		bottomPanel.Controls.Add(okButton);
		bottomPanel.Controls.Add(scrollToCropButton);
		bottomPanel.Controls.Add(fitButton);
		bottomPanel.Controls.Add(originalSizeCheckBox);
		bottomPanel.Controls.Add(actualSizeButton);
		bottomPanel.Controls.Add(ZoomTitleLabel);
		bottomPanel.Controls.Add(zoomLabel);
		bottomPanel.Controls.Add(sendButton);
		bottomPanel.Controls.Add(dragLabel);
		bottomPanel.Controls.Add(fileNameTextBox);
		bottomPanel.Controls.Add(formatComboBox);
		bottomPanel.Controls.Add(shareTargetComboBox);
		bottomPanel.Dock = DockStyle.Fill;
		bottomPanel.Location = new Point(35, 602);
		bottomPanel.Name = StringDecoder.Lookup(1450686696);
		bottomPanel.Size = new Size(896, 26);
		bottomPanel.TabIndex = 3;

		okButton.Anchor = AnchorStyles.Bottom;
		okButton.Image = (Image)a.GetObject(StringDecoder.Lookup(1450679797));
		okButton.Location = new Point(386, 0);
		okButton.Name = StringDecoder.Lookup(1450679754);
		okButton.Size = new Size(74, 26);
		okButton.TabIndex = 0;
		okButton.Text = StringDecoder.Lookup(1450679769);
		okButton.Click += OnOkClick;

		SetupBottomButton(scrollToCropButton, new Point(282, 2), StringDecoder.Lookup(1450686709), new Size(52, 23), 18, StringDecoder.Lookup(1450686661));
		scrollToCropButton.Click += OnScrollToCropClick;

		SetupBottomButton(fitButton, new Point(227, 2), StringDecoder.Lookup(1450686674), new Size(49, 23), 17, StringDecoder.Lookup(1450686687));
		fitButton.Click += OnFitClick;

		originalSizeCheckBox.AutoSize = true;
		originalSizeCheckBox.Checked = true;
		originalSizeCheckBox.CheckState = CheckState.Checked;
		originalSizeCheckBox.Enabled = false;
		originalSizeCheckBox.FlatStyle = FlatStyle.Flat;
		originalSizeCheckBox.Location = new Point(353, 5);
		originalSizeCheckBox.Name = StringDecoder.Lookup(1450686633);
		originalSizeCheckBox.Size = new Size(102, 17);
		originalSizeCheckBox.TabIndex = 16;
		originalSizeCheckBox.Text = StringDecoder.Lookup(1450686595);
		originalSizeCheckBox.UseVisualStyleBackColor = true;
		originalSizeCheckBox.Visible = false;

		SetupBottomButton(actualSizeButton, new Point(186, 2), StringDecoder.Lookup(1450686619), new Size(41, 23), 12, StringDecoder.Lookup(1450688366));
		actualSizeButton.Click += OnActualSizeClick;

		ZoomTitleLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		ZoomTitleLabel.AutoSize = true;
		ZoomTitleLabel.Font = new Font(StringDecoder.Lookup(1450687269), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		ZoomTitleLabel.ForeColor = Color.Black;
		ZoomTitleLabel.Location = new Point(6, 7);
		ZoomTitleLabel.Name = StringDecoder.Lookup(1450688376);
		ZoomTitleLabel.Size = new Size(37, 13);
		ZoomTitleLabel.TabIndex = 15;
		ZoomTitleLabel.Text = StringDecoder.Lookup(1450688329);
		ZoomTitleLabel.TextAlign = ContentAlignment.TopCenter;

		zoomLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		zoomLabel.AutoSize = true;
		zoomLabel.Font = new Font(StringDecoder.Lookup(1450687269), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		zoomLabel.ForeColor = Color.Black;
		zoomLabel.Location = new Point(141, 7);
		zoomLabel.Name = StringDecoder.Lookup(1450688341);
		zoomLabel.Size = new Size(33, 13);
		zoomLabel.TabIndex = 14;
		zoomLabel.Text = StringDecoder.Lookup(1450686520);
		zoomLabel.TextAlign = ContentAlignment.TopCenter;

		sendButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		sendButton.FlatAppearance.BorderSize = 0;
		sendButton.FlatStyle = FlatStyle.Flat;
		sendButton.Location = new Point(712, 2);
		sendButton.Name = StringDecoder.Lookup(1450688293);
		sendButton.Size = new Size(75, 23);
		sendButton.TabIndex = 4;
		sendButton.TabStop = false;
		sendButton.Text = StringDecoder.Lookup(1450688309);
		sendButton.UseVisualStyleBackColor = true;
		sendButton.Visible = false;
		sendButton.Click += OnSendClick;

		dragLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		dragLabel.AutoSize = true;
		dragLabel.BackColor = Color.Red;
		dragLabel.BorderStyle = BorderStyle.FixedSingle;
		dragLabel.Font = new Font(StringDecoder.Lookup(1450687269), 12f, FontStyle.Bold, GraphicsUnit.Point, 238);
		dragLabel.ForeColor = Color.White;
		dragLabel.Location = new Point(627, 2);
		dragLabel.Name = StringDecoder.Lookup(1450688264);
		dragLabel.Size = new Size(79, 22);
		dragLabel.TabIndex = 5;
		dragLabel.Text = StringDecoder.Lookup(1450688280);
		dragLabel.Visible = false;
		dragLabel.MouseDown += OnDragLabelMouseDown;

		fileNameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		fileNameTextBox.BorderStyle = BorderStyle.FixedSingle;
		fileNameTextBox.Location = new Point(466, 3);
		fileNameTextBox.Name = StringDecoder.Lookup(1450688486);
		fileNameTextBox.Size = new Size(104, 20);
		fileNameTextBox.TabIndex = 3;
		fileNameTextBox.TabStop = false;
		fileNameTextBox.Visible = false;
		fileNameTextBox.TextChanged += OnFileNameChanged;

		formatComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		formatComboBox.BackColor = SystemColors.Control;
		formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		formatComboBox.FlatStyle = FlatStyle.Flat;
		formatComboBox.FormattingEnabled = true;
		formatComboBox.Location = new Point(576, 2);
		formatComboBox.Name = StringDecoder.Lookup(1450688504);
		formatComboBox.Size = new Size(45, 21);
		formatComboBox.TabIndex = 1;
		formatComboBox.TabStop = false;
		formatComboBox.Visible = false;
		formatComboBox.SelectedIndexChanged += OnFormatChanged;

		shareTargetComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		shareTargetComboBox.BackColor = SystemColors.Control;
		shareTargetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		shareTargetComboBox.FlatStyle = FlatStyle.Flat;
		shareTargetComboBox.FormattingEnabled = true;
		shareTargetComboBox.Location = new Point(793, 3);
		shareTargetComboBox.Name = StringDecoder.Lookup(1450688460);
		shareTargetComboBox.Size = new Size(100, 21);
		shareTargetComboBox.TabIndex = 0;
		shareTargetComboBox.TabStop = false;
		shareTargetComboBox.Visible = false;
		shareTargetComboBox.SelectedIndexChanged += OnShareTargetChanged;

		zoomTrackBar.EditValue = 20;
		zoomTrackBar.Location = new Point(49, 0);
		zoomTrackBar.Name = StringDecoder.Lookup(1450688418);
		zoomTrackBar.Properties.Maximum = 200;
		zoomTrackBar.Properties.Minimum = 20;
		zoomTrackBar.Size = new Size(91, 45);
		zoomTrackBar.TabIndex = 0;
		zoomTrackBar.Value = 20;
		zoomTrackBar.EditValueChanged += OnZoomChanged;

		AcceptButton = okButton;
		AllowDrop = true;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoScroll = true;
		ClientSize = new Size(934, 631);
		Controls.Add(layoutTable);
		Cursor = Cursors.Default;
		Icon = (Icon)a.GetObject(StringDecoder.Lookup(1450678655));
		KeyPreview = true;
		MinimumSize = new Size(950, 540);
		Name = StringDecoder.Lookup(1450687440);
		StartPosition = FormStartPosition.CenterParent;
		Text = StringDecoder.Lookup(1450688437);
		Load += OnFormLoad;
		VisibleChanged += OnVisibleChanged;
		DragDrop += OnDragDrop;
		DragEnter += OnDragEnter;
		KeyUp += OnKeyUp;
		Move += OnFormMove;
		Resize += OnFormResize;
		((System.ComponentModel.ISupportInitialize)penSizeTrackBar).EndInit();
		layoutTable.ResumeLayout(false);
		toolPanel.ResumeLayout(false);
		topPanel.ResumeLayout(false);
		sidePanel.ResumeLayout(false);
		sidePanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)opacityTrackBar).EndInit();
		canvasContainer.ResumeLayout(false);
		canvasContainer.PerformLayout();
		bottomPanel.ResumeLayout(false);
		bottomPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)zoomTrackBar.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)zoomTrackBar).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// Styles a tool check box as a flat 26x23 toggle button that shows a darker back colour while
	/// checked.
	/// </summary>
	private static void
    SetupToolCheckBox(CheckBox a, Image image, Point location, string name, int tabIndex) {
		a.Appearance = Appearance.Button;
		a.FlatAppearance.BorderSize = 0;
		a.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
		a.FlatStyle = FlatStyle.Flat;
		a.Image = image;
		a.ImageAlign = ContentAlignment.MiddleLeft;
		a.Location = location;
		a.Name = name;
		a.Size = new Size(26, 23);
		a.TabIndex = tabIndex;
		a.TabStop = false;
		a.TextImageRelation = TextImageRelation.ImageBeforeText;
		a.UseVisualStyleBackColor = true;
	}

	private static void
    SetupTopButton(Button a, Image image, Point location, string name, Size size, int tabIndex, string text) {
		a.FlatAppearance.BorderSize = 0;
		a.FlatStyle = FlatStyle.Flat;
		a.Image = image;
		a.ImageAlign = ContentAlignment.MiddleLeft;
		a.Location = location;
		a.Name = name;
		a.Size = size;
		a.TabIndex = tabIndex;
		a.TabStop = false;
		a.Text = text;
		a.TextAlign = ContentAlignment.MiddleRight;
		a.UseVisualStyleBackColor = true;
	}

	/// <summary>
	/// Z-order buttons start disabled; UpdateControls enables them once a suitable shape is
	/// selected.
	/// </summary>
	private static void
    SetupOrderButton(Button a, Image image, Point location, string name, int tabIndex) {
		a.Enabled = false;
		a.FlatAppearance.BorderSize = 0;
		a.FlatStyle = FlatStyle.Flat;
		a.Image = image;
		a.Location = location;
		a.Name = name;
		a.Size = new Size(26, 23);
		a.TabIndex = tabIndex;
		a.TabStop = false;
		a.UseVisualStyleBackColor = true;
	}

	/// <summary>
	/// Bottom buttons start disabled and hidden; UpdateControls enables them once a background
	/// exists.
	/// </summary>
	private static void
    SetupBottomButton(Button a, Point location, string name, Size size, int tabIndex, string text) {
		a.Enabled = false;
		a.FlatAppearance.BorderSize = 0;
		a.FlatStyle = FlatStyle.Flat;
		a.Location = location;
		a.Name = name;
		a.Size = size;
		a.TabIndex = tabIndex;
		a.TabStop = false;
		a.Text = text;
		a.UseVisualStyleBackColor = true;
		a.Visible = false;
	}

	/// <summary>
	/// A display change can move the host between screens, so the view is rebuilt and every cached
	/// snapshot is discarded.
	/// </summary>
	private void
    OnDisplayChanged(object a, EventArgs e) {
		UpdateView();
		RefreshCanvas();
	}

	/// <summary>
	/// Every factory creates its shape with the current colour including alpha, the pen size, the
	/// start point and the options panel made by BeginNewShape.
	/// </summary>
	private ShapeBase
    CreatePenShape(PointF a, OptionPanel e) {
		return new PenShape(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateMarkerShape(PointF a, OptionPanel e) {
		return new MarkerShape(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateLinkShape(PointF a, OptionPanel e) {
		return new LinkShape(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateRegionShape(PointF a, OptionPanel e) {
		return new TwoPointRegionShape(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateTextAnnotation(PointF a, OptionPanel e) {
		return new TextAnnotation(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateLineShape(PointF a, OptionPanel e) {
		return new RadioChoiceField(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateBrushStroke(PointF a, OptionPanel e) {
		return new BrushStroke(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateImageShape(PointF a, OptionPanel e) {
		return new ImageElement(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateScaleEffect(PointF a, OptionPanel e) {
		return new ScaleEffect(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	private ShapeBase
    CreateRectangleShape(PointF a, OptionPanel e) {
		return new RectangleShape(this, GetDrawingColor(), penSizeTrackBar.Value, a, e);
	}

	/// <summary>
	/// Bound to the crop tool so that clicking empty canvas with crop selected creates nothing.
	/// </summary>
	private static ShapeBase
    CreateNoShape(PointF a, OptionPanel e) {
		return null;
	}

    private Panel
    canvasHost;
    private Label
    penSizeLabel;
    private TrackBar
    penSizeTrackBar;
    private NotifyIcon
    trayIcon;
    private System.ComponentModel.
    IContainer
    components;
    private ColorDialog
    colorDialog;
    private TableLayoutPanel
    layoutTable;
    private Panel
    toolPanel;
    private Panel
    topPanel;
    private Panel
    bottomPanel;
    private Button
    aboutButton;
    private Button
    undoButton;
    private Button
    clearButton;
    private Button
    captureButton;
    private Button
    copyButton;
    private Panel
    sidePanel;
    private Button
    colorButton;
    private ComboBox
    shareTargetComboBox;
    private Label
    dragLabel;
    private TextBox
    fileNameTextBox;
    private ComboBox
    formatComboBox;
    private CheckBox
    linkToolButton;
    private CheckBox
    regionToolButton;
    private CheckBox
    rectangleToolButton;
    private CheckBox
    textToolButton;
    private CheckBox
    penToolButton;
    private CheckBox
    markerToolButton;
    private Button
    sendButton;
    private Panel
    canvasContainer;
    private Button
    redoButton;
    private Button
    centerCropButton;
    private Button
    settingsButton;
    private LinkLabel
    updateLinkLabel;
    private Label
    opacityLabel;
    private TrackBar
    opacityTrackBar;
    private CheckBox
    brushToolButton;
    private Button
    sendToBackButton;
    private Button
    sendBackwardButton;
    private Button
    bringForwardButton;
    private Button
    bringToFrontButton;
    private CheckBox
    lineToolButton;
    private CheckBox
    scaleToolButton;
    private Label
    zoomLabel;
    private Button
    actualSizeButton;
    private CheckBox
    originalSizeCheckBox;
    private Button
    fitButton;
    private Button fileMenuButton;
	private Button clipboardButton;
	private CheckBox cropToolButton;
	private Button scrollToCropButton;
	private Button overlayButton;
	public Label ZoomTitleLabel;
	private Button shareButton;
	private CheckBox imageToolButton;
	private SimpleButton okButton;
	private TrackBarControl zoomTrackBar;

	/// <summary>
	/// Index is what gets persisted; Factory creates a shape at a point; OptionsPanel builds a
	/// fresh panel on each call; Caption is the hint drawn on the canvas.
	/// </summary>
	private sealed class
    ToolBinding {
		public readonly int Index;
		public readonly string
        Caption;
		public readonly ItemFactory Factory;
		public readonly OptionsPanelFactory OptionsPanel;
		public ToolBinding(int index, ItemFactory factory, OptionsPanelFactory optionsPanel, string caption) {
			Index = index;
			Factory = factory;
			OptionsPanel = optionsPanel;
			Caption = caption;
		}

		public delegate ShapeBase ItemFactory(PointF point, OptionPanel options);
		public delegate OptionPanel OptionsPanelFactory();
	}

	/// <summary>
	/// Undo and redo for crop moves. Both directions act on whatever cropRegion the form holds when
	/// they run, setting its bounds to the recorded rectangle.
	/// </summary>
	private sealed class
    BaseItemBoundsCommand : IRefreshable {
		private RectangleF oldBounds;
		private RectangleF newBounds;
		private readonly ImageEditorForm owner;

		public BaseItemBoundsCommand(ImageEditorForm form, RectangleF before, RectangleF after) {
			owner = form;
			oldBounds = before;
			newBounds = after;
		}

		public void
        Apply() {
			owner.cropRegion.SetBounds(newBounds);
			owner.InvalidateCanvas();
		}

		public void
        RestorePosition() {
			owner.cropRegion.SetBounds(oldBounds);
			owner.InvalidateCanvas();
		}

		public string
        GetDescription() {
			return "Crop";
		}
	}

    /// <summary>
    /// Replays a move through the same gesture as a live drag, grabbing at one point and dragging
    /// to the other: from-to to redo and to-from to undo.
    /// </summary>
    private sealed class
    MoveItemCommand : IRefreshable {
		private readonly ShapeBase item;
        private readonly ImageEditorForm owner;
        private readonly PointF from;
        private readonly PointF to;
        public MoveItemCommand(ImageEditorForm form, ShapeBase shape, PointF start, PointF end) {
            owner = form;
            from = start;
            to = end;
            item = shape;
        }

        public void
        Apply() {
            item.HitTest(from);
            item.DragTo(to);
            owner.InvalidateCanvas();
        }

        public void
        RestorePosition() {
            item.HitTest(to);
            item.DragTo(from);
            owner.InvalidateCanvas();
        }

        public string
        GetDescription() {
            return "Move " + item.GetDisplayName();
        }
    }

	/// <summary>
	/// Redo appends the shape on top; undo removes it. Callers add the shape to the list themselves
	/// before pushing this command.
	/// </summary>
	private sealed class
    AddItemCommand : IRefreshable {
		private readonly ShapeBase item;
		private readonly ImageEditorForm owner;
		public AddItemCommand(ImageEditorForm form, ShapeBase shape) {
			owner = form;
			item = shape;
		}

		public void
        Apply() {
			owner.shapes.AddLast(item);
			owner.InvalidateCanvas();
		}

		public void
        RestorePosition() {
			owner.shapes.Remove(item);
			owner.InvalidateCanvas();
		}

		public string
        GetDescription() {
			return "Add " + item.GetDisplayName();
		}
	}

    /// <summary>
    /// Replays a resize by dragging the named handle to the end point or back to the start point.
    /// </summary>
    private sealed class
    ResizeItemCommand : IRefreshable {
		private readonly ShapeBase
        item;
        private readonly ImageEditorForm
        owner;
        private readonly string
        handle;
        private readonly PointF
        from;
        private readonly PointF
        to;
        public ResizeItemCommand(ImageEditorForm form, ShapeBase shape, string handleName, PointF start, PointF end) {
            owner = form;
            handle = handleName;
            from = start;
            to = end;
            item = shape;
        }

        public void
        Apply() {
            item.DragHandle(handle, to);
            owner.InvalidateCanvas();
        }

        public void
        RestorePosition() {
            item.DragHandle(handle, from);
            owner.InvalidateCanvas();
        }

        public string
        GetDescription() {
            return "Resize " + item.GetDisplayName();
        }
    }

    private sealed partial class
    RemoveItemCommand : IRefreshable
	{
		private readonly ShapeBase
        item;
        private readonly ImageEditorForm
        owner;
        /// <summary>
        /// Found once, when the command is built; OnKeyUp and OnClearClick build it before altering
        /// shapes, so the lookup sees the shape still in the list.
        /// </summary>
        private readonly ShapeBase previous;

		public RemoveItemCommand(ImageEditorForm form, ShapeBase shape)
		{
			owner = form;
			item = shape;
			previous = FindPrevious();
		}
	}

	/// <summary>
	/// The constructor records the shape's predecessor, so the shape must be in the list at that
	/// point; otherwise Find returns null and dereferencing it throws. Undo removes the shape and
	/// reinserts it after that predecessor, or first if there was none. With A, B, C, bringing A to
	/// front gives B, C, A, and undo, with no predecessor, puts A back first.
	/// </summary>
	private abstract class
    ReorderCommand : IRefreshable {
		protected readonly ImageEditorForm
        owner;
		private readonly ShapeBase
        previous;
		protected readonly ShapeBase
        item;
        protected
        ReorderCommand(ImageEditorForm form, ShapeBase shape) {
			owner = form;
			item = shape;
			// Recording a neighbour rather than an index keeps undo correct as long as that
			// neighbour is still in the list.
			var node = form.shapes.Find(shape).Previous;
			previous = node != null ? node.Value : null;
		}

		public abstract void
        Apply();

		public abstract string
        Description { get; }

		public string
        GetDescription() {
			return Description;
		}

		public void
        RestorePosition()
        {
			owner.shapes.Remove(item);
			if (previous == null)
				owner.shapes.AddFirst(item);
			else
				owner.shapes.AddAfter(owner.shapes.Find(previous), item);
			owner.InvalidateCanvas();
		}
	}

	/// <summary>
	/// Redo moves the shape to the end of the list, so it is drawn on top.
	/// </summary>
	private sealed class
    BringToFrontCommand : ReorderCommand {
		public
        BringToFrontCommand(ImageEditorForm form, ShapeBase shape) : base(form, shape) { }

		public override void
        Apply() {
			owner.shapes.Remove(item);
			owner.shapes.AddLast(item);
			owner.InvalidateCanvas();
		}

		public override string
        Description
        {
			get { return StringDecoder.Lookup(1450685126) + item.GetDisplayName() + StringDecoder.Lookup(1450685100); }
		}
	}

	/// <summary>
	/// Redo moves the shape to the start of the list, so it is drawn beneath every other shape.
	/// </summary>
	private sealed class
    SendToBackCommand : ReorderCommand {
		public
        SendToBackCommand(ImageEditorForm form, ShapeBase shape) : base(form, shape) { }

		public override void
        Apply() {
			owner.shapes.Remove(item);
			owner.shapes.AddFirst(item);
			owner.InvalidateCanvas();
		}

		public override string
        Description
        {
			get { return StringDecoder.Lookup(1450685126) + item.GetDisplayName() + StringDecoder.Lookup(1450685114); }
		}
	}

	private sealed class
    SendBackwardCommand : ReorderCommand {
		public
        SendBackwardCommand(ImageEditorForm form, ShapeBase shape) : base(form, shape) { }

		/// <summary>
		/// Steps one place back: with A, B, C and C selected, the node before C is B, so the result
		/// is A, C, B. A shape already first stays first.
		/// </summary>
		public override void
        Apply()
        {
			var previousNode = owner.shapes.Find(item).Previous;
			owner.shapes.Remove(item);
			if (previousNode != null)
				owner.shapes.AddBefore(previousNode, item);
			else
				owner.shapes.AddFirst(item);
			owner.InvalidateCanvas();
		}

		public override string
        Description
        {
			get { return StringDecoder.Lookup(1450685126) + item.GetDisplayName() + StringDecoder.Lookup(1450685077); }
		}
	}

	private sealed class
    BringForwardCommand : ReorderCommand {
		public
        BringForwardCommand(ImageEditorForm form, ShapeBase shape) : base(form, shape) { }

		/// <summary>
		/// Steps one place forward: with A, B, C and A selected, the result is B, A, C. A shape
		/// already last stays last.
		/// </summary>
		public override void
        Apply()
        {
			var nextNode = owner.shapes.Find(item).Next;
			owner.shapes.Remove(item);
			if (nextNode != null)
				owner.shapes.AddAfter(nextNode, item);
			else
				owner.shapes.AddLast(item);
			owner.InvalidateCanvas();
		}

		public override string
        Description
        {
			get { return StringDecoder.Lookup(1450685126) + item.GetDisplayName() + StringDecoder.Lookup(1450685067); }
		}
	}

	/// <summary>
	/// First half of ForceRelayout: grows by one pixel, then queues ShrinkForm to undo the change.
	/// </summary>
	private void
    GrowForm() {
		Size a = Size;
		Size e = Size;
		Size = new Size(a.Width + 1, e.Height + 1);
		Invoke(new MethodInvoker(ShrinkForm));
	}

	private void
    ShrinkForm() {
		Size a = Size;
		Size e = Size;
		Size = new Size(a.Width - 1, e.Height - 1);
	}

	private void
    OnPasteBackgroundClick(object a, EventArgs e) {
		PasteAsBackground();
	}

	private void
    OnPasteShapeClick(object a, EventArgs e) {
		PasteAsShape();
	}

	private void
    ShowUpdateLink() {
		updateLinkLabel.Visible = true;
		updateLinkLabel.Enabled = true;
	}
}
