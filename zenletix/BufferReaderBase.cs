/*
 * Streams entries into a ZIP archive and parses length-prefixed binary records out of a byte
 * buffer. ZipEntryWriter needs calls in this order: PutNextEntry, then Write calls, then
 * CloseEntry or the next PutNextEntry, and finally Finish, which writes the central directory from
 * the list that CloseEntry builds. BufferReaderBase.Create reads the 2-byte type at a buffer
 * offset and picks a record class; every record class reads its fields relative to the payload
 * that follows the 4-byte record header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.XPath;

/// <summary>
/// Views one record inside a shared byte buffer: a 2-byte type, a 2-byte payload size, then the
/// payload. dataStart points past that 4-byte header, and every typed getter takes an offset
/// relative to the payload, read with BitConverter in the machine's byte order.
/// </summary>
internal class BufferReaderBase
{
    protected byte[] data;
    protected int dataStart;

    /// <summary>
    /// Checks that the 4-byte header fits, then sets dataStart before GetTotalSize reads the size
    /// field, then checks that the whole record fits. For example, offset 100 with size 8 needs a
    /// buffer of at least 112 bytes.
    /// </summary>
    protected BufferReaderBase(byte[] bytes, uint offset)
    {
        if ((bytes.Length - ((long)offset)) < 4L)
        {
            throw new ArgumentException(StringDecoder.Lookup(1450666072));
        }
        this.data = bytes;
        this.dataStart = 4 + ((int)offset);
        if (bytes.Length < (offset + this.GetTotalSize()))
        {
            throw new ArgumentException(StringDecoder.Lookup(1450666008));
        }
    }

    internal byte[] GetData()
    {
        return this.data;
    }

    /// <summary>
    /// Offset of the record header, which is the ofs passed to Create.
    /// </summary>
    internal int GetRecordOffset()
    {
        return (this.dataStart - 4);
    }

    public RecordType GetRecordType()
    {
        return (RecordType) System.BitConverter.ToUInt16(this.data, this.dataStart - 4);
    }

    public ushort GetRecordSize()
    {
        return System.BitConverter.ToUInt16(this.data, this.dataStart - 2);
    }

    public int GetTotalSize()
    {
        return (4 + this.GetRecordSize());
    }

    /// <summary>
    /// Reads the type at ofs and returns the matching record class. Several type codes share one
    /// class, and unknown types get a plain BufferReaderBase. Every result runs the same size
    /// checks in the base constructor.
    /// </summary>
    public static BufferReaderBase Create(byte[] buf, uint ofs)
    {
        uint num = System.BitConverter.ToUInt16(buf, (int) ofs);
        switch (((RecordType) ((ushort) num)))
        {
            case RecordType.BofV2:
            case RecordType.BofV3:
            case RecordType.BofV4:
            case RecordType.Bof:
                return new BofRecord(buf, ofs);

            case RecordType.Eof:
                return new EofRecord(buf, ofs);

            case RecordType.InterfaceHdr:
                return new HeaderReader(buf, ofs);

            case RecordType.Sst:
                return new StringTableReader(buf, ofs);

            case RecordType.Index:
                return new IndexRecord(buf, ofs);

            case RecordType.Row:
                return new RowRecord(buf, ofs);

            case RecordType.DbCell:
                return new DbCellRecord(buf, ofs);

            case RecordType.BlankOld:
            case RecordType.Blank:
                return new FieldReaderBase(buf, ofs);

            case RecordType.MulBlank:
                return new TableReader(buf, ofs);

            case RecordType.LabelOld:
            case RecordType.RString:
            case RecordType.Label:
                return new LabelRecord(buf, ofs);

            case RecordType.LabelSst:
                return new NameReader(buf, ofs);

            case RecordType.IntegerOld:
            case RecordType.Integer:
                return new IntegerRecord(buf, ofs);

            case RecordType.NumberOld:
            case RecordType.Number:
                return new NumberRecord(buf, ofs);

            case RecordType.MulRk:
                return new BinaryTableReader(buf, ofs);

            case RecordType.Rk:
                return new NumberConverter(buf, ofs);

            case RecordType.Formula:
            case RecordType.FormulaV4:
                return new FormulaRecord(buf, ofs);

            case RecordType.String:
                return new StringRecord(buf, ofs);

            case RecordType.Continue:
                return new Segment(buf, ofs);

            case RecordType.Dimensions:
                return new DimensionsRecord(buf, ofs);

            case RecordType.BoundSheet:
                return new BoundSheetRecord(buf, ofs);

            case RecordType.Window1:
                return new WordTable(buf, ofs);

            case RecordType.CodePage:
            case RecordType.FnGroupCount:
            case RecordType.Record1904:
            case RecordType.BookBool:
            case RecordType.Backup:
            case RecordType.HideObj:
            case RecordType.UseSelfs:
                return new GenericRecord(buf, ofs);

            default:
                return new BufferReaderBase(buf, ofs);
        }
    }

    public byte GetByte(int ofs)
    {
        return System.Buffer.GetByte(this.data, this.dataStart + ofs);
    }

    public ushort GetUInt16(int ofs)
    {
        return System.BitConverter.ToUInt16(this.data, this.dataStart + ofs);
    }

    public uint GetUInt32(int ofs)
    {
        return System.BitConverter.ToUInt32(this.data, this.dataStart + ofs);
    }

    public ulong GetUInt64(int ofs)
    {
        return System.BitConverter.ToUInt64(this.data, this.dataStart + ofs);
    }

    public short GetInt16(int ofs)
    {
        return System.BitConverter.ToInt16(this.data, this.dataStart + ofs);
    }

    public int GetInt32(int ofs)
    {
        return System.BitConverter.ToInt32(this.data, this.dataStart + ofs);
    }

    public long GetInt64(int ofs)
    {
        return System.BitConverter.ToInt64(this.data, this.dataStart + ofs);
    }

    /// <summary>
    /// Returns a new array, so changing it does not touch the shared buffer.
    /// </summary>
    public byte[] GetBytes(int ofs, int count)
    {
        byte[] dst = new byte[count];
        System.Buffer.BlockCopy(this.data, this.dataStart + ofs, dst, 0, count);
        return dst;
    }

    public float GetSingle(int ofs)
    {
        return System.BitConverter.ToSingle(this.data, this.dataStart + ofs);
    }

    public double GetDouble(int ofs)
    {
        return System.BitConverter.ToDouble(this.data, this.dataStart + ofs);
    }
}
