using ObmeNex.Views.Core;
namespace ObmeNex.Views.Image
{
    partial class ImageView
    {

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageView));
            this.imageZoom1 = new ImageZoom.ImageZoom();
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.rotateClockwisebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.rotateCounterClockwiseBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.resizeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.cropBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.components.Add(this.saveFileDialog1);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageZoom1
            // 
            this.imageZoom1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imageZoom1.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageZoom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageZoom1.Image = ((System.Drawing.Image)(resources.GetObject("imageZoom1.Image")));
            this.imageZoom1.InnerMargin = 0;
            this.imageZoom1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.imageZoom1.Location = new System.Drawing.Point(0, 0);
            this.imageZoom1.MenuEnabled = false;
            this.imageZoom1.Name = "imageZoom1";
            this.imageZoom1.QuickRotate = true;
            this.imageZoom1.QuickScroll = true;
            this.imageZoom1.QuickZoom = true;
            this.imageZoom1.RasterResolution = 96;
            this.imageZoom1.Size = new System.Drawing.Size(958, 596);
            this.imageZoom1.TabIndex = 0;
            this.imageZoom1.ZoomFactor = 90F;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rotateClockwisebarButtonItem,
            this.rotateCounterClockwiseBarButtonItem,
            this.resizeBarButtonItem,
            this.cropBarButtonItem});
            this.barManager1.MaxItemId = 4;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rotateClockwisebarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.rotateCounterClockwiseBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.resizeBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cropBarButtonItem)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // rotateClockwisebarButtonItem
            // 
            this.rotateClockwisebarButtonItem.Caption = "Rotate Clockwise";
            this.rotateClockwisebarButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("rotateClockwisebarButtonItem.Glyph")));
            this.rotateClockwisebarButtonItem.Id = 0;
            this.rotateClockwisebarButtonItem.Name = "rotateClockwisebarButtonItem";
            this.rotateClockwisebarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rotateClockwisebarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateClockwisebarButtonItem_ItemClick);
            // 
            // rotateCounterClockwiseBarButtonItem
            // 
            this.rotateCounterClockwiseBarButtonItem.Caption = "Rotate Counterclockwise ";
            this.rotateCounterClockwiseBarButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("rotateCounterClockwiseBarButtonItem.Glyph")));
            this.rotateCounterClockwiseBarButtonItem.Id = 1;
            this.rotateCounterClockwiseBarButtonItem.Name = "rotateCounterClockwiseBarButtonItem";
            this.rotateCounterClockwiseBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rotateCounterClockwiseBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateCounterClockwiseBarButtonItem_ItemClick);
            // 
            // resizeBarButtonItem
            // 
            this.resizeBarButtonItem.Caption = "Resize";
            this.resizeBarButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("resizeBarButtonItem.Glyph")));
            this.resizeBarButtonItem.Id = 2;
            this.resizeBarButtonItem.Name = "resizeBarButtonItem";
            this.resizeBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.resizeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resizeBarButtonItem_ItemClick);
            // 
            // cropBarButtonItem
            // 
            this.cropBarButtonItem.Caption = "Crop";
            this.cropBarButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("cropBarButtonItem.Glyph")));
            this.cropBarButtonItem.Id = 3;
            this.cropBarButtonItem.Name = "cropBarButtonItem";
            this.cropBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.cropBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cropBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(958, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 596);
            this.barDockControlBottom.Size = new System.Drawing.Size(958, 31);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 596);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(958, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 596);
            // 
            // ImageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.imageZoom1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ImageView";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        


        #endregion

        public ImageZoom.ImageZoom imageZoom1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem rotateClockwisebarButtonItem;
        private DevExpress.XtraBars.BarButtonItem rotateCounterClockwiseBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem resizeBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem cropBarButtonItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
