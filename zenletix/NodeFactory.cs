using System;
using System.Xml.XPath; 

sealed class NodeFactory
{
	public static ShapeBase CreateNode(IViewOptions a, bool resize, XPathNavigator e)
	{
		string adElementData = e.GetAttribute("ctype", String.Empty);
		ShapeBase realElement = null;
		
		if (adElementData != null)
		{
		    switch (adElementData)
		    {
				case "aaaa":
					realElement = new RectangleShape(a, e);
			        break;
			    case "affb3":
                    realElement = new CropRegion(a, e, resize);
					break;
				case "django":
					realElement = new ScaleEffect(a, e);
					break;
				case "bfaa":
					realElement = new PenShape(a, e);
					break;
				case "ajfb":
					realElement = new LinkShape(a, e);
					break;
				case "9fbd3":
					realElement = new ImageElement(a, e);
					break;
				case "affb":
                    realElement = new RadioChoiceField(a, e);
					break;
				case "ccbc3":
                    realElement = new MarkerShape(a, e);
					break;
				case "dffa":
					realElement = new BrushStroke(a, e);
					break;
				case "efbfaa":
					realElement = new TwoPointRegionShape(a, e);
					break;
				case "abma":
					realElement = new TextAnnotation(a, e);
					break; 
			}
		}

		return realElement;
	}

	/// <summary>
	/// The ctype under which CreateNode rebuilds the shape; null for a shape it does not know.
	/// </summary>
	public static string GetTypeKey(ShapeBase shape)
	{
		Type type = shape.GetType();
		if (type == typeof(RectangleShape)) return "aaaa";
		if (type == typeof(CropRegion)) return "affb3";
		if (type == typeof(ScaleEffect)) return "django";
		if (type == typeof(PenShape)) return "bfaa";
		if (type == typeof(LinkShape)) return "ajfb";
		if (type == typeof(ImageElement)) return "9fbd3";
		if (type == typeof(RadioChoiceField)) return "affb";
		if (type == typeof(MarkerShape)) return "ccbc3";
		if (type == typeof(BrushStroke)) return "dffa";
		if (type == typeof(TwoPointRegionShape)) return "efbfaa";
		if (type == typeof(TextAnnotation)) return "abma";
		return null;
	}
}
