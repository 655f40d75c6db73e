/*
 * Loads a highlighting definition from XML validated against a schema embedded in the assembly.
 * Loading first follows an optional parent reference through ConfigRegistry and loads the parent
 * into the same definition. It then adds extensions, styles, variables, a default style and action
 * entries. The document is loaded before any check of the collector's validation errors, so those
 * errors are only reported once the whole document has been read. Any failure comes out as a
 * ConfigException that names the key, and the reader is always closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

internal static partial class ConfigLoader
{
    public static HighlightingDefinition LoadConfig(ConfigKey key, XmlReader reader)
    {
        // Passing null makes the overload create a new definition from the document's root
        // attribute.
        HighlightingDefinition config = LoadConfig(null, key, reader);
        return config;
    }

    public static HighlightingDefinition LoadConfig(HighlightingDefinition config, ConfigKey key, XmlReader reader)
    {
        // These checks run before the try, so they are not wrapped in ConfigException and do not
        // close the reader.
        if (key == null)
            throw new ArgumentNullException(StringDecoder.Lookup(1450702454));

        if (reader == null)
            throw new ArgumentNullException(StringDecoder.Lookup(1450702407));

        try
        {
            ValidationCollector collector = new ValidationCollector();
            // The list starts as null, and the check near the end treats null as no errors.
            collector.ValidationErrors = null;

            XmlReaderSettings settings = new XmlReaderSettings();
            using (Stream schemaStream = typeof(ConfigLoader).Assembly.GetManifestResourceStream(StringDecoder.Lookup(1450702427)))
            using (XmlTextReader schemaReader = new XmlTextReader(schemaStream))
                settings.Schemas.Add(string.Empty, schemaReader);
            settings.Schemas.ValidationEventHandler += collector.OnValidation;
            settings.ValidationType = ValidationType.Schema;

            XmlDocument document = new XmlDocument();
            using (XmlReader validatingReader = XmlReader.Create(reader, settings))
                document.Load(validatingReader);

            if (config == null)
                config = new HighlightingDefinition(document.DocumentElement.Attributes[StringDecoder.Lookup(1450673869)].InnerText);

            if (document.DocumentElement.HasAttribute(StringDecoder.Lookup(1450702347)))
            {
                // A Key of null in the returned pair means the registry has no matching entry.
                KeyValuePair<ConfigKey, IXmlReaderFactory> parent = ConfigRegistry.GetInstance().Find(document.DocumentElement.GetAttribute(StringDecoder.Lookup(1450702347)));

                if (parent.Key == null)
                    throw new ConfigException(string.Concat(StringDecoder.Lookup(1450702361), document.DocumentElement.GetAttribute(StringDecoder.Lookup(1450702347))));

                // The parent's entries are added before this document's own entries. The recursive
                // call closes the parent reader in its own finally block.
                config = LoadConfig(config, parent.Key, parent.Value.OpenDefinitionReader(parent.Key));

                if (config == null)
                    return null;
            }

            if (document.DocumentElement.HasAttribute(StringDecoder.Lookup(1450702539)))
                config.Add(document.DocumentElement.GetAttribute(StringDecoder.Lookup(1450702539)).Split(new char[] { ';', '|' }));

            XmlElement styles = document.DocumentElement[StringDecoder.Lookup(1450702556)];

            if (styles != null)
            {
                foreach (XmlNode node in styles.ChildNodes)
                {
                    XmlElement element = node as XmlElement;

                    if (element == null)
                        continue;

                    // Elements with one particular tag take their name from an attribute. Any
                    // other element uses its tag name as the style name.
                    string name = element.Name == StringDecoder.Lookup(1450692985)
                        ? element.GetAttribute(StringDecoder.Lookup(1450673869))
                        : element.Name;

                    if (element.HasAttribute(StringDecoder.Lookup(1450702795)))
                        config.Add(name, new ReferenceItem(element));
                    else
                        config.Add(name, new ColorStyle(element));
                }
            }

            XmlElement variables = document.DocumentElement[StringDecoder.Lookup(1450702510)];

            if (variables != null)
            {
                foreach (XmlNode node in variables.ChildNodes)
                {
                    XmlElement element = node as XmlElement;

                    if (element == null)
                        continue;

                    // If either attribute is missing, the attributes indexer returns null and the
                    // InnerText access throws, which the catch below wraps.
                    config.GetVariables()[element.Attributes[StringDecoder.Lookup(1450673869)].InnerText] = element.Attributes[StringDecoder.Lookup(1450702527)].InnerText;
                }
            }

            XmlElement defaultStyle = document.DocumentElement[StringDecoder.Lookup(1450702475)];

            if (defaultStyle != null)
                config.Add(new ColorStyle(defaultStyle));

            // GetElementsByTagName matches descendants at any depth, not only direct children of
            // the root.
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName(StringDecoder.Lookup(1450702488)))
                config.Add(new ActionResult(element));

            if (collector.ValidationErrors != null)
            {
                StringBuilder message = new StringBuilder();

                foreach (ValidationEventArgs error in collector.ValidationErrors)
                    message.AppendLine(error.Message);

                throw new ConfigException(message.ToString());
            }

            return config;
        }
        catch (Exception ex)
        {
            // Every exception is wrapped, including the ConfigExceptions thrown above, so callers
            // read the detail from InnerException.
            throw new ConfigException(string.Concat(StringDecoder.Lookup(1450702182), key.GetName(), StringDecoder.Lookup(1450702162)), ex);
        }
        finally
        {
            reader.Close();
        }
    }

    private sealed partial class ValidationCollector
    {
        public List<ValidationEventArgs> ValidationErrors;
    }
}
