/*
 * Parses spreadsheet-style coordinates (letters then a row number) into numeric column and row
 * values. ParseRange splits a range on a colon and fills the start and end fields through
 * ParseCell.
 */
using System;

class CellReference
{
	private int startColumn;
	private int startRow;
	private int endColumn;
	private int endRow;

	public int GetStartColumn() { return this.startColumn; }
	public void SetStartColumn(int value) { this.startColumn = value; }
	public int GetStartRow() { return this.startRow; }
	public void SetStartRow(int value) { this.startRow = value; }
	public int GetEndColumn() { return this.endColumn; }
	public void SetEndColumn(int value) { this.endColumn = value; }
	public int GetEndRow() { return this.endRow; }
	public void SetEndRow(int value) { this.endRow = value; }

	public void ParseRange(string range)
	{
		char[] seperator = new char[] { ':' };
		string[] items = range.Split(seperator);
		int column;
		int row;
		ParseCell(items[0], out column, out row);
		SetStartColumn(column);
		SetStartRow(row);

		ParseCell(items[1], out column, out row);
		SetEndColumn(column);
		SetEndRow(row);
	}

	public static void ParseCell(string coordinate, out int column, out int row)
	{
		int i;
		column = 0;
		int[] data = new int[coordinate.Length - 1];
		for (i = 0; i < coordinate.Length; i++)
		{
			if (Char.IsDigit(coordinate[i]))
				break;

			// Letters count A as 1 through Z as 26 and are read in base 26: for "AB12", data holds
			// 1 and 2 and i stops at 2, so the column is 1*26+2 = 28 and the row is 12.
			data[i] = ((int)coordinate[i]) - 65 + 1;
		}

		for (int j = 0; j < i; j++)
		{
			column = column + (int)(data[j] * Math.Pow(26, i - j - 1));
		}

		row = int.Parse(coordinate.Substring(i));
	}
}
