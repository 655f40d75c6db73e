/*
 * Lets the user pick a target width and height for a source size through three mutually exclusive
 * options in one radio group: keep the source size, type exact pixels, or scale by a percentage.
 * The caller sets the source size, shows the form, then reads the target values. Loading the form
 * seeds the pixel spinners and runs calc_considering_zoom, which every option and spinner change
 * reruns to refresh the target fields and the labels. Start returns OK only when the keep-size
 * option is not selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Summary description for ScaleDialog.
/// </summary>
internal sealed class ScaleDialog : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Source size in pixels; the caller must set both before showing the form, because the Load
	/// handler reads them.
	/// </summary>
	private int m_original_horz_resolution = 0;
	private int m_original_vert_resolution = 0;
	/// <summary>
	/// Target size that calc_considering_zoom recomputes after each input change; GetTargetWidth
	/// and GetTargetHeight return these values.
	/// </summary>
	private int m_horz_resolution = 0;
	private int m_vert_resolution = 0;
	private double m_aspect_ratio = 0.0;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	internal DevExpress.XtraEditors.SimpleButton OkButton;
	private DevExpress.XtraEditors.CheckEdit radioButtonPercentage;
	private DevExpress.XtraEditors.CheckEdit radioButtonToResolution;
	private DevExpress.XtraEditors.LabelControl labelControl4;
	private DevExpress.XtraEditors.LabelControl labelControl5;
	public DevExpress.XtraEditors.SpinEdit PercentSpin;
	private DevExpress.XtraEditors.LabelControl labelControl6;
	private DevExpress.XtraEditors.GroupControl groupBox1;
	private DevExpress.XtraEditors.GroupControl groupBox2;
	private DevExpress.XtraEditors.LabelControl groupBox1_labelControl1;
	private DevExpress.XtraEditors.LabelControl groupBox2_labelControl1;
	private DevExpress.XtraEditors.LabelControl groupBox2_labelControl3;
	private DevExpress.XtraEditors.LabelControl groupBox2_labelControl2;
	private DevExpress.XtraEditors.CheckEdit checkProportionally;
	private DevExpress.XtraEditors.SpinEdit horz_resolution;
	private DevExpress.XtraEditors.SpinEdit vert_resolution;
	private System.Windows.Forms.PictureBox pictureBox1;

	/// <summary>
	/// The source and target sizes stay 0 until the setters are called and the form loads.
	/// </summary>
	public ScaleDialog()
	{
		InitializeComponent();
	}

	private void horz_Event(object sender, System.EventArgs e)
	{
		calc_considering_zoom();
	}

	private void vert_Event(object sender, System.EventArgs e)
	{
		calc_considering_zoom();
	}

	public int GetSourceWidth()
	{
		return m_original_horz_resolution;
	}

	public void SetSourceWidth(int value)
	{
		m_original_horz_resolution = value;
	}

	public int GetSourceHeight()
	{
		return m_original_vert_resolution;
	}

	public void SetSourceHeight(int value)
	{
		m_original_vert_resolution = value;
	}

	public int GetTargetWidth()
	{
		return m_horz_resolution;
	}

	public int GetTargetHeight()
	{
		return m_vert_resolution;
	}

	private void SettingsForm_Load(object sender, System.EventArgs e)
	{
		// Setting each spinner value raises its EditValueChanged event, so calc_considering_zoom
		// may already run here before the explicit call below.
		horz_resolution.Value = (decimal) GetSourceWidth();
		vert_resolution.Value = (decimal) GetSourceHeight();
		m_aspect_ratio = (double)GetSourceWidth()/GetSourceHeight();
		calc_considering_zoom();
	}

	private void calc_new_resolution_from_old()
	{
		// Clamps each side to at least 1. Integer division in percentage mode can round a small
		// side down to 0: a height of 1 at 50% gives 1*50/100 = 0, which becomes 1.
		if (m_vert_resolution<=0)
			m_vert_resolution = 1;
		if (m_horz_resolution<=0)
			m_horz_resolution = 1;
	}

	private void calc_considering_zoom()
	{
		// Exactly one branch runs, chosen by the checked radio option. If none is checked, the
		// targets and labels keep their previous values.
		if (checkProportionally.Checked)
		{
			m_horz_resolution = m_original_horz_resolution;
			m_vert_resolution = m_original_vert_resolution;
			groupBox2_labelControl3.Text = string.Format("Source: {0} x {1}",
				GetSourceWidth(), GetSourceHeight());
			groupBox1_labelControl1.Text = string.Format("Destination: {0} x {1}",
				m_horz_resolution, m_vert_resolution);
		}
		else if (radioButtonToResolution.Checked)
		{
			m_horz_resolution = Convert.ToInt32(horz_resolution.Value);
			m_vert_resolution = Convert.ToInt32(vert_resolution.Value);
			groupBox2_labelControl3.Text = string.Format("Source: {0} x {1}",
				m_original_horz_resolution, m_original_vert_resolution);
			groupBox1_labelControl1.Text = string.Format("Destination: {0} x {1}",
				m_horz_resolution, m_vert_resolution);
		}
		else if (radioButtonPercentage.Checked)
		{
			// Multiplies before dividing, so integer truncation happens once: 1920 at 150% gives
			// 1920*150/100 = 2880.
			m_horz_resolution = m_original_horz_resolution*Convert.ToInt32(PercentSpin.EditValue)/100;
			m_vert_resolution = m_original_vert_resolution*Convert.ToInt32(PercentSpin.EditValue)/100;
			calc_new_resolution_from_old();
			groupBox2_labelControl3.Text = string.Format("Source: {0} x {1}",
				m_original_horz_resolution, m_original_vert_resolution);
			groupBox1_labelControl1.Text = string.Format("Destination: {0} x {1}",
				m_horz_resolution, m_vert_resolution);
		}
	}

	private void radioButton_CheckedChanged(object sender, System.EventArgs e)
	{
		// Enables only the inputs that belong to the selected option, then recomputes the targets
		// for that option.
		horz_resolution.Enabled = radioButtonToResolution.Checked;
		vert_resolution.Enabled = radioButtonToResolution.Checked;
		labelControl5.Enabled = radioButtonToResolution.Checked;
		PercentSpin.Enabled = radioButtonPercentage.Checked;
		labelControl6.Enabled = radioButtonPercentage.Checked;
		calc_considering_zoom();
	}

	private void OKButton_Click(object sender, System.EventArgs e)
	{
		// With the keep-size option selected, DialogResult stays unset. Closing a modal dialog
		// that way reports Cancel, so the caller gets OK only for the pixel or percentage options.
		if (!checkProportionally.Checked)
		{
			this.DialogResult = DialogResult.OK;
		}
		Close();
	}

	private void Zoom_EditValueChanging(object sender, ChangingEventArgs e)
	{
		
	}

	private void Zoom_EditValueChanged(object sender, System.EventArgs e)
	{
		calc_considering_zoom();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// The component container is released only on an explicit Dispose, not during
		// finalization.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleDialog));
		this.horz_resolution = new DevExpress.XtraEditors.SpinEdit();
		this.vert_resolution = new DevExpress.XtraEditors.SpinEdit();
		this.OkButton = new DevExpress.XtraEditors.SimpleButton();
		this.radioButtonPercentage = new DevExpress.XtraEditors.CheckEdit();
		this.radioButtonToResolution = new DevExpress.XtraEditors.CheckEdit();
		this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
		this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
		this.PercentSpin = new DevExpress.XtraEditors.SpinEdit();
		this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
		this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
		this.checkProportionally = new DevExpress.XtraEditors.CheckEdit();
		this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
		this.groupBox1_labelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.groupBox2_labelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.groupBox2_labelControl3 = new DevExpress.XtraEditors.LabelControl();
		this.groupBox2_labelControl2 = new DevExpress.XtraEditors.LabelControl();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.horz_resolution.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.vert_resolution.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radioButtonPercentage.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radioButtonToResolution.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.PercentSpin.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.checkProportionally.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		this.SuspendLayout();
		// 
		// horz_resolution
		// 
		this.horz_resolution.EditValue = new decimal(new int[] {
														1,
														0,
														0,
														0});
		this.horz_resolution.Enabled = false;
		this.horz_resolution.Location = new System.Drawing.Point(32, 99);
		this.horz_resolution.Name = "horz_resolution";
		this.horz_resolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									  new DevExpress.XtraEditors.Controls.EditorButton()});
		this.horz_resolution.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
		this.horz_resolution.Properties.IsFloatValue = false;
		this.horz_resolution.Properties.Mask.EditMask = "r.n?";
		this.horz_resolution.Properties.MaxValue = new decimal(new int[] {
																  8000,
																  0,
																  0,
																  0});
		this.horz_resolution.Properties.MinValue = new decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
		this.horz_resolution.Size = new System.Drawing.Size(58, 20);
		this.horz_resolution.TabIndex = 3;
		this.horz_resolution.EditValueChanged += new System.EventHandler(this.horz_Event);
		// 
		// vert_resolution
		// 
		this.vert_resolution.EditValue = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
		this.vert_resolution.Enabled = false;
		this.vert_resolution.Location = new System.Drawing.Point(108, 99);
		this.vert_resolution.Name = "vert_resolution";
		this.vert_resolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton()});
		this.vert_resolution.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
		this.vert_resolution.Properties.IsFloatValue = false;
		this.vert_resolution.Properties.Mask.EditMask = "r.n?";
		this.vert_resolution.Properties.MaxValue = new decimal(new int[] {
																			 8000,
																			 0,
																			 0,
																			 0});
		this.vert_resolution.Properties.MinValue = new decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
		this.vert_resolution.Size = new System.Drawing.Size(58, 20);
		this.vert_resolution.TabIndex = 4;
		this.vert_resolution.EditValueChanged += new System.EventHandler(this.vert_Event);
		// 
		// OkButton
		// 
		this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		this.OkButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.OkButton.Appearance.Options.UseFont = true;
		this.OkButton.Image = ((System.Drawing.Image)(resources.GetObject("OKButton.Image")));
		this.OkButton.Location = new System.Drawing.Point(234, 398);
		this.OkButton.Name = "OKButton";
		this.OkButton.Size = new System.Drawing.Size(66, 26);
		this.OkButton.TabIndex = 5;
		this.OkButton.Text = "&Start";
		this.OkButton.Click += new System.EventHandler(this.OKButton_Click);
		// 
		// radioButtonPercentage
		// 
		this.radioButtonPercentage.Location = new System.Drawing.Point(30, 144);
		this.radioButtonPercentage.Name = "radioButtonPercentage";
		this.radioButtonPercentage.Properties.Caption = "with zoom: ";
		this.radioButtonPercentage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
		this.radioButtonPercentage.Properties.RadioGroupIndex = 0;
		this.radioButtonPercentage.Size = new System.Drawing.Size(242, 19);
		this.radioButtonPercentage.TabIndex = 7;
		this.radioButtonPercentage.TabStop = false;
		this.radioButtonPercentage.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
		// 
		// radioButtonToResolution
		// 
		this.radioButtonToResolution.Location = new System.Drawing.Point(30, 74);
		this.radioButtonToResolution.Name = "radioButtonToResolution";
		this.radioButtonToResolution.Properties.Caption = "To specified resolution";
		this.radioButtonToResolution.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
		this.radioButtonToResolution.Properties.RadioGroupIndex = 0;
		this.radioButtonToResolution.Size = new System.Drawing.Size(242, 19);
		this.radioButtonToResolution.TabIndex = 8;
		this.radioButtonToResolution.TabStop = false;
		this.radioButtonToResolution.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
		// 
		// labelControl4
		// 
		this.labelControl4.Enabled = false;
		this.labelControl4.Location = new System.Drawing.Point(96, 102);
		this.labelControl4.Name = "labelControl4";
		this.labelControl4.Size = new System.Drawing.Size(6, 13);
		this.labelControl4.TabIndex = 10;
		this.labelControl4.Text = "x";
		// 
		// labelControl5
		// 
		this.labelControl5.Enabled = false;
		this.labelControl5.Location = new System.Drawing.Point(172, 102);
		this.labelControl5.Name = "labelControl5";
		this.labelControl5.Size = new System.Drawing.Size(27, 13);
		this.labelControl5.TabIndex = 11;
		this.labelControl5.Text = "pixels";
		// 
		// PercentSpin
		// 
		this.PercentSpin.EditValue = new decimal(new int[] {
																   100,
																   0,
																   0,
																   0});
		this.PercentSpin.Enabled = false;
		this.PercentSpin.Location = new System.Drawing.Point(32, 169);
		this.PercentSpin.Name = "Zoom";
		this.PercentSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton()});
		this.PercentSpin.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
		this.PercentSpin.Properties.IsFloatValue = false;
		this.PercentSpin.Properties.Mask.EditMask = "r.n?";
		this.PercentSpin.Properties.MaxValue = new decimal(new int[] {
																			 1000,
																			 0,
																			 0,
																			 0});
		this.PercentSpin.Properties.MinValue = new decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
		this.PercentSpin.Size = new System.Drawing.Size(58, 20);
		this.PercentSpin.TabIndex = 12;
		this.PercentSpin.EditValueChanged += new System.EventHandler(this.Zoom_EditValueChanged);
		// 
		// labelControl6
		// 
		this.labelControl6.Enabled = false;
		this.labelControl6.Location = new System.Drawing.Point(96, 172);
		this.labelControl6.Name = "labelControl6";
		this.labelControl6.Size = new System.Drawing.Size(11, 13);
		this.labelControl6.TabIndex = 13;
		this.labelControl6.Text = "%";
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox1.Controls.Add(this.checkProportionally);
		this.groupBox1.Controls.Add(this.radioButtonToResolution);
		this.groupBox1.Controls.Add(this.radioButtonPercentage);
		this.groupBox1.Controls.Add(this.labelControl6);
		this.groupBox1.Controls.Add(this.horz_resolution);
		this.groupBox1.Controls.Add(this.PercentSpin);
		this.groupBox1.Controls.Add(this.vert_resolution);
		this.groupBox1.Controls.Add(this.labelControl5);
		this.groupBox1.Controls.Add(this.labelControl4);
		this.groupBox1.Location = new System.Drawing.Point(116, 26);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(302, 202);
		this.groupBox1.TabIndex = 15;
		this.groupBox1.Text = "Available Options";
		// 
		// checkProportionally
		// 
		this.checkProportionally.EditValue = true;
		this.checkProportionally.Location = new System.Drawing.Point(30, 30);
		this.checkProportionally.Name = "checkProportionally";
		this.checkProportionally.Properties.Caption = "Save aspect ratio";
		this.checkProportionally.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
		this.checkProportionally.Properties.RadioGroupIndex = 0;
		this.checkProportionally.Size = new System.Drawing.Size(242, 19);
		this.checkProportionally.TabIndex = 14;
		this.checkProportionally.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
		// 
		// groupBox2
		// 
		this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox2.Controls.Add(this.groupBox1_labelControl1);
		this.groupBox2.Controls.Add(this.groupBox2_labelControl1);
		this.groupBox2.Controls.Add(this.groupBox2_labelControl3);
		this.groupBox2.Controls.Add(this.groupBox2_labelControl2);
		this.groupBox2.Location = new System.Drawing.Point(116, 250);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(302, 142);
		this.groupBox2.TabIndex = 16;
		this.groupBox2.Text = "Resolutions";
		// 
		// groupBox1_labelControl1
		// 
		this.groupBox1_labelControl1.Location = new System.Drawing.Point(116, 85);
		this.groupBox1_labelControl1.Name = "groupBox1_labelControl1";
		this.groupBox1_labelControl1.Size = new System.Drawing.Size(54, 13);
		this.groupBox1_labelControl1.TabIndex = 3;
		this.groupBox1_labelControl1.Text = "x,x pixels";
		// 
		// groupBox2_labelControl1
		// 
		this.groupBox2_labelControl1.Location = new System.Drawing.Point(32, 85);
		this.groupBox2_labelControl1.Name = "groupBox2_labelControl1";
		this.groupBox2_labelControl1.Size = new System.Drawing.Size(46, 13);
		this.groupBox2_labelControl1.TabIndex = 2;
		this.groupBox2_labelControl1.Text = "Destination:";
		// 
		// groupBox2_labelControl3
		// 
		this.groupBox2_labelControl3.Location = new System.Drawing.Point(116, 47);
		this.groupBox2_labelControl3.Name = "groupBox2_labelControl3";
		this.groupBox2_labelControl3.Size = new System.Drawing.Size(54, 13);
		this.groupBox2_labelControl3.TabIndex = 1;
		this.groupBox2_labelControl3.Text = "x,x pixels";
		// 
		// groupBox2_labelControl2
		// 
		this.groupBox2_labelControl2.Location = new System.Drawing.Point(32, 47);
		this.groupBox2_labelControl2.Name = "groupBox2_labelControl2";
		this.groupBox2_labelControl2.Size = new System.Drawing.Size(61, 13);
		this.groupBox2_labelControl2.TabIndex = 0;
		this.groupBox2_labelControl2.Text = "Source:";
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
		// ScaleDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(534, 451);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.OkButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SettingsForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Resolution settings";
		this.Load += new System.EventHandler(this.SettingsForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.horz_resolution.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.vert_resolution.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radioButtonPercentage.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radioButtonToResolution.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.PercentSpin.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.checkProportionally.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}
