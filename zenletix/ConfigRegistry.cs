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

	private readonly Dictionary<string, HighlightingDefinition> loaded = new Dictionary<string, HighlightingDefinition>();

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

	/// <summary>The definition of this name, loaded once (ConfigLoader); a ConfigException when none has it.</summary>
	public HighlightingDefinition Load(string name)
	{
		HighlightingDefinition config;
		if (!loaded.TryGetValue(name, out config))
		{
			KeyValuePair<ConfigKey, IXmlReaderFactory> found = Find(name);
			if (found.Key == null)
				throw new ConfigException(name);
			config = ConfigLoader.LoadConfig(found.Key, found.Value.OpenDefinitionReader(found.Key));
			loaded[name] = config;
		}
		return config;
	}

	/// <summary>The definition that lists this file extension (with its dot), or null.</summary>
	public HighlightingDefinition FindForExtension(string extension)
	{
		foreach (string name in definitions.Keys)
		{
			HighlightingDefinition config = Load(name);
			if (config.HasExtension(extension))
				return config;
		}
		return null;
	}
}
