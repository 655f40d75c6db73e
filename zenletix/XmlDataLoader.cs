/*
 * Loads package data from XML streams into lists held on the loader: extra and grouped items, a
 * tag list, and named records whose notes come from a second document. LoadContentsElements
 * matches against the records built by LoadAnchorContents, so that must run first. Each loader
 * closes its stream when done.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

sealed class XmlDataLoader
{
	private List<NamedRecord> records;
	private TagList tags;
	private PackageContents details;

	public List<NamedRecord> GetRecords() { return records; }

	public void SetRecords(List<NamedRecord> value) { records = value; }

	public TagList GetTags() { return tags; }

	public PackageContents GetDetails() { return details; }

	private void LoadLogos(Stream stream)
	{
		if (stream == null)
			return;

		// A null stream returns early and leaves details unchanged; otherwise a new
		// PackageContents replaces the old one.
		details = new PackageContents();
		bool extrasRead = false;
		using (XmlReader reader = XmlReader.Create(stream))
		{
			while (reader.Read())
			{
				if (!extrasRead && reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450666200))
				{
					while (reader.Read())
					{
						// Reaching the next depth-1 element ends this section. That element is
						// still checked by the test below, so a second section directly after it
						// is still picked up.
						if (reader.NodeType == XmlNodeType.Element && reader.Depth == 1)
							break;

						if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450666150))
						{
							details.GetExtras().Add(new ExtraItem(int.Parse(reader.GetAttribute(StringDecoder.Lookup(1450666163))), reader.GetAttribute(StringDecoder.Lookup(1450666114))));
						}
					}
					// The flag keeps a later element with the same name from adding extras again.
					extrasRead = true;
				}

				if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450666131))
				{
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Element && reader.Depth == 1)
							break;

						if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450667873))
						{
							details.GetItems().Add(new ItemGroup(int.Parse(reader.GetAttribute(StringDecoder.Lookup(1450667882))), int.Parse(reader.GetAttribute(StringDecoder.Lookup(1450666163))), reader.GetAttribute(StringDecoder.Lookup(1450667893))));
						}
					}
					// Once the second section is read, the outer loop stops, so nothing after it
					// is scanned.
					break;
				}
			}

			stream.Close();
		}
	}

	private void LoadDomainList(Stream stream)
	{
		if (stream == null)
			return;

		tags = new TagList();
		using (XmlReader reader = XmlReader.Create(stream))
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450667853))
				{
					tags.Add(reader.ReadElementContentAsString());
				}
			}
			stream.Close();
		}
	}

	private void LoadAnchorContents(Stream stream)
	{
		// Records are rebuilt from scratch on each call, dropping earlier ones.
		records = new List<NamedRecord>();

		using (XmlReader reader = XmlReader.Create(stream))
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450667861))
				{
					records.Add(new NamedRecord(reader.GetAttribute(StringDecoder.Lookup(1450673869)), int.Parse(reader.GetAttribute(StringDecoder.Lookup(1450667809))), reader.GetAttribute(StringDecoder.Lookup(1450667823))));
				}
			}

			stream.Close();
		}
	}

	private void LoadContentsElements(Stream stream)
	{
		string anchorName = null;
		int i = 0;

		using (XmlReader reader = XmlReader.Create(stream))
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDecoder.Lookup(1450667834))
				{
					anchorName = reader.GetAttribute(StringDecoder.Lookup(1450667789));
					i = 0;
					// Only the first record whose tooltip equals the attribute gets the note; if
					// nothing matches, the element is skipped.
					for (; i < records.Count; i++)
					{
						NamedRecord record = records[i];
						if (record.GetTooltip() == anchorName)
						{
							record.SetNote(reader.GetAttribute(StringDecoder.Lookup(1450667798)));
							// Writing the record back stores the change in the list even when
							// NamedRecord is a value type.
							records[i] = record;
							break;
						}
					}
				}
			}

			stream.Close();
		}
	}
}
