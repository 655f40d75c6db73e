#pragma warning disable 1591
using System.IO;
/// <summary>
///   Represents the file timestamps record.
/// </summary>
internal sealed class FileTimestamps : IByteWriter {
	
	private global::System.DateTime _accessTime;
	
	private global::System.DateTime _modifyTime;
	
	private global::System.DateTime _createTime;
	
	/// <summary>
	///   Constructs the class
	/// </summary>
	public FileTimestamps() {
		this._accessTime = global::System.DateTime.FromFileTime(0);
		this._modifyTime = global::System.DateTime.FromFileTime(0);
		this._createTime = global::System.DateTime.FromFileTime(0);
	}
	
	/// <summary>
	///   Header ID of the record (0x000A).
	/// </summary>
	public short GetVersion() {
		return 10;
	}
	
	/// <summary>
	///   Reads the timestamps from a byte array.
	/// </summary>
	public void Deserialize(byte[] dstsBytes, int offset, int length) {
		using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(dstsBytes, offset, length, false)) {
			using (BinaryRecordStream br = new BinaryRecordStream(ms)) {
				br.ReadInt32();
				
				while ((br.Position < br.Length)) {
					int tag = br.ReadUInt16();
					int size = br.ReadUInt16();
					if ((tag == 1)) {
						if ((size >= 24)) {
							// Last write time
							long ticks = br.ReadInt64();
							this._modifyTime = global::System.DateTime.FromFileTime(ticks);
							
							// Last access time
							ticks = br.ReadInt64();
							this._accessTime = global::System.DateTime.FromFileTime(ticks);
							
							// Creation time
							ticks = br.ReadInt64();
							this._createTime = global::System.DateTime.FromFileTime(ticks);
						}
						break;
					}
					else {
						br.Seek(size, global::System.IO.SeekOrigin.Current);
					}
				}
			}
		}
	}
	
	/// <summary>
	///   Writes the timestamps to a byte array.
	/// </summary>
	public byte[] GetBytes() {
		using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream()) {
			using (BinaryRecordStream bw = new BinaryRecordStream(ms)) {
				bw.SetBigEndian(false);
				
				bw.WriteInt32(0);
				
				bw.WriteInt16(1);
				
				bw.WriteInt16(24);

				// Last write time
				bw.WriteInt64(this._modifyTime.ToFileTime());

				// Last access time
				bw.WriteInt64(this._accessTime.ToFileTime());

				// Creation time
				bw.WriteInt64(this._createTime.ToFileTime());

				byte[] buf = ms.ToArray();
				
				return buf;
			}
		}
	}
	
	/// <summary>
	///   Checks if DateTime can be represented as a FileTime.
	/// </summary>
	public static bool IsValidFileTime(global::System.DateTime dt) {
		bool value = true;
		try {
			dt.ToFileTimeUtc();
		} catch {
			value = false;
		}
		return value;
	}

	/// <summary>
	///   Gets the creation time of the file.
	/// </summary>
	public global::System.DateTime GetCreationTime() {
		return this._createTime;
	}

	/// <summary>
	///   Sets the creation time of the file.
	/// </summary>
	public void SetCreationTime(global::System.DateTime value) {
		if (!IsValidFileTime(value)) {
			throw new global::System.ArgumentOutOfRangeException("value");
		}
		this._createTime = value;
	}

	/// <summary>
	///   Gets the last access time of the file.
	/// </summary>
	public global::System.DateTime GetLastAccessTime() {
		return this._accessTime;
	}

	/// <summary>
	///   Sets the last access time of the file.
	/// </summary>
	public void SetLastAccessTime(global::System.DateTime value) {
		if (!IsValidFileTime(value)) {
			throw new global::System.ArgumentOutOfRangeException("value");
		}
		this._accessTime = value;
	}
	
	/// <summary>
	///   Gets the modified time of the file.
	/// </summary>
	public global::System.DateTime GetLastWriteTime() {
		return this._modifyTime;
	}
	
	/// <summary>
	///   Sets the modified time of the file.
	/// </summary>
	public void SetLastWriteTime(global::System.DateTime value) {
		if (!IsValidFileTime(value)) {
			throw new global::System.ArgumentOutOfRangeException("value");
		}
		this._modifyTime = value;
	}
}
#pragma warning restore 1591
