using System;
using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Checksum;

/// <summary>
/// Reads archive entries one at a time from a forward-only stream. OpenEntry parses the next local
/// header and picks the read delegate. Read then decrypts if needed and returns stored or
/// decompressed bytes, updating the CRC as it goes. When the entry's data ends, CompleteCloseEntry
/// checks the CRC and clears the entry so the next OpenEntry can start.
/// </summary>
internal sealed class ArchiveEntryStream : InflaterInputStream {
    /// <summary>
    /// The delegate swaps implementations as the entry moves from unopened, to first read, to body
    /// reads, so Read needs no state flags.
    /// </summary>
    private delegate int ReadHandler(byte[] buffer, int offset, int count);
    /// <summary>
    /// Set to null by Close and used as the closed marker: OpenEntry, SkipToEntryEnd and BodyRead
    /// throw when it is null.
    /// </summary>
    private Crc32 crc = new Crc32();
    private ZipEntry entry;
    private ArchiveEntryStream.ReadHandler readHandler;
    /// <summary>
    /// The uncompressed byte count of the current entry, taken from the header or the data
    /// descriptor. csize holds the matching stored byte count and is counted down as data is
    /// consumed.
    /// </summary>
    private long size;
    /// <summary>
    /// Method 0 copies bytes straight through and method 8 goes through base.Read; BodyRead handles
    /// no other value.
    /// </summary>
    private int method;
    /// <summary>
    /// Flag value 1 marks encryption. Flag value 8 means the CRC and sizes follow the data in a
    /// descriptor instead of appearing in the header.
    /// </summary>
    private int flags;
    /// <summary>
    /// Needed only for encrypted entries; InitialRead throws if it is still null then.
    /// </summary>
    private string password;
    /// <summary>
    /// The check byte of an encrypted entry's 12-byte header, taken from the local header.
    /// </summary>
    private byte checkValue;

    public ArchiveEntryStream(Stream input) : base(input, new Inflater(true)) {
        readHandler = ReadNotAvailable;
    }

    public string GetPassword() {
        return password;
    }

    public void SetPassword(string key) {
        password = key;
    }

    public bool IsEntryComplete() {
        return entry != null && entry.CanDecompress;
    }

    /// <summary>
    /// Any entry still open is skipped to its end first, so callers may open the next entry without
    /// reading the current one. Returns null, and closes the stream, when the next signature is one
    /// of those that end the entry list.
    /// </summary>
    public ZipEntry OpenEntry() {
        if(crc == null) {
            throw new InvalidOperationException(StringDecoder.Lookup(1450664990));
        }

        if(entry != null) {
            SkipToEntryEnd();
        }

        int header = inputBuffer.ReadLeInt();
        switch(header) {
            case 33639248:
            case 101010256:
            case 84233040:
            case 117853008:
            case 101075792:
            Close();
            return null;
        }

        // These two signatures are stepped over by reading one more value, which must then be the
        // entry header signature.
        if(header == 808471376 || header == 134695760) {
            header = inputBuffer.ReadLeInt();
        }

        // Any other value means the stream is not positioned at an entry header.
        if(header != 67324752) {
            throw new ZipException(StringDecoder.Lookup(1450665196) + string.Format(StringDecoder.Lookup(1450665171), header));
        }

        short version = (short)inputBuffer.ReadLeShort();
        flags = inputBuffer.ReadLeShort();
        method = inputBuffer.ReadLeShort();
        uint dosTime = (uint)inputBuffer.ReadLeInt();
        int crcValue = inputBuffer.ReadLeInt();
        csize = inputBuffer.ReadLeInt();
        size = inputBuffer.ReadLeInt();
        int nameLength = inputBuffer.ReadLeShort();
        int extraLength = inputBuffer.ReadLeShort();
        // Flag value 1 marks an encrypted entry.
        bool encrypted = (flags & 1) == 1;
        byte[] nameBytes = new byte[nameLength];
        inputBuffer.ReadRawBuffer(nameBytes);
        // The name bytes are decoded together with the flags, so how they become text can depend
        // on the flag bits.
        string name = ZipStrings.ConvertToStringExt(flags, nameBytes);
        entry = new ZipEntry(name);
        entry.Flags = flags;
        entry.CompressionMethod = (ICSharpCode.SharpZipLib.Zip.CompressionMethod)method;
        // Without the descriptor flag, the header holds the real CRC and sizes. Masking with
        // 4294967295 turns a signed 32-bit read into its unsigned value; for example, -1 becomes
        // 4294967295. The encryption check byte comes from the top byte of the CRC.
        if((flags & 8) == 0) {
            entry.Crc = (crcValue & 4294967295L);
            entry.Size = (size & 4294967295L);
            entry.CompressedSize = (csize & 4294967295L);
            checkValue = (byte)(crcValue >> 24 & 255);
        } else {
            // With the descriptor flag, header values may be zero, so only non-zero ones are
            // stored. The check byte then comes from the second byte of the DOS time, because the
            // CRC is not known yet.
            if(crcValue != 0) {
                entry.Crc = (crcValue & 4294967295L);
            }

            if(size != 0L) {
                entry.Size = (size & 4294967295L);
            }

            if(csize != 0L) {
                entry.CompressedSize = (csize & 4294967295L);
            }

            checkValue = (byte)(dosTime >> 8 & 255u);
        }

        entry.DosTime = (long)((ulong)dosTime);
        if(extraLength > 0) {
            byte[] extraData = new byte[extraLength];
            inputBuffer.ReadRawBuffer(extraData);
            entry.ExtraData = extraData;
        }

        // Once the extra field is applied, any size the entry reports as non-negative overrides
        // the header value.
        ApplyExtraData();
        if(entry.CompressedSize >= 0L) {
            csize = entry.CompressedSize;
        }

        if(entry.Size >= 0L) {
            size = entry.Size;
        }

        // For stored data the stored and uncompressed counts must agree, except that an encrypted
        // entry carries 12 extra header bytes. For example, 100 data bytes encrypted give csize 112
        // and size 100.
        if(method == 0 && ((!encrypted && csize != size) || (encrypted && csize - 12L != size))) {
            throw new ZipException(StringDecoder.Lookup(1450665183));
        }

        // An entry that reports it cannot be read gets a handler that throws on the first Read.
        if(entry.IsCompressionMethodSupported()) {
            readHandler = InitialRead;
        } else {
            readHandler = ReadNotSupported;
        }

        return entry;
    }

