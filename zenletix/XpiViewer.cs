#pragma warning disable 1591
using System.IO;

[global::ObmeNex.Views.Core.ExtensionsGroupNameAttribute("XPInstall Files")]
[global::ObmeNex.Views.Core.SupportedExtensionsAttribute(new string[] {
		"XPI"})]
internal sealed class XpiViewer : ExtensionViewBase {
	
	private global::System.ComponentModel.IContainer components;
	
	protected override void Dispose(bool disposing) {
		if ((disposing && (this.components != null))) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent() {
		this.components = new global::System.ComponentModel.Container();
	}
}
