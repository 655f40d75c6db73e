/*
 * Reads a stream one line at a time. A line ends at LF; a CR before the LF is dropped. Bytes are
 * read one by one, so after a call the stream stands just past the line end and the caller can
 * go on reading the rest of the stream itself (the MIME readers read the body after the header).
 */
using System.IO;
using System.Text;

internal sealed class LineReader
{
	private Stream stream;

	public LineReader(Stream stream)
	{
		this.stream = stream;
	}

	/// <summary>
	/// Returns the next line without its line end, or null at the end of the stream.
	/// </summary>
	public byte[] ReadLine()
	{
		MemoryStream line = new MemoryStream();
		int b = stream.ReadByte();
		if (b == -1)
		{
			return null;
		}
		while (b != -1 && b != 10)
		{
			line.WriteByte((byte)b);
			b = stream.ReadByte();
		}
		byte[] result = line.ToArray();
		if (result.Length > 0 && result[result.Length - 1] == 13)
		{
			return Trim(result);
		}
		return result;
	}

	/// <summary>
	/// The next line as text in the ANSI code page, the encoding the mail classes read headers with,
	/// or null at the end of the stream.
	/// </summary>
	public string ReadLineString()
	{
		byte[] line = ReadLine();
		return line == null ? null : Encoding.Default.GetString(line);
	}

	private static byte[] Trim(byte[] line)
	{
		byte[] result = new byte[line.Length - 1];
		System.Array.Copy(line, result, result.Length);
		return result;
	}
}