    /// <summary>
    /// Applies the local header's Zip64 extra field (tag 1: the uncompressed size, then the
    /// compressed size) to the entry, as the package does for the entries it reads itself.
    /// </summary>
    private void ApplyExtraData() {
        ICSharpCode.SharpZipLib.Zip.ZipExtraData extra = new ICSharpCode.SharpZipLib.Zip.ZipExtraData(entry.ExtraData);
        if(extra.Find(1)) {
            entry.ForceZip64();
            entry.Size = extra.ReadLong();
            entry.CompressedSize = extra.ReadLong();
        }
    }

    /// <summary>
    /// Reads the descriptor that follows the data when flag value 8 is set, and its signature is
    /// required. Sizes come from ReadLeLong when entry.LocalHeaderRequiresZip64 is true and from ReadLeInt otherwise, and they
    /// replace the entry's counts.
    /// </summary>
    private void ReadDataDescriptor() {
        if(inputBuffer.ReadLeInt() != 134695760) {
            throw new ZipException(StringDecoder.Lookup(1450665012));
        }

        entry.Crc = (inputBuffer.ReadLeInt() & 4294967295L);
        if(entry.LocalHeaderRequiresZip64) {
            csize = inputBuffer.ReadLeLong();
            size = inputBuffer.ReadLeLong();
        } else {
            csize = inputBuffer.ReadLeInt();
            size = inputBuffer.ReadLeInt();
        }

        entry.CompressedSize = (csize);
        entry.Size = (size);
    }

    /// <summary>
    /// Finishes the current entry. It must run only after the entry's data is fully consumed,
    /// because any descriptor sits right after the data. The CRC is compared only when testCrc is
    /// true and the entry's expected value is not -1.
    /// </summary>
    private void CompleteCloseEntry(bool testCrc) {
        StopDecrypting();
        if((flags & 8) != 0) {
            ReadDataDescriptor();
        }

        size = 0L;
        if(testCrc && (crc.Value & 4294967295L) != entry.Crc && entry.Crc != -1L) {
            throw new ZipException(StringDecoder.Lookup(1450671987));
        }

        crc.Reset();
        if(method == 8) {
            inf.Reset();
        }

        // Clearing entry marks that no entry is open, which IsEntryComplete, AvailableCount and
        // BodyRead all rely on.
        entry = null;
    }

