/*
 * Lists ConfigKey definitions and opens an XmlTextReader for any one of them.
 */
using System.Collections.Generic;
using System.Xml;

internal interface IXmlReaderFactory
{
	XmlTextReader OpenDefinitionReader(ConfigKey key);
	ICollection<ConfigKey> GetDefinitions();
}
