/*
 * The base of the slide-show viewers (PowerPointViewer2 for PPTX): a tool bar (delete slide, export
 * slide as a picture, insert a picture as a new slide), the slide thumbnails in a list on the left and
 * the chosen slide in a zoomable picture view on the right. A subclass reads the presentation, fills
 * thumbnailImages and thumbnailList (one item a slide, in order) and shows a slide in slideViewer when
 * ShowSlidePreview is called; the base calls it when a thumbnail is chosen, and routes the tool bar
 * to DeleteButton_Click, ExportSelectedSlide and InsertPicture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObmeNex.Views.Core;

internal class PowerPointViewer : Viewer
{
    protected SaveFileDialog saveFileDialog;
    protected SaveFileDialog exportFileDialog;
    protected OpenFileDialog openFileDialog;
    protected ImageList thumbnailImages;
    protected ListView thumbnailList;
    protected ImageZoom.ImageZoom slideViewer;
    private ToolStrip toolBar;
    private SplitContainer splitContainer;

    public PowerPointViewer()
    {
        saveFileDialog = new SaveFileDialog();
        exportFileDialog = new SaveFileDialog();
        openFileDialog = new OpenFileDialog();
        thumbnailImages = new ImageList();
        thumbnailList = new ListView();
        slideViewer = new ImageZoom.ImageZoom();
        toolBar = new ToolStrip();
        splitContainer = new SplitContainer();
        SuspendLayout();

        saveFileDialog.Filter = "PowerPoint presentations (*.pptx)|*.pptx";
        saveFileDialog.DefaultExt = "pptx";
        openFileDialog.Filter = "Pictures|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff|All files|*.*";

        thumbnailImages.ColorDepth = ColorDepth.Depth32Bit;
        thumbnailList.Dock = DockStyle.Fill;
        thumbnailList.View = View.LargeIcon;
        thumbnailList.MultiSelect = false;
        thumbnailList.HideSelection = false;
        thumbnailList.LargeImageList = thumbnailImages;
        thumbnailList.SelectedIndexChanged += ThumbnailList_SelectedIndexChanged;
        thumbnailList.KeyDown += ThumbnailList_KeyDown;

        slideViewer.Dock = DockStyle.Fill;

        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Panel1.Controls.Add(thumbnailList);
        splitContainer.Panel2.Controls.Add(slideViewer);

        toolBar.Dock = DockStyle.Top;
        toolBar.GripStyle = ToolStripGripStyle.Hidden;
        toolBar.Items.Add("Delete slide", null, delegate { DeleteButton_Click(); });
        toolBar.Items.Add("Export slide", null, delegate { ExportSelectedSlide(); });
        toolBar.Items.Add("Insert picture", null, delegate { InsertPicture(); });

        Controls.Add(splitContainer);
        Controls.Add(toolBar);
        Size = new Size(800, 600);
        // Sized before the splitter is placed, and the list keeps its width as the window grows.
        splitContainer.Size = Size;
        splitContainer.FixedPanel = FixedPanel.Panel1;
        splitContainer.SplitterDistance = 250;
        ResumeLayout(false);
    }

    /// <summary>
    /// Shows the slide of the thumbnail in slideViewer.
    /// </summary>
    protected virtual void ShowSlidePreview(ListViewItem item)
    {
    }

    /// <summary>
    /// Removes the chosen slide.
    /// </summary>
    protected virtual void DeleteButton_Click()
    {
    }

    /// <summary>
    /// Saves the chosen slide as a picture.
    /// </summary>
    protected virtual void ExportSelectedSlide()
    {
    }

    /// <summary>
    /// Adds a picture the user chooses as a new slide.
    /// </summary>
    public virtual void InsertPicture()
    {
    }

    public override bool SupportsSave
    {
        get { return true; }
    }

    public override bool SupportsSaveAs
    {
        get { return true; }
    }

    private void ThumbnailList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (thumbnailList.SelectedItems.Count > 0)
            ShowSlidePreview(thumbnailList.SelectedItems[0]);
    }

    private void ThumbnailList_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
            DeleteButton_Click();
    }
}
