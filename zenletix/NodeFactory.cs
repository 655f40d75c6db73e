/*
 * Maps between shape classes and the ctype attribute stored in XML. CreateNode reads the attribute
 * from a navigator node and builds the matching shape from that node, and GetTypeKey gives the
 * reverse mapping. Both tables must stay in step, so that a shape saved under GetTypeKey's string
 * is rebuilt as the same class.
 */
using System;
using System.Xml.XPath; 

sealed class NodeFactory
{
	public static ShapeBase CreateNode(IViewOptions view, bool resize, XPathNavigator node)
	{
		// XPathNavigator.GetAttribute returns an empty string for a missing attribute, so a
		// missing or unknown ctype matches no case and the method returns null.
		string typeKey = node.GetAttribute("ctype", String.Empty);
		ShapeBase realElement = null;
		
		if (typeKey != null)
		{
		    switch (typeKey)
		    {
				case "aaaa":
					realElement = new RectangleShape(view, node);
			        break;
			    case "affb3":
                    // Only the crop region receives the resize flag.
                    realElement = new CropRegion(view, node, resize);
					break;
				case "django":
					realElement = new ScaleEffect(view, node);
					break;
				case "bfaa":
					realElement = new PenShape(view, node);
					break;
				case "ajfb":
					realElement = new LinkShape(view, node);
					break;
				case "9fbd3":
					realElement = new ImageElement(view, node);
					break;
				case "affb":
                    realElement = new RadioChoiceField(view, node);
					break;
				case "ccbc3":
                    realElement = new MarkerShape(view, node);
					break;
				case "dffa":
					realElement = new BrushStroke(view, node);
					break;
				case "efbfaa":
					realElement = new TwoPointRegionShape(view, node);
					break;
				case "abma":
					realElement = new TextAnnotation(view, node);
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
		// Types are compared exactly, so a subclass of a listed shape gets null.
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
