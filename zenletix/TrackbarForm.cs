/*
 * Tool window whose sliders and checkbox push colour settings into the shared DisplayMonitor
 * instance. After each change it raises StateChanged, whose subscribers are added and removed
 * through AddStateChanged and RemoveStateChanged. On closing it calls the callback given to the
 * constructor.
 */
using System;

using System.Windows.Forms;

sealed class TrackbarForm : Form
{
	public delegate void CloseCallback();

	/// <summary>
	/// May be null; FormClosedHandler checks before calling it.
	/// </summary>
	private readonly CloseCallback onClose;

	private event EventHandler<EventArgs> StateChanged;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TrackBar pboxSaturation;
	private System.Windows.Forms.TrackBar tboxVCrCb;
	private System.Windows.Forms.TrackBar tboxUCrCb;
	private System.Windows.Forms.TrackBar pboxHueOffset;
	private System.Windows.Forms.Button btnUcoverage;
	private System.Windows.Forms.Label lblHueOffset;
	private System.Windows.Forms.ImageList onTopColorMapping;
	private System.Windows.Forms.Label lblLowerTaskBar;
	private System.Windows.Forms.GroupBox grpTypeProjectionLowerLimit;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Button btnOffsetReset;
	private System.Windows.Forms.GroupBox grpUpperLimitAdjustment;
	private System.Windows.Forms.CheckBox chkWrapAroundSelection;
	private System.Windows.Forms.Label lblJustificationMethod;

