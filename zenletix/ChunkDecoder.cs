using System;
using System.Text;

/// <summary>
/// Watches received bytes for a terminator that may arrive split over several reads. After each
/// read it tells how many bytes may be read next without passing the terminator: the terminator's
/// length less the part of it already seen at the end of the data, or 0 once it has been found.
/// </summary>
internal sealed class ChunkDecoder
{
	private readonly byte[] terminator;
	// How many leading bytes of the terminator the data received so far ends with.
	private int matched;

	public ChunkDecoder(string terminator)
	{
		this.terminator = Encoding.Default.GetBytes(terminator);
	}

	public int IndexOfTermination(byte[] data, int count)
	{
		for (int i = 0; i < count; i++)
		{
			matched = Advance(matched, data[i]);
			if (matched == terminator.Length)
			{
				return 0;
			}
		}
		return terminator.Length - matched;
	}

	// The longest prefix of the terminator that ends the data after one more byte.
	private int Advance(int length, byte value)
	{
		while (true)
		{
			if (terminator[length] == value)
			{
				return length + 1;
			}
			if (length == 0)
			{
				return 0;
			}
			length = LongestBorder(length);
		}
	}

	// The longest proper prefix of terminator[0..length) that is also its suffix.
	private int LongestBorder(int length)
	{
		for (int border = length - 1; border > 0; border--)
		{
			bool same = true;
			for (int i = 0; i < border && same; i++)
			{
				same = terminator[i] == terminator[length - border + i];
			}
			if (same)
			{
				return border;
			}
		}
		return 0;
	}
}
