using System;
using System.IO;

// This class holds a row and column position
internal class GridPosition : ILineInfo
{
	// row number
	[System.CLSCompliant(false)]
	protected int row = -1;

	// column number
	[System.CLSCompliant(false)]
	protected int column = -1;

	/// <summary>
	/// This initializes a new position
	/// </summary>
	public GridPosition()
	{
	}

	/// <summary>
	/// This gets the row number.
	/// </summary>
	/// <returns>The row number</returns>
	public virtual int Row()
	{
		return row;
	}

	/// <summary>
	/// This sets the row number.
	/// </summary>
	/// <param name="value">The new number</param>
	public virtual void Row(int value)
	{
		row = value;
	}

	/// <summary>
	/// This gets the column number.
	/// </summary>
	/// <returns>The column number</returns>
	public virtual int Column()
	{
		return column;
	}

	/// <summary>
	/// This sets the column number.
	/// </summary>
	/// <param name="value">The new number</param>
	public virtual void Column(int value)
	{
		column = value;
	}

	/// <summary>
	/// This gets the row and column numbers as text.
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		return string.Format(StringDecoder.Lookup(1450704252), Row(), Column());
	}
}
