using System;
using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip.Compression;

/// <summary>
/// Writes a ZIP archive to the base stream: a local header per entry, the entry data (stored or
/// deflated, optionally encrypted), an optional data descriptor, and at Finish a central directory
/// and end record. archiveOffset counts every byte written to the base stream, so it gives each
/// entry's local header offset and, at Finish, the start of the central directory.
/// </summary>
internal sealed class ZipEntryWriter : DeflaterOutputStream
{
    /// <summary>
    /// Entry open for writing; null between entries, and Write throws while it is null.
    /// </summary>
    private ZipEntry currentEntry;
    /// <summary>
    /// Bytes passed to Write for the current entry, counted before compression; CloseEntry checks
    /// it against the entry's Size or stores it there.
    /// </summary>
    private long uncompressedSize;
    private long archiveOffset;
    /// <summary>
    /// True when the local header was written with placeholder CRC and sizes that CloseEntry seeks
    /// back to overwrite.
    /// </summary>
    private bool patchEntryHeader;
    /// <summary>
    /// Closed entries, in order, for the central directory; Finish sets it to null, and IsFinished
    /// tests exactly that.
    /// </summary>
    private System.Collections.ArrayList entries = new System.Collections.ArrayList();
    private Crc32 crc = new Crc32();
    /// <summary>
    /// Level reapplied to each deflated entry in PutNextEntry, except when a stored entry falls
    /// back to level 0.
    /// </summary>
    private int defaultCompressionLevel = -1;
    private CompressionMethod currentMethod = CompressionMethod.Deflated;
    private byte[] zipComment = new byte[0];
    /// <summary>
    /// Absolute stream positions of the CRC and size fields to patch; -1 when not set.
    /// </summary>
    private long crcPatchPos = -1L;
    private long sizePatchPos = -1L;
    /// <summary>
    /// Decides which entries get Zip64 headers: On forces Zip64 for every entry, Dynamic only for
    /// entries whose size is unknown.
    /// </summary>
    private UseZip64 flushMode = UseZip64.Dynamic;

    public ZipEntryWriter(Stream stream) : base(stream, new Deflater(-1, true))
    {
    }

    public bool IsFinished()
    {
        return (this.entries == null);
    }

