using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Names one highlighting definition: its name and the file (or resource) that holds it.
/// An index of definitions is an XML list: &lt;SyntaxModes&gt;&lt;Mode file="…" name="…"/&gt;…&lt;/SyntaxModes&gt;.
/// </summary>
internal sealed class ConfigKey
{
	private readonly string fileName;
	private readonly string name;

	public ConfigKey(string fileName, string name)
	{
		this.fileName = fileName;
		this.name = name;
	}

	public string FileName
	{
		get { return fileName; }
	}

	public string GetName()
	{
		return name;
	}

	/// <summary>Reads the definitions listed in an index stream.</summary>
	public static List<ConfigKey> ReadList(Stream stream)
	{
		List<ConfigKey> keys = new List<ConfigKey>();
		XmlTextReader reader = new XmlTextReader(stream);
		reader.XmlResolver = null;
		while (reader.Read())
		{
			if (reader.NodeType == XmlNodeType.Element && reader.Name == "Mode")
				keys.Add(new ConfigKey(reader.GetAttribute("file"), reader.GetAttribute("name")));
		}
		reader.Close();
		return keys;
	}
}
