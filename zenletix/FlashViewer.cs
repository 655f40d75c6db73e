/*
 * Plays SWF files in a viewer by hosting a Flash ActiveX control that fills the viewer and is set
 * up from designer resources.
 */
using ObmeNex.Views.Core;
using AxShockwaveFlashObjects;

[SupportedExtensions("SWF")]
[ExtensionsGroupName("Flash animations")]
internal sealed class FlashViewer : Viewer
{
	private System.ComponentModel.IContainer components = null;
	private AxShockwaveFlash flash1;

	public FlashViewer()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Дизайнер компонентов

	/// <summary>
	/// Требуемый метод для поддержки конструктора - не изменяйте 
	/// содержимое этого метода с помощью редактора кода.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashViewer));
		this.flash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
		((System.ComponentModel.ISupportInitialize)(this.flash1)).BeginInit();
		this.SuspendLayout();
		// 
		// flash1
		// 
		this.flash1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flash1.Enabled = true;
		this.flash1.Location = new System.Drawing.Point(0, 0);
		this.flash1.Name = "flash1";
		this.flash1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("flash1.OcxState")));
		this.flash1.Size = new System.Drawing.Size(958, 627);
		this.flash1.TabIndex = 0;
		// 
		// FlashViewer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Controls.Add(this.flash1);
		this.Name = "FlashViewer";
		((System.ComponentModel.ISupportInitialize)(this.flash1)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	public override void Open(string fileName)
	{
		base.Open(fileName);
		flash1.Movie = fileName;
		// Loop is set before Play so the movie restarts when it ends.
		flash1.Loop = true;
		flash1.Play();
	}

}
