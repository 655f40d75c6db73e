using System.Xml;

internal interface IXmlReaderFactory
{
	XmlTextReader OpenDefinitionReader(ConfigKey key);
}
