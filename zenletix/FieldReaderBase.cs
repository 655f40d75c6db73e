using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.XPath;
/// <summary>
/// Reads the row, column and format index at payload offsets 0, 2 and 4; Create uses it for both
/// blank-cell record types.
/// </summary>
internal class FieldReaderBase : BufferReaderBase
{
    internal FieldReaderBase(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }

    public ushort GetRow()
    {
        return this.GetUInt16(0);
    }

    public ushort GetColumn()
    {
        return this.GetUInt16(2);
    }

    public ushort GetFormatIndex()
    {
        return this.GetUInt16(4);
    }
}