    /// <summary>
    /// Discards the rest of the current entry without checking the CRC. A method 8 entry with the
    /// descriptor flag has no known stored size, so it is read through until Read returns 0, and
    /// that final read already closes the entry.
    /// </summary>
    public void SkipToEntryEnd() {
        if(crc == null) {
            throw new InvalidOperationException(StringDecoder.Lookup(1450665100));
        }

        if(entry != null) {
            if(method == 8) {
                if((flags & 8) != 0) {
                    byte[] array = new byte[4096];
                    while(Read(array, 0, array.Length) > 0) {
                    }

                    return;
                }

                // For other method 8 entries, the count inf reports is removed from the remaining
                // stored bytes, and inf's leftover count is given back to inputBuffer so the skip
                // below starts in the right place.
                csize -= inf.TotalIn;
                inputBuffer.Available = inputBuffer.Available + inf.RemainingInput;
            }

            // If the buffered bytes cover the rest of the entry, only the entry's bytes are
            // dropped. For example, 500 buffered and 120 remaining leaves 380 buffered for the
            // next header.
            if(inputBuffer.Available > csize && csize >= 0L) {
                inputBuffer.Available = (int)(inputBuffer.Available - csize);
            } else {
                // Otherwise the buffer is emptied and the rest is skipped through Skip; a result of
                // 0 or less means the stream ended before the entry did.
                csize -= inputBuffer.Available;
                inputBuffer.Available = 0;
                while(csize != 0L) {
                    long num = Skip(csize);
                    if(num <= 0L) {
                        throw new ZipException(StringDecoder.Lookup(1450665113));
                    }

                    csize -= num;
                }
            }

            CompleteCloseEntry(false);
        }
    }

    /// <summary>
    /// Returns 1 while an entry is open and 0 otherwise; it does not count bytes.
    /// </summary>
    public override int Available { get {
        if(entry == null) {
            return 0;
        }

        return 1;
    } }

    /// <summary>
    /// The uncompressed size of the open entry; throws when no entry is open or the size is not
    /// known.
    /// </summary>
    public override long Length {
        get {
            if(entry != null) {
                if(entry.Size >= 0L) {
                    return entry.Size;
                }

                throw new ZipException(StringDecoder.Lookup(1450666871));
            } else {
                throw new InvalidOperationException(StringDecoder.Lookup(1450666792));
            }
        }
    }

    public override int ReadByte() {
        byte[] array = new byte[1];
        if(Read(array, 0, 1) <= 0) {
            return -1;
        }

        // Masking keeps the result in the range 0 to 255, so it cannot be confused with the -1 end
        // value.
        return array[0] & 255;
    }

    /// <summary>
    /// Active before any entry is opened, after a zero-length entry and after Close.
    /// </summary>
    private int ReadNotAvailable(byte[] buffer, int offset, int count) {
        throw new InvalidOperationException(StringDecoder.Lookup(1450666815));
    }

    private int ReadNotSupported(byte[] buffer, int offset, int count) {
        throw new ZipException(StringDecoder.Lookup(1450666981));
    }

    /// <summary>
    /// Runs on the first Read of an entry, then replaces itself with BodyRead so that its setup
    /// happens only once.
    /// </summary>
    private int InitialRead(byte[] buffer, int offset, int count) {
        if(!IsEntryComplete()) {
            throw new ZipException(StringDecoder.Lookup(1450666914) + entry.Version.ToString() + StringDecoder.Lookup(1450689595));
        }

        if(entry.IsCrypted) {
            if(password == null) {
                throw new ZipException(StringDecoder.Lookup(1450666593));
            }

            // For encrypted entries, a decrypting transform is attached to inputBuffer and the 12-byte
            // header is read through it. Its last byte must equal the entry's check byte, so a
            // wrong password is usually caught here.
            PkzipClassicManaged cipher = new PkzipClassicManaged();
            byte[] key = PkzipClassic.GenerateKeys(ZipStrings.ConvertToArray(password));
            inputBuffer.CryptoTransform = cipher.CreateDecryptor(key, null);
            byte[] array = new byte[12];
            inputBuffer.ReadClearTextBuffer(array, 0, 12);
            if(array[11] != checkValue) {
                throw new ZipException(StringDecoder.Lookup(1450665241));
            }

            // Fewer than 12 stored bytes is tolerated only when the sizes come later in a
            // descriptor. Otherwise the header's 12 bytes are removed from the count, so it covers
            // only the data.
            if(csize < 12L) {
                if((entry.Flags & 8) == 0) {
                    throw new ZipException(string.Format(StringDecoder.Lookup(1450666616), csize));
                }
            } else {
                csize -= 12L;
            }
        } else {
            // A null transform keeps a previous entry's decryptor from applying to this one.
            inputBuffer.CryptoTransform = null;
        }

        // Data is read when bytes remain or the sizes are unknown; for method 8, any buffered
        // input is handed to inf first.
        if(csize > 0L || (flags & 8) != 0) {
            if(method == 8 && inputBuffer.Available > 0) {
                inputBuffer.SetInflaterInput(inf);
            }

            readHandler = BodyRead;
            return BodyRead(buffer, offset, count);
        }

        // An entry with no data returns 0 at once and leaves reads unavailable.
        readHandler = ReadNotAvailable;
        return 0;
    }

