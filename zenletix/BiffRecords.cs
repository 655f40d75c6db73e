/*
 * The BIFF record kinds that BufferReaderBase.Create builds for their type codes. Each one is a view
 * of its record in the shared buffer; the base constructor checks that the record fits, and the
 * cell records read their row, column and format index through FieldReaderBase.
 */

/// <summary>Beginning of a workbook or sheet stream (BOF, all BIFF versions).</summary>
internal sealed class BofRecord : BufferReaderBase
{
    public BofRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>End of a workbook or sheet stream (EOF).</summary>
internal sealed class EofRecord : BufferReaderBase
{
    public EofRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>Row block index of a sheet (INDEX).</summary>
internal sealed class IndexRecord : BufferReaderBase
{
    public IndexRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>One row's description (ROW).</summary>
internal sealed class RowRecord : BufferReaderBase
{
    public RowRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>Offsets of the rows of one row block (DBCELL).</summary>
internal sealed class DbCellRecord : BufferReaderBase
{
    public DbCellRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>A cell holding its own text (LABEL, RSTRING).</summary>
internal sealed class LabelRecord : FieldReaderBase
{
    public LabelRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>A cell holding an integer (INTEGER).</summary>
internal sealed class IntegerRecord : FieldReaderBase
{
    public IntegerRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>A cell holding a double (NUMBER).</summary>
internal sealed class NumberRecord : FieldReaderBase
{
    public NumberRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>A cell holding a formula and its last result (FORMULA).</summary>
internal sealed class FormulaRecord : FieldReaderBase
{
    public FormulaRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>The text result of the formula before it (STRING).</summary>
internal sealed class StringRecord : BufferReaderBase
{
    public StringRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>The continuation of the record before it (CONTINUE).</summary>
internal sealed class Segment : BufferReaderBase
{
    public Segment(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>The used range of a sheet (DIMENSIONS).</summary>
internal sealed class DimensionsRecord : BufferReaderBase
{
    public DimensionsRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>A sheet's name and stream position (BOUNDSHEET).</summary>
internal sealed class BoundSheetRecord : BufferReaderBase
{
    public BoundSheetRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}

/// <summary>A one-value workbook setting (CODEPAGE, 1904, BACKUP, HIDEOBJ and the like).</summary>
internal sealed class GenericRecord : BufferReaderBase
{
    public GenericRecord(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }
}
