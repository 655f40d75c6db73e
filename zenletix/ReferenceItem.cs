using System.Xml;

/// <summary>
/// A named style of a highlighting definition that also paints a background (its element carries
/// the background attribute); ConfigLoader adds it to the definition like any other style.
/// </summary>
internal sealed class ReferenceItem : ColorStyle
{
    public ReferenceItem(XmlElement element) : base(element)
    {
    }
}