    /// <summary>
    /// The encoded comment must fit the 16-bit length field of the end record, so it can be at most
    /// 65535 bytes.
    /// </summary>
    public void SetComment(string comment)
    {
        byte[] buffer = ZipStrings.ConvertToArray(comment);
        if (buffer.Length > 0xffff)
        {
            throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450666339));
        }
        this.zipComment = buffer;
    }

    /// <summary>
    /// Sets the live deflater and also remembers the level, because PutNextEntry resets the
    /// deflater and reapplies it.
    /// </summary>
    public void SetCompressionLevel(int level)
    {
        this.deflater.SetLevel(level);
        this.defaultCompressionLevel = level;
    }

    public int GetCompressionLevel()
    {
        return this.deflater.GetLevel();
    }

    public UseZip64 GetFlushMode()
    {
        return this.flushMode;
    }

    public void SetFlushMode(UseZip64 mode)
    {
        this.flushMode = mode;
    }

    /// <summary>
    /// Writes the low 16 bits little-endian, as ZIP requires; 0x1234 is written as 0x34 then 0x12.
    /// </summary>
    private void PutLESHort(int val)
    {
        this.baseOutputStream.WriteByte(((byte)(val & 0xff)));
        this.baseOutputStream.WriteByte(((byte)((val >> 8) & 0xff)));
    }

    /// <summary>
    /// Low half first, so 0x12345678 becomes the bytes 78 56 34 12.
    /// </summary>
    private void PutLEInt(int val)
    {
        this.PutLESHort(val);
        this.PutLESHort(val >> 0x10);
    }

    private void PutLELong(long val)
    {
        this.PutLEInt(((int)val));
        this.PutLEInt(((int)(val >> 0x20)));
    }

    /// <summary>
    /// Closes any open entry and decides the storage method and whether the CRC and sizes can go in
    /// the local header. It then writes that header and prepares the CRC, the deflater and
    /// encryption for the data. Values unknown at this point are either patched in place later,
    /// when CanPatchEntries allows it, or written after the data in a data descriptor marked by
    /// flag bit 3.
    /// </summary>
    public void PutNextEntry(ZipEntry entry)
    {
        if (entry == null)
        {
            throw new ArgumentNullException(StringDecoder.Lookup(1450668049));
        }
        if (this.entries == null)
        {
            throw new InvalidOperationException(StringDecoder.Lookup(1450666353));
        }
        if (this.currentEntry != null)
        {
            this.CloseEntry();
        }
        if (this.entries.Count == int.MaxValue)
        {
            throw new ZipException(StringDecoder.Lookup(1450666324));
        }
        CompressionMethod method = (CompressionMethod)entry.CompressionMethod;
        int compressionLevel = this.defaultCompressionLevel;
        // Keeps only bit 11 (UTF-8 name encoding), so flags left from earlier use, such as bit 3,
        // are cleared before they are decided again below.
        entry.Flags &= 0x800;
        this.patchEntryHeader = false;
        bool headerInfoAvailable;
        // An empty entry is always stored with CRC 0 and both sizes 0, so its header is complete
        // from the start.
        if (entry.Size == 0L)
        {
            entry.CompressedSize = entry.Size;
            entry.Crc = 0L;
            method = CompressionMethod.Stored;
            headerInfoAvailable = true;
        }
        else
        {
            // The header can carry final values only when both the size and the CRC are known
            // beforehand.
            headerInfoAvailable = (entry.Size >= 0L) && entry.HasCrc;
            if (method == CompressionMethod.Stored)
            {
                if (headerInfoAvailable)
                {
                    entry.CompressedSize = entry.Size;
                    headerInfoAvailable = entry.HasCrc;
                }
                else if (!this.CanPatchEntries)
                {
                    // Stored data has no end marker, so a reader needs its size before the data.
                    // With no size known and no way to patch the header, the entry is deflated at
                    // level 0 instead; a deflate stream marks its own end and can be followed by a
                    // data descriptor.
                    method = CompressionMethod.Deflated;
                    compressionLevel = 0;
                }
            }
        }
        if (!headerInfoAvailable)
        {
            // Without patching, flag bit 3 tells readers that the CRC and sizes follow the data in
            // the data descriptor CloseEntry writes.
            if (!this.CanPatchEntries)
            {
                entry.Flags |= 8;
            }
            else
            {
                this.patchEntryHeader = true;
            }
        }
        if (this.GetPassword() != null)
        {
            entry.IsCrypted = true;
            // An encrypted entry needs a check byte in its 12-byte encryption header. When the CRC
            // is unknown that byte comes from the DOS time instead, and the data descriptor
            // flagged here carries the CRC.
            if (entry.Crc < 0L)
            {
                entry.Flags |= 8;
            }
        }

        Stream stream = this.baseOutputStream;
        entry.Offset = this.archiveOffset;
        entry.CompressionMethod = (ICSharpCode.SharpZipLib.Zip.CompressionMethod)method;
        this.currentMethod = method;
        this.sizePatchPos = -1L;
        // With Dynamic, an entry of Size -1 gets Zip64 because its final size could exceed 32
        // bits; with On, every entry does.
        if ((this.flushMode == UseZip64.On) || ((entry.Size < 0L) && (this.flushMode == UseZip64.Dynamic)))
        {
            entry.ForceZip64();
        }
        // Local file header: signature, version needed, flags, method and DOS time, then CRC and
        // the two sizes.
        this.PutLEInt(0x4034b50);
        this.PutLESHort(entry.Version);
        this.PutLESHort(entry.Flags);
        this.PutLESHort(((byte)method));
        this.PutLEInt((int)entry.DosTime);
        if (headerInfoAvailable)
        {
            this.PutLEInt((int)entry.Crc);
            // 0xFFFFFFFF in both size fields tells readers the real sizes are in the Zip64 extra
            // field added below.
            if (entry.LocalHeaderRequiresZip64)
            {
                this.PutLEInt(-1);
                this.PutLEInt(-1);
            }
            else
            {
                // An encrypted entry's compressed size includes the 12-byte encryption header that
                // PutExtra writes before the data.
                this.PutLEInt((entry.IsCrypted ? (((int)entry.CompressedSize) + 12) : ((int)entry.CompressedSize)));
                this.PutLEInt(((int)entry.Size));
            }
        }
        else
        {
            if (this.patchEntryHeader)
            {
                // Records where the CRC field lands so CloseEntry can seek back to it.
                this.crcPatchPos = stream.Position;
            }
            this.PutLEInt(0);
            if (this.patchEntryHeader)
            {
                // For a non-Zip64 header this is the absolute position of the compressed-size
                // field; for Zip64 it is replaced below by a position inside the extra field.
                this.sizePatchPos = stream.Position;
            }
            if (entry.LocalHeaderRequiresZip64 || this.patchEntryHeader)
            {
                this.PutLEInt(-1);
                this.PutLEInt(-1);
            }
            else
            {
                this.PutLEInt(0);
                this.PutLEInt(0);
            }
        }
        byte[] bytes = ZipStrings.ConvertToArray(entry.Flags, entry.Name);
        if (bytes.Length > 0xffff)
        {
            throw new ZipException(StringDecoder.Lookup(1450664352));
        }
        // Edits the entry's extra data by tag. Tag 1 is the Zip64 extended information field: it
        // is added for Zip64 headers and deleted otherwise, so no stale copy remains.
        ZipExtraData header = new ZipExtraData(entry.ExtraData);
        if (entry.LocalHeaderRequiresZip64)
        {
            header.StartNewEntry();
            if (headerInfoAvailable)
            {
                // The Zip64 field holds the uncompressed size, then the compressed size. -1
                // placeholders are used when CloseEntry will patch them or a data descriptor will
                // carry them.
                header.AddLeLong(entry.Size);
                header.AddLeLong(entry.CompressedSize);
            }
            else
            {
                header.AddLeLong(-1L);
                header.AddLeLong(-1L);
            }
            header.AddNewEntry(1);
            if (!header.Find(1))
            {
                throw new ZipException(StringDecoder.Lookup(1450665364));
            }
            if (this.patchEntryHeader)
            {
                // This is only an index within the extra data; it becomes an absolute stream
                // position once the name has been written, at the addition below.
                this.sizePatchPos = header.CurrentReadIndex;
            }
        }
        else
        {
            header.Delete(1);
        }
        byte[] extraData = header.GetEntryData();
        this.PutLESHort(bytes.Length);
        this.PutLESHort(extraData.Length);
        if (bytes.Length > 0)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
        if (entry.LocalHeaderRequiresZip64 && this.patchEntryHeader)
        {
            // Adding the stream position just before the extra data is written turns the index
            // into the absolute position of the Zip64 sizes; index 4 with extra data starting at
            // position 200 gives 204.
            this.sizePatchPos += stream.Position;
        }
        if (extraData.Length > 0)
        {
            stream.Write(extraData, 0, extraData.Length);
        }
        // 30 is the fixed local header size, so a 5-byte name and 20 bytes of extra data advance
        // the offset by 55.
        this.archiveOffset += 30L + bytes.Length + extraData.Length;
        this.currentEntry = entry;
        // The CRC and deflater state belong to one entry; compressionLevel is 0 when a stored entry
        // was switched to deflate above.
        this.crc.Reset();
        if (method == CompressionMethod.Deflated)
        {
            this.deflater.Reset();
            this.deflater.SetLevel(compressionLevel);
        }
        this.uncompressedSize = 0L;
        // The encryption header must come before the entry data, so it is written right after the
        // local header.
        if (entry.IsCrypted)
        {
            if (entry.Crc < 0L)
            {
                // Shifting left by 16 moves bits 8 to 15 of the DOS time to where PutExtra's right
                // shift by 24 takes them; DosTime 0x5A3C1234 gives check byte 0x12.
                this.PutExtra((entry.DosTime << 0x10));
            }
            else
            {
                // Otherwise the check byte is the CRC's high byte, e.g. 0x12 for CRC 0x12345678.
                this.PutExtra(entry.Crc);
            }
        }
    }

    /// <summary>
    /// Ends the open entry's data and fills in or verifies its size, compressed size and CRC. It
    /// then patches or appends those values and moves the entry to the list Finish uses. Any value
    /// set on the entry before writing must match what was actually written, or a ZipException
    /// is thrown.
    /// </summary>
    public void CloseEntry()
    {
        if (this.currentEntry == null)
        {
            throw new InvalidOperationException(StringDecoder.Lookup(1450666296));
        }
        // For stored data the compressed size equals the number of bytes written.
        long compressedSize = this.uncompressedSize;
        if (this.currentMethod == CompressionMethod.Deflated)
        {
            // With no input the deflater is only reset, so an empty deflated entry has compressed
            // size 0 and no deflate bytes.
            if (this.uncompressedSize > 0L)
            {
                base.Finish();
                compressedSize = this.deflater.TotalOut;
            }
            else
            {
                this.deflater.Reset();
            }
        }
        // -1 marks a value not known at PutNextEntry; values that were known are compared, not
        // overwritten.
        if (this.currentEntry.Size < 0L)
        {
            this.currentEntry.Size = this.uncompressedSize;
        }
        else if (this.currentEntry.Size != this.uncompressedSize)
        {
            object[] parameters = new object[4];
            parameters[0] = StringDecoder.Lookup(1450666252);
            parameters[1] = this.uncompressedSize;
            parameters[2] = StringDecoder.Lookup(1450666268);
            parameters[3] = this.currentEntry.Size;
            throw new ZipException(string.Concat(parameters));
        }
        if (this.currentEntry.CompressedSize < 0L)
        {
            this.currentEntry.CompressedSize = compressedSize;
        }
        else if (this.currentEntry.CompressedSize != compressedSize)
        {
            object[] objArray2 = new object[4];
            objArray2[0] = StringDecoder.Lookup(1450666484);
            objArray2[1] = compressedSize;
            objArray2[2] = StringDecoder.Lookup(1450666268);
            objArray2[3] = this.currentEntry.CompressedSize;
            throw new ZipException(string.Concat(objArray2));
        }
        if (this.currentEntry.Crc < 0L)
        {
            this.currentEntry.Crc = this.crc.Value;
        }
        else if (this.currentEntry.Crc != this.crc.Value)
        {
            object[] objArray3 = new object[4];
            objArray3[0] = StringDecoder.Lookup(1450666447);
            objArray3[1] = this.crc.Value;
            objArray3[2] = StringDecoder.Lookup(1450666268);
            objArray3[3] = this.currentEntry.Crc;
            throw new ZipException(string.Concat(objArray3));
        }
        // PutExtra already counted the 12-byte encryption header in archiveOffset. So the offset
        // advances by the data length only, before the entry's compressed size is raised by 12 for
        // its headers.
        this.archiveOffset += compressedSize;
        if (this.currentEntry.IsCrypted)
        {
            ZipEntry entry = this.currentEntry;
            entry.CompressedSize = entry.CompressedSize + 12L;
        }
        // patchEntryHeader is only true when CanPatchEntries held at PutNextEntry. The current
        // position is saved and restored so later writes continue after the data.
        if (this.patchEntryHeader)
        {
            this.patchEntryHeader = false;
            long position = this.baseOutputStream.Position;
            this.baseOutputStream.Seek(this.crcPatchPos, SeekOrigin.Begin);
            this.PutLEInt((int)this.currentEntry.Crc);
            // For Zip64 the local header keeps its 0xFFFFFFFF markers, and the 64-bit sizes go
            // into the extra field, size first. Otherwise the two 32-bit fields right after the
            // CRC are overwritten, compressed size first.
            if (this.currentEntry.LocalHeaderRequiresZip64)
            {
                if (this.sizePatchPos == -1L)
                {
                    throw new ZipException(StringDecoder.Lookup(1450666462));
                }
                this.baseOutputStream.Seek(this.sizePatchPos, SeekOrigin.Begin);
                this.PutLELong(this.currentEntry.Size);
                this.PutLELong(this.currentEntry.CompressedSize);
            }
            else
            {
                this.PutLEInt((int)this.currentEntry.CompressedSize);
                this.PutLEInt((int)this.currentEntry.Size);
            }
            this.baseOutputStream.Seek(position, SeekOrigin.Begin);
        }
        // Data descriptor: signature and CRC, then the compressed and uncompressed sizes, 8 bytes
        // each for Zip64 (24 bytes in all) or 4 bytes each (16 bytes).
        if ((this.currentEntry.Flags & 8) != 0)
        {
            this.PutLEInt(0x8074b50);
            this.PutLEInt((int)this.currentEntry.Crc);
            if (this.currentEntry.LocalHeaderRequiresZip64)
            {
                this.PutLELong(this.currentEntry.CompressedSize);
                this.PutLELong(this.currentEntry.Size);
                this.archiveOffset += 0x18L;
            }
            else
            {
                this.PutLEInt((int)this.currentEntry.CompressedSize);
                this.PutLEInt((int)this.currentEntry.Size);
                this.archiveOffset += 0x10L;
            }
        }
        this.entries.Add(this.currentEntry);
        this.currentEntry = null;
    }

    /// <summary>
    /// Writes the 12-byte encryption header: 11 random bytes plus a check byte taken from bits 24
    /// to 31 of headerSize. The header is encrypted with the key state set up from the password,
    /// and its 12 bytes are counted in archiveOffset.
    /// </summary>
    private void PutExtra(long headerSize)
    {
        this.archiveOffset += 12L;
        this.InitializePassword(this.GetPassword());
        byte[] internalBuffer = new byte[12];
        using (RandomNumberGenerator random1 = RandomNumberGenerator.Create())
        {
            random1.GetBytes(internalBuffer);
        }
        internalBuffer[11] = (byte)(headerSize >> 0x18);
        this.EncryptBlock(internalBuffer, 0, internalBuffer.Length);
        this.baseOutputStream.Write(internalBuffer, 0, internalBuffer.Length);
    }

    /// <summary>
    /// The CRC and size are taken over the caller's uncompressed bytes, before compression or
    /// encryption; these are the values CloseEntry checks and writes.
    /// </summary>
    public override void Write(byte[] data, int offset, int count)
    {
        if (this.currentEntry == null)
        {
            throw new InvalidOperationException(StringDecoder.Lookup(1450666390));
        }
        if (data == null)
        {
            throw new ArgumentNullException(StringDecoder.Lookup(1450657667));
        }
        if (offset < 0)
        {
            throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450691715), StringDecoder.Lookup(1450668169));
        }
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450673107), StringDecoder.Lookup(1450668169));
        }
        // Rejects a range that runs past the end of the array, e.g. length 10, offset 8, count 3.
        if ((data.Length - offset) < count)
        {
            throw new ArgumentException(StringDecoder.Lookup(1450666545));
        }
        this.crc.Update(new ArraySegment<byte>(data, offset, count));
        this.uncompressedSize += count;
        switch (this.currentMethod)
        {
            case CompressionMethod.Stored:
                // Stored entries with a password are encrypted here; deflated data goes through
                // the base stream's own write path.
                if (this.GetPassword() != null)
                {
                    this.WriteEncryptedBlock(data, offset, count);
                }
                else
                {
                    this.baseOutputStream.Write(data, offset, count);
                }
                return;

            case CompressionMethod.Deflated:
                base.Write(data, offset, count);
                return;
        }
    }

    /// <summary>
    /// Encrypts in chunks of at most 4096 bytes through a scratch buffer, so EncryptBlock works on
    /// a copy and the caller's array is left as it was. 10000 bytes go out as 4096, 4096 and 1808.
    /// </summary>
    private void WriteEncryptedBlock(byte[] data, int offset, int length)
    {
        byte[] buffer = new byte[0x1000];
        while (length > 0)
        {
            int chunkLength = (length < 0x1000) ? length : 0x1000;
            Array.Copy(data, offset, buffer, 0, chunkLength);
            this.EncryptBlock(buffer, 0, chunkLength);
            this.baseOutputStream.Write(buffer, 0, chunkLength);
            length -= chunkLength;
            offset += chunkLength;
        }
    }

    /// <summary>
    /// Writes one central directory header per closed entry, then the end record. It then sets
    /// entries to null, so IsFinished returns true, later PutNextEntry calls throw, and a second
    /// Finish does nothing.
    /// </summary>
    public override void Finish()
    {
        if (this.entries != null)
        {
            if (this.currentEntry != null)
            {
                this.CloseEntry();
            }
            // archiveOffset is not advanced while the directory is written, so it still holds the
            // directory's start offset for the end record; directorySize adds up the directory's
            // byte length.
            long entryCount = this.entries.Count;
            long directorySize = 0L;
            foreach (ZipEntry entry in this.entries)
            {
                this.PutLEInt(0x2014b50);
                // Version made by, 0x2d, which is version 4.5.
                this.PutLESHort(0x2d);
                this.PutLESHort(entry.Version);
                this.PutLESHort(entry.Flags);
                this.PutLESHort((short)entry.CompressionMethod);
                this.PutLEInt((int)entry.DosTime);
                this.PutLEInt(((int)entry.Crc));
                // Values that do not fit in 32 bits, and every value of an entry forced to Zip64,
                // are written as 0xFFFFFFFF and given in full in the Zip64 extra field.
                if (entry.IsZip64Forced() || (entry.CompressedSize >= 0xffffffffL))
                {
                    this.PutLEInt(-1);
                }
                else
                {
                    this.PutLEInt((int)entry.CompressedSize);
                }
                if (entry.IsZip64Forced() || (entry.Size >= 0xffffffffL))
                {
                    this.PutLEInt(-1);
                }
                else
                {
                    this.PutLEInt((int)entry.Size);
                }
                byte[] nameBytes = ZipStrings.ConvertToArray(entry.Flags, entry.Name);
                if (nameBytes.Length > 0xffff)
                {
                    throw new ZipException(StringDecoder.Lookup(1450666091));
                }
                ZipExtraData header = new ZipExtraData(entry.ExtraData);
                if (entry.CentralHeaderRequiresZip64)
                {
                    // Only the marked values appear in the central Zip64 field, in the fixed order
                    // size, compressed size, local header offset; an entry with only a large
                    // offset gets just the offset.
                    header.StartNewEntry();
                    if (entry.IsZip64Forced() || (entry.Size >= 0xffffffffL))
                    {
                        header.AddLeLong(entry.Size);
                    }
                    if (entry.IsZip64Forced() || (entry.CompressedSize >= 0xffffffffL))
                    {
                        header.AddLeLong(entry.CompressedSize);
                    }
                    if (entry.Offset >= 0xffffffffL)
                    {
                        header.AddLeLong(entry.Offset);
                    }
                    header.AddNewEntry(1);
                }
                else
                {
                    header.Delete(1);
                }
                byte[] extraData = header.GetEntryData();
                byte[] commentBytes = (entry.Comment != null) ? ZipStrings.ConvertToArray(entry.Flags, entry.Comment) : new byte[0];
                if (commentBytes.Length > 0xffff)
                {
                    throw new ZipException(StringDecoder.Lookup(1450666048));
                }
                this.PutLESHort(nameBytes.Length);
                this.PutLESHort(extraData.Length);
                this.PutLESHort(commentBytes.Length);
                // Disk number start and internal attributes are always zero.
                this.PutLESHort(0);
                this.PutLESHort(0);
                if (entry.ExternalFileAttributes != -1)
                {
                    this.PutLEInt(entry.ExternalFileAttributes);
                }
                else if (entry.IsDirectory)
                {
                    // 0x10 is the MS-DOS directory attribute; an explicit ExternalFileAttributes
                    // value takes precedence over it.
                    this.PutLEInt(0x10);
                }
                else
                {
                    this.PutLEInt(0);
                }
                if (entry.Offset >= 0xffffffffL)
                {
                    this.PutLEInt(-1);
                }
                else
                {
                    this.PutLEInt(((int)entry.Offset));
                }
                if (nameBytes.Length > 0)
                {
                    this.baseOutputStream.Write(nameBytes, 0, nameBytes.Length);
                }
                if (extraData.Length > 0)
                {
                    this.baseOutputStream.Write(extraData, 0, extraData.Length);
                }
                if (commentBytes.Length > 0)
                {
                    this.baseOutputStream.Write(commentBytes, 0, commentBytes.Length);
                }
                // 46 is the fixed central header size.
                directorySize += 0x2e + nameBytes.Length + extraData.Length + commentBytes.Length;
            }
            using (BinaryRecordStream endRecordStream = new BinaryRecordStream(this.baseOutputStream))
            {
                endRecordStream.WriteEndOfCentralDirectory(entryCount, directorySize, this.archiveOffset, this.zipComment);
            }
            this.entries = null;
        }
    }
}
