/*
 * Reads a list of ConfigKey template entries once, from an embedded resource in ConfigKey's
 * assembly, and serves an XML reader for each entry's own resource.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

internal sealed class TemplateRepository : IXmlReaderFactory
{
    private List<ConfigKey> m_graphicsItems = null;

    public TemplateRepository()
    {
        Assembly asm = typeof(ConfigKey).Assembly;
        Stream stream = asm.GetManifestResourceStream(StringDecoder.Lookup(1450697074));

        // A missing resource gives an empty list, so Entries is never null.
        if (stream != null)
        {
            m_graphicsItems = ConfigKey.ReadList(stream);
        }
        else
        {
            m_graphicsItems = new List<ConfigKey>();
        }
    }

    public ICollection<ConfigKey> Entries
    {
        get
        {
            ICollection<ConfigKey> toReturn = m_graphicsItems;
            return toReturn;
        }
    }

    ICollection<ConfigKey> IXmlReaderFactory.GetDefinitions()
    {
        return Entries;
    }

    public XmlTextReader OpenDefinitionReader(ConfigKey gfxItem)
    {
        Assembly asm = typeof(ConfigKey).Assembly;
        // The resource name is a fixed prefix plus the entry's FileName.
        return new XmlTextReader(asm.GetManifestResourceStream(StringDecoder.Lookup(1450697001) + gfxItem.FileName));
    }

    /// <summary>
    /// Nothing is cached per call, so there is nothing to reset.
    /// </summary>
    public void Reset()
    {
    }
}
