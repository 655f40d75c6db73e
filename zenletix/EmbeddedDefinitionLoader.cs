/*
 * Supplies highlighting definitions from manifest resources of the executing assembly, with
 * resource names prefixed by the assembly's name. The constructor reads the list of definition
 * keys once from an index resource. OpenDefinitionReader then opens one definition's XML, found by
 * the key's file name.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

/// <summary>
/// Supplies highlighting definitions stored as resources of this assembly.
/// </summary>
internal sealed class EmbeddedDefinitionLoader : IXmlReaderFactory
{
	private List<ConfigKey> definitions;

	public EmbeddedDefinitionLoader()
	{
		Assembly assembly = Assembly.GetExecutingAssembly();
		string resourceNamespace = assembly.GetName().Name;
		Stream indexStream = assembly.GetManifestResourceStream(string.Format("{0}.DEFINITIONS_INDEX", resourceNamespace));
		// Without the index resource the list is left empty rather than null, so GetDefinitions
		// always returns a collection.
		if (indexStream != null)
		{
			definitions = ConfigKey.ReadList(indexStream);
			return;
		}
		definitions = new List<ConfigKey>();
	}

	public ICollection<ConfigKey> GetDefinitions()
	{
		// Returns the stored list itself, so every caller shares one instance.
		return definitions;
	}

	public XmlTextReader OpenDefinitionReader(ConfigKey key)
	{
		Assembly assembly = Assembly.GetExecutingAssembly();
		string resourceNamespace = assembly.GetName().Name;
		Stream definitionStream = assembly.GetManifestResourceStream(string.Format("{0}.RESOURCE_{1}", resourceNamespace, key.FileName));
		XmlTextReader reader = new XmlTextReader(definitionStream);
		// A null resolver stops the reader from fetching external resources, such as DTDs, that
		// the XML refers to.
		reader.XmlResolver = null;
		return reader;
	}

	public void RefreshDefinitions()
	{
	}
}
