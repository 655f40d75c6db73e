/*
 * Collects a target image size from three mutually exclusive radio options and exposes it through
 * NewWidth and NewHeight. The caller must set OriginalWidth and OriginalHeight before showing the
 * form, because the Load handler copies them into the pixel spin editors. Every change to an
 * option or spin value leads to UpdateSummary, which recomputes newWidth and newHeight and
 * refreshes the summary labels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ObmeNex.Views.Image
{
	/// <summary>
	/// A caller can treat an OK result as the signal to resize and then read NewWidth and
	/// NewHeight. Any other result means the original size was kept.
	/// </summary>
	public class ImageResizeForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// This is the base for all three options. The Load handler copies it into the pixel spin
		/// editors, and UpdateSummary multiplies it by the percentage.
		/// </summary>
		private int originalWidth;
		private int originalHeight;
		/// <summary>
		/// Written only by UpdateSummary and the zero clamp, so they reflect whichever option was
		/// last active.
		/// </summary>
		private int newWidth;
		private int newHeight;
		private double OriginalAspect;
		private System.ComponentModel.IContainer components;
        internal DevExpress.XtraEditors.SimpleButton OKButton;
		private DevExpress.XtraEditors.CheckEdit percentageCheckEdit;
		private DevExpress.XtraEditors.CheckEdit customCheckEdit;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl pixelsTitleLabel;
		public DevExpress.XtraEditors.SpinEdit percentageSpinEdit;
		private DevExpress.XtraEditors.LabelControl percentageTitleLabel;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.LabelControl newSizeLabel;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl originalSizeLabel;
		private DevExpress.XtraEditors.LabelControl labelControl1;
        private CheckEdit originalCheckEdit;
		private DevExpress.XtraEditors.SpinEdit widthSpinEdit;
		private DevExpress.XtraEditors.SpinEdit heightSpinEdit;
        private PictureBox pictureBox1;

		public ImageResizeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This also fires for the assignment in the Load handler. When the custom option is not
		/// checked, UpdateSummary ignores the spin values, so those early calls only refresh the
		/// labels.
		/// </summary>
		private void widthSpinEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSummary();
		}

		private void heightSpinEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSummary();
		}

        /// <summary>
        /// Must be set before the form loads. A later change is never copied into the spin editor
        /// and only shows up at the next UpdateSummary.
        /// </summary>
        public int OriginalWidth
        {
            get { return originalWidth; }
            set { originalWidth = value; }
        }

        public int OriginalHeight
        {
            get { return originalHeight; }
            set { originalHeight = value; }
        }

        /// <summary>
        /// Holds the size computed by the most recent UpdateSummary. For example, 33% of a
        /// 640-pixel width gives 211. It stays 0 until Load runs.
        /// </summary>
        public int NewWidth
        {
            get { return newWidth; }
        }

        public int NewHeight
        {
            get { return newHeight; }
        }

		/// <summary>
		/// Assigning the spin values can raise their EditValueChanged handlers. The explicit
		/// UpdateSummary afterwards fills the labels even if no value changed. The original-size
		/// option is checked by default.
		/// </summary>
		private void ImageResizeForm_Load(object sender, System.EventArgs e)
		{

			// Starts the custom option at the original size, so switching to it shows no change
			// until the user edits a value.
			widthSpinEdit.Value = OriginalWidth;
			heightSpinEdit.Value = OriginalHeight;
			OriginalAspect = (double)OriginalWidth / OriginalHeight;
			UpdateSummary();
		}

		/// <summary>
		/// Only the percentage path calls this clamp. The pixel spin editors already enforce a
		/// minimum of 1, up to 8000.
		/// </summary>
		private void EnsureNewSizeHasNoZeroes()
		{
			// Reads through the properties but writes the fields, because NewWidth and NewHeight
			// have no setters.
			if (NewHeight <= 0)
				newHeight = 1;
			if (NewWidth <= 0)
				newWidth = 1;
		}

		/// <summary>
		/// At most one branch runs, because the three check edits share RadioGroupIndex 0.
		/// </summary>
		private void UpdateSummary()
		{
			if (originalCheckEdit.Checked == true)
			{
				newWidth = originalWidth;
				newHeight = originalHeight;
                originalSizeLabel.Text = string.Format("{0} x {1}", OriginalWidth, OriginalHeight);
                newSizeLabel.Text = string.Format("{0} x {1}", newWidth, newHeight);
			}
			else if (customCheckEdit.Checked == true)
			{
				// Both pixel spin editors hold whole numbers (IsFloatValue is false), so the
				// conversion keeps the value as shown. For example, 800 and 600 give the label 800
				// x 600.
				newWidth = System.Convert.ToInt32(widthSpinEdit.Value);
				newHeight = System.Convert.ToInt32(heightSpinEdit.Value);
				originalSizeLabel.Text = string.Format("{0} x {1}", originalWidth, originalHeight);
                newSizeLabel.Text = string.Format("{0} x {1}", newWidth, newHeight);
			}
			else if (percentageCheckEdit.Checked == true)
			{
				// Integer arithmetic truncates. For example, 640 px at 33% gives 21120 / 100 =
				// 211, while 2 px at 10% gives 0, which the next call raises to 1. The percentage
				// spin editor allows 1 to 1000.
				newWidth = (originalWidth) * System.Convert.ToInt32(percentageSpinEdit.EditValue) / 100;
				newHeight = (originalHeight) * System.Convert.ToInt32(percentageSpinEdit.EditValue) / 100;
				EnsureNewSizeHasNoZeroes();
				originalSizeLabel.Text = string.Format("{0} x {1}",originalWidth, originalHeight);
                newSizeLabel.Text = string.Format("{0} x {1}", newWidth, newHeight);
			}
		}

		/// <summary>
		/// Shared CheckedChanged handler for all three radio options. It enables only the inputs
		/// that belong to the checked option, then recomputes the summary.
		/// </summary>
		private void originalCheckEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			// The spin editors start disabled in InitializeComponent. Only this handler enables
			// them, so the pixel inputs accept input only while the custom option is checked.
			widthSpinEdit.Enabled = customCheckEdit.Checked;
			heightSpinEdit.Enabled = customCheckEdit.Checked;
			pixelsTitleLabel.Enabled = customCheckEdit.Checked;
			percentageSpinEdit.Enabled = percentageCheckEdit.Checked;
			percentageTitleLabel.Enabled = percentageCheckEdit.Checked;
			UpdateSummary();
		}

		/// <summary>
		/// When the original size is chosen, the form closes without setting OK, so a modal caller
		/// gets Cancel and can skip the resize.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if (originalCheckEdit.Checked == false)
				this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void percentageSpinEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
		}

		/// <summary>
		/// This runs even while the percentage option is unchecked. UpdateSummary then takes
		/// another branch, so the new percentage has no effect on the result.
		/// </summary>
		private void percentageSpinEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSummary();
		}

		/// <summary>
		/// Disposes the designer's component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is false when called from a finalizer. In that case the managed components
			// must not be touched, so only the base class cleans up.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All three check edits use the radio style with RadioGroupIndex 0, so checking one
		/// unchecks the others. The original option starts checked, the pixel editors start at 1
		/// and the percentage at 100. Every CheckedChanged event goes to the one shared handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageResizeForm));
			this.widthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.heightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.OKButton = new DevExpress.XtraEditors.SimpleButton();
			this.percentageCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.customCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.pixelsTitleLabel = new DevExpress.XtraEditors.LabelControl();
			this.percentageSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.percentageTitleLabel = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.originalCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.newSizeLabel = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.originalSizeLabel = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.widthSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.heightSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.percentageCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.percentageSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.originalCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// widthSpinEdit
			// 
			this.widthSpinEdit.EditValue = new decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.widthSpinEdit.Enabled = false;
			this.widthSpinEdit.Location = new System.Drawing.Point(32, 99);
			this.widthSpinEdit.Name = "widthSpinEdit";
			this.widthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.widthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.widthSpinEdit.Properties.IsFloatValue = false;
			this.widthSpinEdit.Properties.Mask.EditMask = "f0";
			this.widthSpinEdit.Properties.MaxValue = new decimal(new int[] {
																			   8000,
																			   0,
																			   0,
																			   0});
			this.widthSpinEdit.Properties.MinValue = new decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.widthSpinEdit.Size = new System.Drawing.Size(58, 20);
			this.widthSpinEdit.TabIndex = 3;
			this.widthSpinEdit.EditValueChanged += new System.EventHandler(this.widthSpinEdit_EditValueChanged);
			// 
			// heightSpinEdit
			// 
			this.heightSpinEdit.EditValue = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.heightSpinEdit.Enabled = false;
			this.heightSpinEdit.Location = new System.Drawing.Point(108, 99);
			this.heightSpinEdit.Name = "heightSpinEdit";
			this.heightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton()});
			this.heightSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.heightSpinEdit.Properties.IsFloatValue = false;
			this.heightSpinEdit.Properties.Mask.EditMask = "f0";
			this.heightSpinEdit.Properties.MaxValue = new decimal(new int[] {
																				8000,
																				0,
																				0,
																				0});
			this.heightSpinEdit.Properties.MinValue = new decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			this.heightSpinEdit.Size = new System.Drawing.Size(58, 20);
			this.heightSpinEdit.TabIndex = 4;
			this.heightSpinEdit.EditValueChanged += new System.EventHandler(this.heightSpinEdit_EditValueChanged);
			// 
			// OKButton
			// 
			this.OKButton.Anchor = AnchorStyles.Bottom;
			this.OKButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OKButton.Appearance.Options.UseFont = true;
			this.OKButton.Image = ((System.Drawing.Image)(resources.GetObject("OKButton.Image")));
			this.OKButton.Location = new System.Drawing.Point(234, 398);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(66, 26);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// percentageCheckEdit
			// 
			this.percentageCheckEdit.Location = new System.Drawing.Point(30, 144);
			this.percentageCheckEdit.Name = "percentageCheckEdit";
			this.percentageCheckEdit.Properties.Caption = "Percentage of original width x height:";
			this.percentageCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.percentageCheckEdit.Properties.RadioGroupIndex = 0;
			this.percentageCheckEdit.Size = new System.Drawing.Size(242, 19);
			this.percentageCheckEdit.TabIndex = 7;
			this.percentageCheckEdit.TabStop = false;
			this.percentageCheckEdit.CheckedChanged += new System.EventHandler(this.originalCheckEdit_CheckedChanged);
			// 
			// customCheckEdit
			// 
			this.customCheckEdit.Location = new System.Drawing.Point(30, 74);
			this.customCheckEdit.Name = "customCheckEdit";
			this.customCheckEdit.Properties.Caption = "Custom width x height";
			this.customCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.customCheckEdit.Properties.RadioGroupIndex = 0;
			this.customCheckEdit.Size = new System.Drawing.Size(242, 19);
			this.customCheckEdit.TabIndex = 8;
			this.customCheckEdit.TabStop = false;
			this.customCheckEdit.CheckedChanged += new System.EventHandler(this.originalCheckEdit_CheckedChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Enabled = false;
			this.labelControl2.Location = new System.Drawing.Point(96, 102);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(6, 13);
			this.labelControl2.TabIndex = 10;
			this.labelControl2.Text = "x";
			// 
			// pixelsTitleLabel
			// 
			this.pixelsTitleLabel.Enabled = false;
			this.pixelsTitleLabel.Location = new System.Drawing.Point(172, 102);
			this.pixelsTitleLabel.Name = "pixelsTitleLabel";
			this.pixelsTitleLabel.Size = new System.Drawing.Size(27, 13);
			this.pixelsTitleLabel.TabIndex = 11;
			this.pixelsTitleLabel.Text = "pixels";
			// 
			// percentageSpinEdit
			// 
			this.percentageSpinEdit.EditValue = new decimal(new int[] {
																		  100,
																		  0,
																		  0,
																		  0});
			this.percentageSpinEdit.Enabled = false;
			this.percentageSpinEdit.Location = new System.Drawing.Point(32, 169);
			this.percentageSpinEdit.Name = "percentageSpinEdit";
			this.percentageSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton()});
			this.percentageSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.percentageSpinEdit.Properties.IsFloatValue = false;
			this.percentageSpinEdit.Properties.Mask.EditMask = "f0";
			this.percentageSpinEdit.Properties.MaxValue = new decimal(new int[] {
																					1000,
																					0,
																					0,
																					0});
			this.percentageSpinEdit.Properties.MinValue = new decimal(new int[] {
																					1,
																					0,
																					0,
																					0});
			this.percentageSpinEdit.Size = new System.Drawing.Size(58, 20);
			this.percentageSpinEdit.TabIndex = 12;
			this.percentageSpinEdit.EditValueChanged += new System.EventHandler(this.percentageSpinEdit_EditValueChanged);
			// 
			// percentageTitleLabel
			// 
			this.percentageTitleLabel.Enabled = false;
			this.percentageTitleLabel.Location = new System.Drawing.Point(96, 172);
			this.percentageTitleLabel.Name = "percentageTitleLabel";
			this.percentageTitleLabel.Size = new System.Drawing.Size(11, 13);
			this.percentageTitleLabel.TabIndex = 13;
			this.percentageTitleLabel.Text = "%";
			// 
			// groupControl1
			// 
			this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupControl1.Controls.Add(this.originalCheckEdit);
			this.groupControl1.Controls.Add(this.customCheckEdit);
			this.groupControl1.Controls.Add(this.percentageCheckEdit);
			this.groupControl1.Controls.Add(this.percentageTitleLabel);
			this.groupControl1.Controls.Add(this.widthSpinEdit);
			this.groupControl1.Controls.Add(this.percentageSpinEdit);
			this.groupControl1.Controls.Add(this.heightSpinEdit);
			this.groupControl1.Controls.Add(this.pixelsTitleLabel);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Location = new System.Drawing.Point(116, 26);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(302, 202);
			this.groupControl1.TabIndex = 15;
			this.groupControl1.Text = "Resize settings";
			// 
			// originalCheckEdit
			// 
			this.originalCheckEdit.EditValue = true;
			this.originalCheckEdit.Location = new System.Drawing.Point(30, 30);
			this.originalCheckEdit.Name = "originalCheckEdit";
			this.originalCheckEdit.Properties.Caption = "Original size";
			this.originalCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.originalCheckEdit.Properties.RadioGroupIndex = 0;
			this.originalCheckEdit.Size = new System.Drawing.Size(242, 19);
			this.originalCheckEdit.TabIndex = 14;
			this.originalCheckEdit.CheckedChanged += new System.EventHandler(this.originalCheckEdit_CheckedChanged);
			// 
			// groupControl2
			// 
			this.groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupControl2.Controls.Add(this.newSizeLabel);
			this.groupControl2.Controls.Add(this.labelControl6);
			this.groupControl2.Controls.Add(this.originalSizeLabel);
			this.groupControl2.Controls.Add(this.labelControl1);
			this.groupControl2.Location = new System.Drawing.Point(116, 250);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(302, 142);
			this.groupControl2.TabIndex = 16;
			this.groupControl2.Text = "Size setting summary";
			// 
			// newSizeLabel
			// 
			this.newSizeLabel.Location = new System.Drawing.Point(116, 85);
			this.newSizeLabel.Name = "newSizeLabel";
			this.newSizeLabel.Size = new System.Drawing.Size(54, 13);
			this.newSizeLabel.TabIndex = 3;
			this.newSizeLabel.Text = "0 x 0 pixels";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(32, 85);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(46, 13);
			this.labelControl6.TabIndex = 2;
			this.labelControl6.Text = "New size:";
			// 
			// originalSizeLabel
			// 
			this.originalSizeLabel.Location = new System.Drawing.Point(116, 47);
			this.originalSizeLabel.Name = "originalSizeLabel";
			this.originalSizeLabel.Size = new System.Drawing.Size(54, 13);
			this.originalSizeLabel.TabIndex = 1;
			this.originalSizeLabel.Text = "0 x 0 pixels";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(32, 47);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(61, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Original size:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 17;
			this.pictureBox1.TabStop = false;
			// 
			// ImageResizeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 451);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageResizeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Resize Image";
			this.Load += new System.EventHandler(this.ImageResizeForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.widthSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.heightSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.percentageCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.percentageSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.originalCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
