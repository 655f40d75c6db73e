/*
 * Parses and writes mail-style header text, tracks chunked transfers, walks folders, and reads
 * entries from an archive stream one at a time. The header helpers chain together:
 * ExtractHeaderFromStream reads the header block through ReadAllLines and passes the text to
 * FindHeaderField, which ExtractParameterValue also uses to pull one parameter out of a field.
 * DirectoryWalker reports folders, files and errors through its public handlers, and any handler
 * can stop the walk through its event arguments. OpenEntry must be called on ArchiveEntryStream
 * before Read. The entry's bytes then flow through a read delegate that moves from setup, to body
 * reads, and back to not-available once the entry closes. PathSanitizer turns file paths into
 * relative slash-separated entry names.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ZipStreamBase = ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream;
using StreamOptions = ICSharpCode.SharpZipLib.Zip.Compression.Inflater;
using ArchiveException = ICSharpCode.SharpZipLib.Zip.ZipException;
using ZipCipher = ICSharpCode.SharpZipLib.Encryption.PkzipClassicManaged;

/// <summary>
/// Reads a position from the context before the base action runs, then reports the span from that
/// position to the position after the action. Reading the start after the base call would make both
/// ends of the span come from the same moment.
/// </summary>
internal sealed class SessionSaveHandler : ActionBase {
    public override void __nf26acd8a937add344acea9c8(EditContext context) {
        TextPosition start = context.glg().gkk();
        base.__nf26acd8a937add344acea9c8(context);
        context.atw(false);
        context.glf().ehp(start, context.glg().gkk());
    }
}

/// <summary>
/// Reads archive entries one at a time from a forward-only stream. OpenEntry parses the next local
/// header and picks the read delegate. Read then decrypts if needed and returns stored or
/// decompressed bytes, updating the CRC as it goes. When the entry's data ends, CompleteCloseEntry
/// checks the CRC and clears the entry so the next OpenEntry can start.
/// </summary>
internal sealed class ArchiveEntryStream : ZipStreamBase {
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
    private ArchiveEntry entry;
    private ArchiveEntryStream.ReadHandler readHandler;
    /// <summary>
    /// The uncompressed byte count of the current entry, taken from the header or the data
    /// descriptor. eja holds the matching stored byte count and is counted down as data is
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

    public ArchiveEntryStream(Stream input) : base(input, new StreamOptions(true)) {
        readHandler = ReadNotAvailable;
    }

    public string GetPassword() {
        return password;
    }

    public void SetPassword(string key) {
        password = key;
    }

    public bool IsEntryComplete() {
        return entry != null && entry.gsm();
    }

    /// <summary>
    /// Any entry still open is skipped to its end first, so callers may open the next entry without
    /// reading the current one. Returns null, and closes the stream, when the next signature is one
    /// of those that end the entry list.
    /// </summary>
    public ArchiveEntry OpenEntry() {
        if(crc == null) {
            throw new InvalidOperationException(StringDecoder.Lookup(1450664990));
        }

        if(entry != null) {
            SkipToEntryEnd();
        }

        int header = eiy.fbf();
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
            header = eiy.fbf();
        }

        // Any other value means the stream is not positioned at an entry header.
        if(header != 67324752) {
            throw new ArchiveException(StringDecoder.Lookup(1450665196) + string.Format(StringDecoder.Lookup(1450665171), header));
        }

        short version = (short)eiy.fbe();
        flags = eiy.fbe();
        method = eiy.fbe();
        uint dosTime = (uint)eiy.fbf();
        int crcValue = eiy.fbf();
        eja = eiy.fbf();
        size = eiy.fbf();
        int nameLength = eiy.fbe();
        int extraLength = eiy.fbe();
        // Flag value 1 marks an encrypted entry.
        bool encrypted = (flags & 1) == 1;
        byte[] array = new byte[nameLength];
        eiy.fba(array);
        // The name bytes are decoded together with the flags, so how they become text can depend
        // on the flag bits.
        string text = EncodingHelper.bmq(flags, array);
        entry = new ArchiveEntry(text, version);
        entry.clv(flags);
        entry.clv((CompressionMethod)method);
        // Without the descriptor flag, the header holds the real CRC and sizes. Masking with
        // 4294967295 turns a signed 32-bit read into its unsigned value; for example, -1 becomes
        // 4294967295. The encryption check byte comes from the top byte of the CRC.
        if((flags & 8) == 0) {
            entry.cma(crcValue & 4294967295L);
            entry.cly(size & 4294967295L);
            entry.clz(eja & 4294967295L);
            entry.clv((byte)(crcValue >> 24 & 255));
        } else {
            // With the descriptor flag, header values may be zero, so only non-zero ones are
            // stored. The check byte then comes from the second byte of the DOS time, because the
            // CRC is not known yet.
            if(crcValue != 0) {
                entry.cma(crcValue & 4294967295L);
            }

            if(size != 0L) {
                entry.cly(size & 4294967295L);
            }

            if(eja != 0L) {
                entry.clz(eja & 4294967295L);
            }

            entry.clv((byte)(dosTime >> 8 & 255u));
        }

        entry.clx((long)((ulong)dosTime));
        if(extraLength > 0) {
            byte[] array2 = new byte[extraLength];
            eiy.fba(array2);
            entry.clv(array2);
        }

        // Once the extra field is applied, any size the entry reports as non-negative overrides
        // the header value.
        entry.clx(true);
        if(entry.gsn() >= 0L) {
            eja = entry.gsn();
        }

        if(entry.gsl() >= 0L) {
            size = entry.gsl();
        }

        // For stored data the stored and uncompressed counts must agree, except that an encrypted
        // entry carries 12 extra header bytes. For example, 100 data bytes encrypted give eja 112
        // and size 100.
        if(method == 0 && ((!encrypted && eja != size) || (encrypted && eja - 12L != size))) {
            throw new ArchiveException(StringDecoder.Lookup(1450665183));
        }

        // An entry that reports it cannot be read gets a handler that throws on the first Read.
        if(entry.cmf()) {
            readHandler = InitialRead;
        } else {
            readHandler = ReadNotSupported;
        }

        return entry;
    }

    /// <summary>
    /// Reads the descriptor that follows the data when flag value 8 is set, and its signature is
    /// required. Sizes come from hiv when entry.cmb() is true and from fbf otherwise, and they
    /// replace the entry's counts.
    /// </summary>
    private void ReadDataDescriptor() {
        if(eiy.fbf() != 134695760) {
            throw new ArchiveException(StringDecoder.Lookup(1450665012));
        }

        entry.cma(eiy.fbf() & 4294967295L);
        if(entry.cmb()) {
            eja = eiy.hiv();
            size = eiy.hiv();
        } else {
            eja = eiy.fbf();
            size = eiy.fbf();
        }

        entry.clz(eja);
        entry.cly(size);
    }

    /// <summary>
    /// Finishes the current entry. It must run only after the entry's data is fully consumed,
    /// because any descriptor sits right after the data. The CRC is compared only when testCrc is
    /// true and the entry's expected value is not -1.
    /// </summary>
    private void CompleteCloseEntry(bool testCrc) {
        ejg();
        if((flags & 8) != 0) {
            ReadDataDescriptor();
        }

        size = 0L;
        if(testCrc && (crc.__n669eb7500afef88bcfb5c080() & 4294967295L) != entry.gso() && entry.gso() != -1L) {
            throw new ArchiveException(StringDecoder.Lookup(1450671987));
        }

        crc.__n669eb7500afef88bcfb5c080();
        if(method == 8) {
            eix.fzg();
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

                // For other method 8 entries, the count eix reports is removed from the remaining
                // stored bytes, and eix's leftover count is given back to eiy's buffer so the skip
                // below starts in the right place.
                eja -= eix.hod();
                eiy.fba(eiy.fbc() + eix.hoe());
            }

            // If the buffered bytes cover the rest of the entry, only the entry's bytes are
            // dropped. For example, 500 buffered and 120 remaining leaves 380 buffered for the
            // next header.
            if(eiy.fbc() > eja && eja >= 0L) {
                eiy.fba((int)(eiy.fbc() - eja));
            } else {
                // Otherwise the buffer is emptied and the rest is skipped through ejf; a result of
                // 0 or less means the stream ended before the entry did.
                eja -= eiy.fbc();
                eiy.fba(0);
                while(eja != 0L) {
                    long num = ejf(eja);
                    if(num <= 0L) {
                        throw new ArchiveException(StringDecoder.Lookup(1450665113));
                    }

                    eja -= num;
                }
            }

            CompleteCloseEntry(false);
        }
    }

    /// <summary>
    /// Returns 1 while an entry is open and 0 otherwise; it does not count bytes.
    /// </summary>
    public override int AvailableCount() {
        if(entry == null) {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// The uncompressed size of the open entry; throws when no entry is open or the size is not
    /// known.
    /// </summary>
    public override long Length {
        get {
            if(entry != null) {
                if(entry.gsl() >= 0L) {
                    return entry.gsl();
                }

                throw new ArchiveException(StringDecoder.Lookup(1450666871));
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
        throw new ArchiveException(StringDecoder.Lookup(1450666981));
    }

    /// <summary>
    /// Runs on the first Read of an entry, then replaces itself with BodyRead so that its setup
    /// happens only once.
    /// </summary>
    private int InitialRead(byte[] buffer, int offset, int count) {
        if(!IsEntryComplete()) {
            throw new ArchiveException(StringDecoder.Lookup(1450666914) + entry.clz().ToString() + StringDecoder.Lookup(1450689595));
        }

        if(entry.clw()) {
            if(password == null) {
                throw new ArchiveException(StringDecoder.Lookup(1450666593));
            }

            // For encrypted entries, a decrypting transform is attached to eiy and the 12-byte
            // header is read through it. Its last byte must equal the entry's check byte, so a
            // wrong password is usually caught here.
            ZipCipher cipher = new ZipCipher();
            byte[] key = KeyDerivation.dzn(EncodingHelper.bmq(password));
            eiy.fba(cipher.CreateDecryptor(key, null));
            byte[] array = new byte[12];
            eiy.fbb(array, 0, 12);
            if(array[11] != entry.grw()) {
                throw new ArchiveException(StringDecoder.Lookup(1450665241));
            }

            // Fewer than 12 stored bytes is tolerated only when the sizes come later in a
            // descriptor. Otherwise the header's 12 bytes are removed from the count, so it covers
            // only the data.
            if(eja < 12L) {
                if((entry.grx() & 8) == 0) {
                    throw new ArchiveException(string.Format(StringDecoder.Lookup(1450666616), eja));
                }
            } else {
                eja -= 12L;
            }
        } else {
            // A null transform keeps a previous entry's decryptor from applying to this one.
            eiy.fba((ICryptoTransform)null);
        }

        // Data is read when bytes remain or the sizes are unknown; for method 8, any buffered
        // input is handed to eix first.
        if(eja > 0L || (flags & 8) != 0) {
            if(method == 8 && eiy.fbc() > 0) {
                eiy.fba(eix);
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
            if(count > eja && eja >= 0L) {
                count = (int)eja;
            }

            if(count > 0) {
                count = eiy.fbb(buffer, offset, count);
                if(count > 0) {
                    eja -= count;
                    size -= count;
                }
            }

            // Reaching 0 remaining ends the entry; a negative read before that means the stream
            // ended early.
            if(eja == 0L) {
                finished = true;
            } else {
                if(count < 0) {
                    throw new ArchiveException(StringDecoder.Lookup(1450666624));
                }
            }
            break;
            case 8:
            // A non-positive result must coincide with eix reporting that it has finished;
            // otherwise the data ended early.
            count = base.Read(buffer, offset, count);
            if(count <= 0) {
                if(!eix.fzn()) {
                    throw new ArchiveException(StringDecoder.Lookup(1450666689));
                }

                eiy.fba(eix.hoe());
                // When the sizes came from the header, the consumed and produced counts eix
                // reports must both equal them.
                if((flags & 8) == 0 && (eix.hod() != eja || eix.hoc() != size)) {
                    throw new ArchiveException(StringDecoder.Lookup(1450666718) + eja + StringDecoder.Lookup(1450690362) + size + StringDecoder.Lookup(1450666676) + eix.hod() + StringDecoder.Lookup(1450690362) + eix.hoc());
                }

                eix.fzg();
                finished = true;
            }
            break;
        }

        // Only bytes actually returned go into the CRC, so the checksum always matches what the
        // caller received.
        if(count > 0) {
            crc.__n669eb7500afef88bcfb5c080(buffer, offset, count);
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
