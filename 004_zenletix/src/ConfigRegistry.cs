using System.Collections.Generic;

/// <summary>
/// The one registry of highlighting definitions: each provider's definitions by name, the
/// provider added last winning a name they share.
/// </summary>
internal sealed class ConfigRegistry
{
	private static readonly ConfigRegistry instance = new ConfigRegistry();

	private readonly Dictionary<string, KeyValuePair<ConfigKey, IXmlReaderFactory>> definitions =
		new Dictionary<string, KeyValuePair<ConfigKey, IXmlReaderFactory>>();

	private ConfigRegistry()
	{
	}

	public static ConfigRegistry GetInstance()
	{
		return instance;
	}

	public void AddDefinitionProvider(IXmlReaderFactory provider)
	{
		foreach (ConfigKey key in provider.GetDefinitions())
			definitions[key.GetName()] = new KeyValuePair<ConfigKey, IXmlReaderFactory>(key, provider);
	}

	/// <summary>The definition of this name and its provider; a null key when none has it.</summary>
	public KeyValuePair<ConfigKey, IXmlReaderFactory> Find(string name)
	{
		KeyValuePair<ConfigKey, IXmlReaderFactory> found;
		definitions.TryGetValue(name, out found);
		return found;
	}
}
