/*
 * Wraps another stream, forwarding every Stream member to it, and adds little-endian integer reads
 * and writes, the end-of-central-directory writers and the data descriptor reader and writer. The
 * path constructor opens the file itself and owns it. The stream constructor leaves ownership with
 * the caller until SetOwnsStream changes it, and Close disposes the inner stream only when this
 * instance owns it. Wider values are built from the 16-bit helpers, low half first.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

internal sealed class BinaryRecordStream : Stream
{
    /// <summary>
    /// When true, Close also closes the wrapped stream; it stays false for the stream constructor
    /// unless it is set.
    /// </summary>
    private bool _isOwner;
    private Stream _stream;
    public BinaryRecordStream(string path)
    {
        // Opens an existing file only, so a missing path throws here.
        _stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
        _isOwner = true;
    }

    public BinaryRecordStream(Stream st)
    {
        _stream = st;
    }

    public bool GetOwnsStream()
    {
        return _isOwner;
    }

    public void SetOwnsStream(bool owner)
    {
        this._isOwner = owner;
    }

    /// <summary>
    /// ZIP records are little-endian, the one byte order this stream reads and writes, so only
    /// false is accepted; true throws NotSupportedException.
    /// </summary>
    public void SetBigEndian(bool bigEndian)
    {
        if (bigEndian)
        {
            throw new NotSupportedException();
        }
    }

    #region Overrides

    public override bool CanRead
    {
        get
        {
            return this._stream.CanRead;
        }
    }

    public override bool CanSeek
    {
        get
        {
            return this._stream.CanSeek;
        }
    }

    public override bool CanTimeout
    {
        get
        {
            return this._stream.CanTimeout;
        }
    }

    public override long Length
    {
        get
        {
            return this._stream.Length;
        }
    }

    public override long Position
    {
        get
        {
            return this._stream.Position;
        }
        set
        {
            this._stream.Position = value;
        }
    }

    public override bool CanWrite
    {
        get
        {
            return this._stream.CanWrite;
        }
    }

    public override void Flush()
    {
        this._stream.Flush();
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        return _stream.Seek(offset, origin);
    }

    public override void SetLength(long length)
    {
        this._stream.SetLength(length);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        return _stream.Read(buffer, offset, count);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        _stream.Write(buffer, offset, count);
    }

    /// <summary>
    /// _stream is cleared before the inner close, so a repeated Close finds null and does nothing.
    /// Afterwards every forwarding member dereferences null, so the instance can't be used again.
    /// </summary>
    public override void Close()
    {
        Stream tmp = _stream;
        this._stream = null;
        if (_isOwner && (tmp != null))
        {
            _isOwner = false;
            tmp.Close();
        }
    }

    #endregion

    /// <summary>
    /// Scans backwards for a 32-bit value, starting minimumBlockSize bytes before endLocation and
    /// going back at most maximumVariableData more bytes, never below zero. For endLocation 100,
    /// minimumBlockSize 22 and maximumVariableData 10 it tries offsets 78 down to 68. A match at 70
    /// returns 74, the position just after the value, and no match returns -1. A probe with fewer
    /// than four bytes left throws EndOfStreamException.
    /// </summary>
    public long SeekSignature(int signature, long endLocation, int minimumBlockSize, int maximumVariableData)
    {
        long position = endLocation - minimumBlockSize;
        if (position < 0L)
        {
            return -1L;
        }
        long stop = Math.Max(position - maximumVariableData, 0L);
        while (true)
        {
            if (position < stop)
            {
                return -1L;
            }
            this.Seek(position--, SeekOrigin.Begin);
            if (this.ReadInt32() == signature)
            {
                return this.Position;
            }
        }
    }

    public void WriteZip64EndRecord(long noOfEntries, long sizeEntries, long centralDirOffset)
    {
        // Captured before anything is written, so the second block can store the offset where this
        // record starts.
        long position = this._stream.Position;
        this.WriteInt32(101075792);
        this.WriteInt64(44L);
        this.WriteInt16(45);
        this.WriteInt16(45);
        this.WriteInt32(0);
        this.WriteInt32(0);
        this.WriteInt64(noOfEntries);
        this.WriteInt64(noOfEntries);
        this.WriteInt64(sizeEntries);
        this.WriteInt64(centralDirOffset);
        this.WriteInt32(117853008);
        this.WriteInt32(0);
        this.WriteInt64(position);
        this.WriteInt32(1);
    }

    public void WriteEndOfCentralDirectory(long noOfEntries, long sizeEntries, long startOfCentralDirectory, byte[] buffer)
    {
        // Any count or offset too large for the classic fields makes the wider record come first,
        // directly before the classic record, whose fields are then saturated. For example, 70000
        // entries gives the wider record followed by 65535 in both count fields.
        if (noOfEntries >= (long)65535 || startOfCentralDirectory >= 4294967295L || sizeEntries >= 4294967295L)
        {
            this.WriteZip64EndRecord(noOfEntries, sizeEntries, startOfCentralDirectory);
        }
        this.WriteInt32(101010256);
        this.WriteInt16(0);
        this.WriteInt16(0);
        if (noOfEntries >= (long)65535)
        {
            this.WriteUInt16((ushort)65535);
            this.WriteUInt16((ushort)65535);
        }
        else
        {
            // Counts from 32768 to 65534 become negative shorts, but WriteInt16 keeps only the low
            // 16 bits, so 40000 is still written as 0x40, 0x9C.
            this.WriteInt16((short)noOfEntries);
            this.WriteInt16((short)noOfEntries);
        }
        if (sizeEntries >= 4294967295L)
        {
            this.WriteUInt32(uint.MaxValue);
        }
        else
        {
            this.WriteInt32((int)sizeEntries);
        }
        if (startOfCentralDirectory >= 4294967295L)
        {
            this.WriteUInt32(uint.MaxValue);
        }
        else
        {
            this.WriteInt32((int)startOfCentralDirectory);
        }

        int commentLength = 0;
        if (buffer != null)
        {
            commentLength = buffer.Length;
        }
        // Trailing data longer than 65535 bytes can't fit the 16-bit length and throws
        // ZipException; a null buffer writes a zero length and nothing more.
        if (commentLength > 65535)
        {
            throw new ZipException(string.Format(StringDecoder.Lookup(1450665086), commentLength));
        }
        this.WriteInt16(commentLength);
        if (commentLength > 0)
        {
            this.Write(buffer, 0, buffer.Length);
        }
    }

    public int ReadUInt16()
    {
        // Bytes combine low first, so 0x34 then 0x12 give 0x1234; a missing byte at end of stream
        // throws EndOfStreamException.
        int low = this._stream.ReadByte();
        if (low < 0)
        {
            throw new EndOfStreamException();
        }
        int high = this._stream.ReadByte();
        if (high < 0)
        {
            throw new EndOfStreamException();
        }
        return low | high << 8;
    }

    public int ReadInt32()
    {
        return this.ReadUInt16() | this.ReadUInt16() << 16;
    }

    public long ReadInt64()
    {
        // The low half is cast to uint before widening, so a set top bit doesn't sign-extend into
        // the high 32 bits.
        return (long)((uint)this.ReadInt32()) | (long)this.ReadInt32() << 32;
    }

    public void WriteInt16(int unit)
    {
        this._stream.WriteByte((byte)(unit & 255));
        this._stream.WriteByte((byte)(unit >> 8 & 255));
    }

    public void WriteUInt16(ushort unit)
    {
        this._stream.WriteByte((byte)(unit & 255));
        this._stream.WriteByte((byte)(unit >> 8));
    }

    public void WriteInt32(int unit)
    {
        this.WriteInt16(unit);
        this.WriteInt16(unit >> 16);
    }

    public void WriteUInt32(uint unit)
    {
        this.WriteUInt16((ushort)(unit & (ushort)65535));
        this.WriteUInt16((ushort)(unit >> 16));
    }

    public void WriteInt64(long unit)
    {
        this.WriteInt32((int)unit);
        this.WriteInt32((int)(unit >> 32));
    }

    public void WriteUInt64(ulong unit)
    {
        this.WriteUInt32((uint)(unit & uint.MaxValue));
        this.WriteUInt32((uint)(unit >> 32));
    }

    /// <summary>
    /// Writes a descriptor only when bit value 8 of the entry's flags is set. It returns the bytes
    /// written: 0 when the bit is clear, 24 when IsZip64 is true, 16 otherwise.
    /// </summary>
    public int WriteDataDescriptor(ZipEntry entry)
    {
        if (entry == null)
        {
            throw new ArgumentNullException(StringDecoder.Lookup(1450668049));
        }
        int bytesWritten = 0;
        if ((entry.Flags & 8) != 0)
        {
            this.WriteInt32(134695760);
            this.WriteInt32((int)entry.Crc);
            bytesWritten = bytesWritten + 8;
            if (entry.LocalHeaderRequiresZip64)
            {
                this.WriteInt64(entry.CompressedSize);
                this.WriteInt64(entry.Size);
                bytesWritten = bytesWritten + 16;
            }
            else
            {
                this.WriteInt32((int)entry.CompressedSize);
                this.WriteInt32((int)entry.Size);
                bytesWritten = bytesWritten + 8;
            }
        }
        return bytesWritten;
    }

    /// <summary>
    /// The caller must pass the same zip64 choice that was used when writing, because the layout
    /// has no marker for it. A wrong leading value throws ZipException before anything else is
    /// read.
    /// </summary>
    public void ReadDataDescriptor(bool zip64, DescriptorData data)
    {
        if (this.ReadInt32() != 134695760)
        {
            throw new ZipException(StringDecoder.Lookup(1450665012));
        }
        data.Crc = (long)this.ReadInt32();
        if (zip64)
        {
            data.CompressedSize = this.ReadInt64();
            data.Size = this.ReadInt64();
            return;
        }
        data.CompressedSize = (long)this.ReadInt32();
        data.Size = (long)this.ReadInt32();
    }
}
