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
					realElement = new EllipseShape(a, e);
					break;
				case "ajfb":
					realElement = new LinkShape(a, e);
					break;
				case "9fbd3":
					realElement = new ImageShape(a, e);
					break;
				case "affb":
                    realElement = new LineShape(a, e);
					break;
				case "ccbc3":
                    realElement = new HighlightShape(a, e);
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
}