    /// <summary>
    /// Checks the arguments, then delegates to whichever handler the entry's state has selected.
    /// </summary>
    public override int Read(byte[] buffer, int offset, int count) {
        if(buffer == null) {
            throw new ArgumentNullException(StringDecoder.Lookup(1450657667));
        }

        if(offset < 0) {
            throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450691715), StringDecoder.Lookup(1450668169));
        }

        if(count < 0) {
            throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450673107), StringDecoder.Lookup(1450668169));
        }

        if(buffer.Length - offset < count) {
            throw new ArgumentException(StringDecoder.Lookup(1450666545));
        }

        return readHandler(buffer, offset, count);
    }

    /// <summary>
    /// Reads from the open entry and finishes it on the read that reaches its end, so that read
    /// also performs the CRC check.
    /// </summary>
    private int BodyRead(byte[] buffer, int offset, int count) {
        if(crc == null) {
            throw new InvalidOperationException(StringDecoder.Lookup(1450665100));
        }

        if(entry == null || count <= 0) {
            return 0;
        }

        if(offset + count > buffer.Length) {
            throw new ArgumentException(StringDecoder.Lookup(1450666520));
        }

        bool finished = false;
        switch(method) {
            case 0:
            // Stored data is clamped to the remaining stored count; for example, with 100 left and
            // a count of 4096, at most 100 bytes are read.
            if(count > csize && csize >= 0L) {
                count = (int)csize;
            }

            if(count > 0) {
                count = inputBuffer.ReadClearTextBuffer(buffer, offset, count);
                if(count > 0) {
                    csize -= count;
                    size -= count;
                }
            }

            // Reaching 0 remaining ends the entry; a negative read before that means the stream
            // ended early.
            if(csize == 0L) {
                finished = true;
            } else {
                if(count < 0) {
                    throw new ZipException(StringDecoder.Lookup(1450666624));
                }
            }
            break;
            case 8:
            // A non-positive result must coincide with inf reporting that it has finished;
            // otherwise the data ended early.
            count = base.Read(buffer, offset, count);
            if(count <= 0) {
                if(!inf.IsFinished) {
                    throw new ZipException(StringDecoder.Lookup(1450666689));
                }

                inputBuffer.Available = inf.RemainingInput;
                // When the sizes came from the header, the consumed and produced counts inf
                // reports must both equal them.
                if((flags & 8) == 0 && (inf.TotalIn != csize || inf.TotalOut != size)) {
                    throw new ZipException(StringDecoder.Lookup(1450666718) + csize + StringDecoder.Lookup(1450690362) + size + StringDecoder.Lookup(1450666676) + inf.TotalIn + StringDecoder.Lookup(1450690362) + inf.TotalOut);
                }

                inf.Reset();
                finished = true;
            }
            break;
        }

        // Only bytes actually returned go into the CRC, so the checksum always matches what the
        // caller received.
        if(count > 0) {
            crc.Update(new ArraySegment<byte>(buffer, offset, count));
        }

        if(finished) {
            CompleteCloseEntry(true);
        }

        return count;
    }

    /// <summary>
    /// Clears the entry and the CRC, so later OpenEntry, SkipToEntryEnd and body reads fail at once
    /// with InvalidOperationException.
    /// </summary>
    public override void Close() {
        readHandler = ReadNotAvailable;
        crc = null;
        entry = null;
        base.Close();
    }
}
