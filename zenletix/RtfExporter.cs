using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

internal sealed class RtfExporter
{
	/// <summary>
	/// The index of each color already in the color table
	/// </summary>
	private static Dictionary<string, int> colorTable;

	/// <summary>
	/// The last index given out in the color table
	/// </summary>
	private static int colorTableNext;

	/// <summary>
	/// The entries of the color table
	/// </summary>
	private static StringBuilder rtColors;

	/// <summary>
	/// This converts the selected text to RTF using a color table
	/// </summary>
	/// <param name="context">The editing context to convert</param>
	public static string Export(EditContext context)
	{
		colorTable = new Dictionary<string, int>();
		colorTableNext = 0;
		rtColors = new StringBuilder();

		StringBuilder ret = new StringBuilder();
		ret.Append(StringDecoder.Lookup(1450704824));
		AppendFontTable(context.GetDocument(), ret);
		ret.Append('\n');

		string text = BuildBody(context);

		AppendColorTable(context.GetDocument(), ret);
		ret.Append('\n');
		ret.Append(StringDecoder.Lookup(1450704488));
		ret.Append(text);
		ret.Append(StringDecoder.Lookup(1450704450));

		string table = ret.ToString();

		return table;
	}

	/// <summary>
	/// This adds the color table
	/// </summary>
	/// <param name="document">The document being converted</param>
	private static void AppendColorTable(IDocument document, StringBuilder buffer)
	{
		buffer.Append(StringDecoder.Lookup(1450704458));
		buffer.Append(rtColors.ToString());
		buffer.Append(StringDecoder.Lookup(1450704450));
	}

	/// <summary>
	/// This adds the font table
	/// </summary>
	/// <param name="document">The document--to get the font name</param>
	private static void AppendFontTable(IDocument document, StringBuilder buffer)
	{
		buffer.Append(StringDecoder.Lookup(1450704477));
		buffer.Append(string.Concat(StringDecoder.Lookup(1450704429), document.GetSettings().GetStyleKey().DefaultFont().Name, StringDecoder.Lookup(1450704401)));
		buffer.Append(StringDecoder.Lookup(1450704450));
	}

	/// <summary>
	/// This writes the selected text with its colors and styles
	/// </summary>
	/// <param name="context">The editing context to convert</param>
	private static string BuildBody(EditContext context)
	{
		StringBuilder body = new StringBuilder();

		// the font size goes out with the first run
		bool first = true;
		Color lastColor = Color.Black;
		bool underlined = false;
		bool bold = false;

		// a control word was written and text must be set apart from it
		bool pendingSpace = false;

		foreach (ISelection range in context.GetSelection().GetRanges())
		{
			int start = context.GetDocument().Register(range.GetStart());
			int end = context.GetDocument().Register(range.GetEnd());

			for (int line = range.GetStart().GetLine(); line <= range.GetEnd().GetLine(); line++)
			{
				LineInfo info = context.GetDocument().GetLine(line);
				int offset = info.GetOffset();
				if (info.GetRuns() == null)
				{
					continue;
				}

				foreach (StyledRun run in info.GetRuns())
				{
					switch (run.GetKind())
					{
						case SegmentKind.Space:
							if (range.HasIndex(offset))
							{
								body.Append(' ');
							}
							offset = offset + 1;
							break;
						case SegmentKind.Tab:
							if (range.HasIndex(offset))
							{
								body.Append(StringDecoder.Lookup(1450704410));
							}
							offset = offset + 1;
							pendingSpace = true;
							break;
						case SegmentKind.Text:
							Color hpi = run.GetColor();

							// if any of the run lies inside the selection
							if (offset + run.GetText().Length > start && offset < end)
							{
								string key = hpi.R + StringDecoder.Lookup(1450689586) + hpi.G + StringDecoder.Lookup(1450689586) + hpi.B;
								if (!colorTable.ContainsKey(key))
								{
									colorTable[key] = colorTableNext = colorTableNext + 1;
									rtColors.Append(StringDecoder.Lookup(1450704613) + hpi.R + StringDecoder.Lookup(1450704624) + hpi.G + StringDecoder.Lookup(1450704637) + hpi.B + StringDecoder.Lookup(1450690362));
								}

								if (hpi != lastColor || first)
								{
									body.Append(StringDecoder.Lookup(1450704585) + colorTable[key].ToString());
									lastColor = hpi;
									pendingSpace = true;
								}

								if (underlined != run.IsUnderlined())
								{
									if (run.IsUnderlined())
									{
										body.Append(StringDecoder.Lookup(1450704595));
									}
									else
									{
										body.Append(StringDecoder.Lookup(1450704604));
									}
									underlined = run.IsUnderlined();
									pendingSpace = true;
								}

								if (bold != run.IsBold())
								{
									if (run.IsBold())
									{
										body.Append(StringDecoder.Lookup(1450704550));
									}
									else
									{
										body.Append(StringDecoder.Lookup(1450704559));
									}
									bold = run.IsBold();
									pendingSpace = true;
								}

								if (first)
								{
									body.Append(StringDecoder.Lookup(1450704569) + (context.GetSettings().GetStyleKey().DefaultFont().Size * 2f));
									first = false;
								}

								if (pendingSpace)
								{
									body.Append(' ');
									pendingSpace = false;
								}

								// only the part inside the selection
								string text = run.GetText();
								if (offset + text.Length > end)
								{
									text = text.Substring(0, end - offset);
								}
								if (offset < start)
								{
									text = text.Substring(start - offset);
								}

								body.Append(text.Replace(StringDecoder.Lookup(1450676811), StringDecoder.Lookup(1450704518)).Replace(StringDecoder.Lookup(1450704527), StringDecoder.Lookup(1450704535)).Replace(StringDecoder.Lookup(1450704450), StringDecoder.Lookup(1450704224)));
							}
							offset = offset + run.GetLength();
							break;
					}
				}

				// if the selection goes on past this line
				if (offset < end)
				{
					body.Append(StringDecoder.Lookup(1450704233));
				}
				body.Append('\n');
			}
		}

		return body.ToString();
	}
}