	public TrackbarForm(CloseCallback onClose)
	{
		this.onClose = onClose;
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();

		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = 
			new System.ComponentModel.ComponentResourceManager(typeof(TrackbarForm));
		this.pboxSaturation = new System.Windows.Forms.TrackBar();
		this.tboxUCrCb = new System.Windows.Forms.TrackBar();
		this.tboxVCrCb = new System.Windows.Forms.TrackBar();
		this.pboxHueOffset = new System.Windows.Forms.TrackBar();
		this.btnUcoverage = new System.Windows.Forms.Button();
		this.lblHueOffset = new System.Windows.Forms.Label();
		this.onTopColorMapping = new System.Windows.Forms.ImageList(this.components);
		this.lblLowerTaskBar = new System.Windows.Forms.Label();
		this.grpTypeProjectionLowerLimit = new System.Windows.Forms.GroupBox();
		this.chkWrapAroundSelection = new System.Windows.Forms.CheckBox();
		this.btnOffsetReset = new System.Windows.Forms.Button();
		this.lblJustificationMethod = new System.Windows.Forms.Label();
		this.grpUpperLimitAdjustment = new System.Windows.Forms.GroupBox();
		this.label3 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.pboxSaturation)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tboxUCrCb)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tboxVCrCb)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pboxHueOffset)).BeginInit();
		this.grpTypeProjectionLowerLimit.SuspendLayout();
		this.grpUpperLimitAdjustment.SuspendLayout();
		this.SuspendLayout();
		// 
		// pboxSaturation
		// 
		this.pboxSaturation.Location = new System.Drawing.Point(140, 62);
		this.pboxSaturation.Maximum = 100;
		this.pboxSaturation.Minimum = -100;
		this.pboxSaturation.Name = "pboxSaturation";
		this.pboxSaturation.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.pboxSaturation.Size = new System.Drawing.Size(45, 115);
		this.pboxSaturation.TabIndex = 0;
		this.pboxSaturation.TickStyle = System.Windows.Forms.TickStyle.None;
		this.pboxSaturation.ValueChanged += new System.EventHandler(this.tboxSaturation_ValueChanged);
		// 
		// tboxUCrCb
		// 
		this.tboxUCrCb.Location = new System.Drawing.Point(13, 46);
		this.tboxUCrCb.Maximum = 180;
		this.tboxUCrCb.Minimum = -180;
		this.tboxUCrCb.Name = "tboxUCrCb";
		this.tboxUCrCb.Size = new System.Drawing.Size(104, 45);
		this.tboxUCrCb.TabIndex = 1;
		this.tboxUCrCb.TickStyle = System.Windows.Forms.TickStyle.None;
		this.tboxUCrCb.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
		// 
		// tboxVCrCb
		// 
		this.tboxVCrCb.Location = new System.Drawing.Point(140, 46);
		this.tboxVCrCb.Maximum = 100;
		this.tboxVCrCb.Minimum = -100;
		this.tboxVCrCb.Name = "tboxVCrCb";
		this.tboxVCrCb.Size = new System.Drawing.Size(154, 45);
		this.tboxVCrCb.TabIndex = 2;
		this.tboxVCrCb.TickStyle = System.Windows.Forms.TickStyle.None;
		this.tboxVCrCb.ValueChanged += new System.EventHandler(this.tboxVCrCb_ValueChanged);
		// 
		// pboxHueOffset
		// 
		this.pboxHueOffset.Location = new System.Drawing.Point(59, 19);
		this.pboxHueOffset.Maximum = 100;
		this.pboxHueOffset.Minimum = -100;
		this.pboxHueOffset.Name = "pboxHueOffset";
		this.pboxHueOffset.Size = new System.Drawing.Size(235, 45);
		this.pboxHueOffset.TabIndex = 7;
		this.pboxHueOffset.TickStyle = System.Windows.Forms.TickStyle.None;
		this.pboxHueOffset.ValueChanged += new System.EventHandler(this.tboxHueOffset_ValueChanged);
		// 
		// btnUcoverage
		// 
		this.btnUcoverage.Location = new System.Drawing.Point(13, 66);
		this.btnUcoverage.Name = "btnUcoverage";
		this.btnUcoverage.Size = new System.Drawing.Size(109, 23);
		this.btnUcoverage.TabIndex = 8;
		this.btnUcoverage.Text = "Reset";
		this.btnUcoverage.UseVisualStyleBackColor = true;
		this.btnUcoverage.Click += new System.EventHandler(this.btnHueOffsetReset);
		// 
		// lblHueOffset
		// 
		this.lblHueOffset.AutoSize = true;
		this.lblHueOffset.Location = new System.Drawing.Point(27, 30);
		this.lblHueOffset.Name = "lblHueOffset";
		this.lblHueOffset.Size = new System.Drawing.Size(77, 13);
		this.lblHueOffset.TabIndex = 12;
		this.lblHueOffset.Text = "0%";
		// 
		// onTopColorMapping
		// 
		this.onTopColorMapping.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.onTopColorMapping.ImageSize = new System.Drawing.Size(16, 16);
		this.onTopColorMapping.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// lblLowerTaskBar
		// 
		this.lblLowerTaskBar.AutoSize = true;
		this.lblLowerTaskBar.Location = new System.Drawing.Point(19, 19);
		this.lblLowerTaskBar.Name = "lblLowerTaskBar";
		this.lblLowerTaskBar.Size = new System.Drawing.Size(34, 13);
		this.lblLowerTaskBar.TabIndex = 13;
		this.lblLowerTaskBar.Text = "0%";
		// 
		// grpTypeProjectionLowerLimit
		// 
		this.grpTypeProjectionLowerLimit.Controls.Add(this.chkWrapAroundSelection);
		this.grpTypeProjectionLowerLimit.Controls.Add(this.btnOffsetReset);
		this.grpTypeProjectionLowerLimit.Controls.Add(this.lblJustificationMethod);
		this.grpTypeProjectionLowerLimit.Controls.Add(this.pboxSaturation);
		this.grpTypeProjectionLowerLimit.Controls.Add(this.lblHueOffset);
		this.grpTypeProjectionLowerLimit.Controls.Add(this.tboxVCrCb);
		this.grpTypeProjectionLowerLimit.Controls.Add(this.tboxUCrCb);
		this.grpTypeProjectionLowerLimit.Location = new System.Drawing.Point(12, 189);
		this.grpTypeProjectionLowerLimit.Name = "grpTypeProjectionLowerLimit";
		this.grpTypeProjectionLowerLimit.Size = new System.Drawing.Size(307, 183);
		this.grpTypeProjectionLowerLimit.TabIndex = 15;
		this.grpTypeProjectionLowerLimit.TabStop = false;
		this.grpTypeProjectionLowerLimit.Text = "Colour Temperature";
		// 
		// chkWrapAroundSelection
		// 
		this.chkWrapAroundSelection.AutoSize = true;
		this.chkWrapAroundSelection.Location = new System.Drawing.Point(189, 149);
		this.chkWrapAroundSelection.Name = "chkWrapAroundSelection";
		this.chkWrapAroundSelection.Size = new System.Drawing.Size(105, 17);
		this.chkWrapAroundSelection.TabIndex = 17;
		this.chkWrapAroundSelection.Text = "Invert";
		this.chkWrapAroundSelection.UseVisualStyleBackColor = true;
		this.chkWrapAroundSelection.CheckedChanged += new System.EventHandler(this.chkWrapAroundSelection_CheckedChanged);
		// 
		// btnOffsetReset
		// 
		this.btnOffsetReset.Location = new System.Drawing.Point(13, 143);
		this.btnOffsetReset.Name = "btnOffsetReset";
		this.btnOffsetReset.Size = new System.Drawing.Size(109, 23);
		this.btnOffsetReset.TabIndex = 16;
		this.btnOffsetReset.Text = "Reset";
		this.btnOffsetReset.UseVisualStyleBackColor = true;
		this.btnOffsetReset.Click += new System.EventHandler(this.btnVCrCbReset);
		// 
		// lblJustificationMethod
		// 
		this.lblJustificationMethod.AutoSize = true;
		this.lblJustificationMethod.Location = new System.Drawing.Point(137, 30);
		this.lblJustificationMethod.Name = "lblJustificationMethod";
		this.lblJustificationMethod.Size = new System.Drawing.Size(145, 13);
		this.lblJustificationMethod.TabIndex = 11;
		this.lblJustificationMethod.Text = "Saturation";
		// 
		// grpUpperLimitAdjustment
		// 
		this.grpUpperLimitAdjustment.Controls.Add(this.pboxHueOffset);
		this.grpUpperLimitAdjustment.Controls.Add(this.lblLowerTaskBar);
		this.grpUpperLimitAdjustment.Controls.Add(this.btnUcoverage);
		this.grpUpperLimitAdjustment.Location = new System.Drawing.Point(12, 80);
		this.grpUpperLimitAdjustment.Name = "grpUpperLimitAdjustment";
		this.grpUpperLimitAdjustment.Size = new System.Drawing.Size(307, 103);
		this.grpUpperLimitAdjustment.TabIndex = 16;
		this.grpUpperLimitAdjustment.TabStop = false;
		this.grpUpperLimitAdjustment.Text = "Hue Offset";
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(9, 9);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(310, 56);
		this.label3.TabIndex = 17;
		this.label3.Text = resources.GetString("label3.Text");
		// 
		// TrackbarForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(329, 383);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.grpUpperLimitAdjustment);
		this.Controls.Add(this.grpTypeProjectionLowerLimit);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "DisplayOptionsForm";
		this.Text = "Display Options";
		this.TopMost = true;
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedHandler);
		((System.ComponentModel.ISupportInitialize)(this.pboxSaturation)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tboxUCrCb)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tboxVCrCb)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pboxHueOffset)).EndInit();
		this.grpTypeProjectionLowerLimit.ResumeLayout(false);
		this.grpTypeProjectionLowerLimit.PerformLayout();
		this.grpUpperLimitAdjustment.ResumeLayout(false);
		this.grpUpperLimitAdjustment.PerformLayout();
		this.ResumeLayout(false);
	}

	private void FormClosedHandler(object sender, FormClosedEventArgs e)
	{
		if (onClose != null)
			onClose();
	}

	private void btnVCrCbReset(object sender, EventArgs e)
	{
		// Each assignment raises ValueChanged when the value actually changes. That handler sends
		// zero to DisplayMonitor and fires StateChanged once per moved slider.
		tboxVCrCb.Value = 0;
		pboxSaturation.Value = 0;
		tboxUCrCb.Value = 0;
	}

	public void AddStateChanged(EventHandler<EventArgs> handler)
	{
		StateChanged += handler;
	}

	public void RemoveStateChanged(EventHandler<EventArgs> handler)
	{
		StateChanged -= handler;
	}

	private void OnStateChanged(EventArgs e)
	{
		// Copying to a local first means a handler removed between the null check and the call
		// cannot cause a null invocation.
		EventHandler<EventArgs> handler = StateChanged;
		if (handler != null)
			handler(this, e);
	}

	private void tboxSaturation_ValueChanged(object sender, EventArgs e)
	{
		// The slider range of -100..100 becomes -1..1; for example, 25 gives 0.25.
		DisplayMonitor.GetInstance().SetSaturation(pboxSaturation.Value * 1f / 100f);
		OnStateChanged(e);
	}

	private void tboxVCrCb_ValueChanged(object sender, EventArgs e)
	{
		DisplayMonitor.GetInstance().SetBalance(tboxVCrCb.Value * 1f / 100f);
		OnStateChanged(e);
	}

	private void trackBar1_ValueChanged(object sender, EventArgs e)
	{
		// This slider is passed unscaled, over its range of -180..180.
		DisplayMonitor.GetInstance().SetHueAngle((float)tboxUCrCb.Value);
		OnStateChanged(e);
	}

	private void tboxHueOffset_ValueChanged(object sender, EventArgs e)
	{
		DisplayMonitor.GetInstance().SetHueOffset(pboxHueOffset.Value * 1f / 100f);
		// Intensity is one minus the absolute offset, times Maximum/100, which is one. An offset
		// of 0.4 or -0.4 gives 0.6, and ±1 gives 0.
		DisplayMonitor.GetInstance().SetIntensity(1f - Math.Abs(DisplayMonitor.GetInstance().GetHueOffset()) * 1f * pboxHueOffset.Maximum / 100f);
		OnStateChanged(e);
	}

	private void btnHueOffsetReset(object sender, EventArgs e)
	{
		// This goes through tboxHueOffset_ValueChanged, which also restores intensity, unless the
		// value is already 0.
		pboxHueOffset.Value = 0;
	}

	private void chkWrapAroundSelection_CheckedChanged(object sender, EventArgs e)
	{
		DisplayMonitor.GetInstance().SetInverted(chkWrapAroundSelection.Checked);
		OnStateChanged(e);
	}
}
