#pragma warning disable 1591
using Svg.Transforms;
using Svg;

[global::ObmeNex.Views.Core.ExtensionsGroupNameAttribute("Pictures")]
[global::ObmeNex.Views.Core.SupportedExtensionsAttribute(new string[] {
		"SVG"})]
internal sealed class SvgViewer : ImageViewer {
	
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
	
	public override void Open(string filePath) {
		this.OpenFilePath = filePath;
        SvgDocument doc = SvgDocument.Open(filePath);
        doc.Transforms = new SvgTransformCollection();

        doc.Transforms.Add(new SvgScale(2.0f, 2.0f));

        doc.Width = new SvgUnit(doc.Width.Type, doc.Width * 2.0f);
        doc.Height = new SvgUnit(doc.Height.Type, doc.Height * 2.0f);

        this.DisplayImage(doc.Draw());
	}
}
#pragma warning restore 1591
