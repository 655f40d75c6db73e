/*
 * Wraps an archive entry stream for either reading or writing, depending on which factory created
 * it. Readers walk entries through EntryInputStream.GetNextEntry and either only report each one
 * or extract it under a destination directory. Writers pass a possibly rewritten copy of each
 * entry and its file data to EntryOutputStream, recursing into directories. Options set beforehand
 * control overwriting, line ending conversion, name prefixes and forced owner and mode values, and
 * each entry is reported to the progress handlers. Most members throw ObjectDisposedException once
 * Release has run.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Tar;
internal sealed class SourceView : IDisposable
{
	private bool disposed;
	private SourceChangedHandler progressHandler;
	private bool keepExisting;
	private bool convertLineEndings;
	private int mode;
	private int userId;
	private string userName = string.Empty;
	private string linkTarget = string.Empty;
	private string stripPrefix;
	private string addPrefix;
	private bool overrideAttributes;
	private EntryInputStream inputStream;
	private EntryOutputStream outputStream;
	/// <summary>
	/// Leaves both streams null, so GetBufferSize reports its fixed default.
	/// </summary>
	protected SourceView()
	{
		return;
	}
	protected SourceView(EntryInputStream input)
	{
		if(input == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450672840));
		}
		this.inputStream = input;
		return;
	}
	protected SourceView(EntryOutputStream output)
	{
		if(output == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450672840));
		}
		this.outputStream = output;
		return;
	}
	/// <summary>
	/// Synchronized on the instance, so concurrent subscriptions through these methods do not lose
	/// handlers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddProgressHandler(SourceChangedHandler handler)
	{
		this.progressHandler += handler;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveProgressHandler(SourceChangedHandler handler)
	{
		this.progressHandler -= handler;
	}
	/// <summary>
	/// Handlers get a null message for normal progress and a text message when an entry is skipped.
	/// </summary>
	protected void RaiseProgress(TargetView entry, string message)
	{
		if(this.progressHandler != null)
		{
			this.progressHandler(this, entry, message);
		}
		return;
	}
	/// <summary>
	/// An EntryInputStream is used as it is, and any other stream is wrapped with a block factor of
	/// 20.
	/// </summary>
	public static SourceView CreateReader(Stream stream)
	{
		if(stream == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450659509));
		}
		EntryInputStream entryInputStream;
		if(!((entryInputStream = (stream as EntryInputStream)) != null))
		{
			return SourceView.CreateBufferedReader(stream, 20);
		}
		return new SourceView(entryInputStream);
	}
	public static SourceView CreateBufferedReader(Stream stream, int blockFactor)
	{
		if(stream == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450659509));
		}
		// Rejected so that an entry stream is never wrapped inside a second one.
		if(stream is EntryInputStream)
		{
			throw new ArgumentException(StringDecoder.Lookup(1450659463));
		}
		return new SourceView(new EntryInputStream(stream, blockFactor));
	}
	/// <summary>
	/// Follows the same rule as CreateReader, applied to output streams.
	/// </summary>
	public static SourceView CreateWriter(Stream stream)
	{
		if(stream == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450659174));
		}
		EntryOutputStream entryOutputStream;
		if(!((entryOutputStream = (stream as EntryOutputStream)) != null))
		{
			return SourceView.CreateBufferedWriter(stream, 20);
		}
		return new SourceView(entryOutputStream);
	}
	public static SourceView CreateBufferedWriter(Stream stream, int blockFactor)
	{
		if(stream == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450659174));
		}
		if(stream is EntryOutputStream)
		{
			throw new ArgumentException(StringDecoder.Lookup(1450659193));
		}
		return new SourceView(new EntryOutputStream(stream, blockFactor));
	}
	/// <summary>
	/// True makes ExtractEntry keep files that already exist and report a skip instead of writing
	/// them.
	/// </summary>
	public void SetOverwrite(bool value)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.keepExisting = value;
	}
	public bool GetConvertLineEndings()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.convertLineEndings;
	}
	public void SetConvertLineEndings(bool value)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.convertLineEndings = value;
	}
	/// <summary>
	/// Sets the same flag as SetConvertLineEndings.
	/// </summary>
	public void SetTextMode(bool value)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.convertLineEndings = value;
	}
	public string GetAddPrefix()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.addPrefix;
	}
	public void SetAddPrefix(string prefix)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.addPrefix = prefix;
	}
	public string GetStripPrefix()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.stripPrefix;
	}
	public void SetStripPrefix(string prefix)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.stripPrefix = prefix;
	}
	/// <summary>
	/// Also turns on overrideAttributes, so every entry written afterwards takes these four values.
	/// </summary>
	public void SetEntryAttributes(int modeValue, string userNameValue, int userIdValue, string linkTargetValue)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.mode = modeValue;
		this.userName = userNameValue;
		this.userId = userIdValue;
		this.linkTarget = linkTargetValue;
		this.overrideAttributes = true;
	}
	public bool GetOverrideAttributes()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.overrideAttributes;
	}
	public void SetOverrideAttributes(bool value)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		this.overrideAttributes = value;
	}
	public int GetMode()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.mode;
	}
	public string GetUserName()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.userName;
	}
	public int GetUserId()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.userId;
	}
	public string GetLinkTarget()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		return this.linkTarget;
	}
	/// <summary>
	/// Reports the buffer size of whichever stream is present, checking the reader first, or 10240
	/// when there is none.
	/// </summary>
	public int GetBufferSize()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		if(this.inputStream != null)
		{
			return this.inputStream.GetBufferSize();
		}
		if(this.outputStream != null)
		{
			return this.outputStream.GetBufferSize();
		}
		return 10240;
	}
	public void CloseStream()
	{
		this.Release();
		return;
	}
	/// <summary>
	/// Only walks the entries and raises progress for each one; nothing is written to disk.
	/// </summary>
	public void ExtractAll()
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		while(true)
		{
			TargetView entry;
			if((entry = this.inputStream.GetNextEntry()) == null)
			{
				break;
			}
			this.RaiseProgress(entry, null);
		}
		return;
	}
	/// <summary>
	/// GetNextEntry returns null after the last entry, which ends the loop.
	/// </summary>
	public void ExtractTo(string destinationDirectory)
	{
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		while(true)
		{
			TargetView entry;
			if((entry = this.inputStream.GetNextEntry()) == null)
			{
				break;
			}
			this.ExtractEntry(destinationDirectory, entry);
		}
		return;
	}
	private void ExtractEntry(string destinationDirectory, TargetView entry)
	{
		this.RaiseProgress(entry, null);
		string entryName = entry.GetName();
		// A rooted name loses its root so the entry lands under the destination, and forward
		// slashes then become the platform separator.
		if(Path.IsPathRooted(entryName))
		{
			entryName = entryName.Substring(Path.GetPathRoot(entryName).Length);
		}
		entryName = entryName.Replace('/', Path.DirectorySeparatorChar);
		string destinationPath = Path.Combine(destinationDirectory, entryName);
		string baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(destinationDirectory) ? "." : destinationDirectory);
		// The trailing separator stops a sibling folder from passing the prefix test. With
		// destination C:\out, C:\outside\a is rejected while C:\out\a is accepted.
		string basePrefix = baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDirectory : baseDirectory + Path.DirectorySeparatorChar;
		string fullPath = Path.GetFullPath(destinationPath);
		// An entry whose resolved path is neither the destination itself nor inside it throws. For
		// example, ..\a.txt under C:\out resolves to C:\a.txt.
		if(!fullPath.Equals(baseDirectory, StringComparison.OrdinalIgnoreCase) && !fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
		{
			throw new TarException("Entry path lies outside the destination directory: " + entry.GetName(), null);
		}
		if(entry.IsDirectory())
		{
			SourceView.EnsureDirectory(destinationPath);
			return;
		}
		string directoryName = Path.GetDirectoryName(destinationPath);
		SourceView.EnsureDirectory(directoryName);
		bool writeFile = true;
		FileInfo fileInfo = new FileInfo(destinationPath);
		bool exists = fileInfo.Exists;
		// An existing file is left alone when keepExisting is set or when it is read-only, with a
		// different progress message for each case.
		if(exists)
		{
			if(this.keepExisting)
			{
				this.RaiseProgress(entry, StringDecoder.Lookup(1450659117));
				writeFile = false;
			}
			else if((fileInfo.Attributes & FileAttributes.ReadOnly) != 0)
			{
				this.RaiseProgress(entry, StringDecoder.Lookup(1450659091));
				writeFile = false;
			}
		}
		if(writeFile)
		{
			bool convertText = false;
			Stream stream = new FileStream(destinationPath, FileMode.Create, FileAccess.Write, FileShare.Read);
			if(this.convertLineEndings)
			{
				convertText = !SourceView.IsBinary(destinationPath);
			}
			StreamWriter streamWriter = null;
			if(convertText)
			{
				streamWriter = new StreamWriter(stream);
			}
			byte[] buffer = new byte[32768];
			for(;;)
			{
				// Relies on inputStream.Read returning zero at the end of the current entry's
				// data.
				int chunkLength = this.inputStream.Read(buffer, 0, buffer.Length);
				if(chunkLength <= 0)
				{
					break;
				}
				if(convertText)
				{
					// Each run of bytes ending in LF is decoded as ASCII and written with
					// WriteLine, which appends the StreamWriter's own line terminator.
					int lineStart = 0;
					int index = 0;
					while(index < chunkLength)
					{
						if(buffer[index] == 10)
						{
							string line = Encoding.ASCII.GetString(buffer, lineStart, index - lineStart);
							streamWriter.WriteLine(line);
							lineStart = index + 1;
						}
						index++;
					}
					streamWriter.Write(Encoding.ASCII.GetString(buffer, lineStart, chunkLength - lineStart));
				}
				else
				{
					stream.Write(buffer, 0, chunkLength);
				}
			}
			// Closing the StreamWriter also closes the file stream beneath it.
			if(convertText)
			{
				streamWriter.Close();
				return;
			}
			stream.Close();
		}
	}
	/// <summary>
	/// Creation failures are rethrown as TarException, with the original exception kept as
	/// the inner one.
	/// </summary>
	private static void EnsureDirectory(string directory)
	{
		if(!Directory.Exists(directory))
		{
			try
			{
				Directory.CreateDirectory(directory);
			}
			catch(Exception ex)
			{
				throw new TarException(StringDecoder.Lookup(1450659293) + directory + StringDecoder.Lookup(1450659202) + ex.Message, ex);
			}
		}
		return;
	}
	public void WriteEntry(TargetView entry, bool recurse)
	{
		if(entry == null)
		{
			throw new ArgumentNullException(StringDecoder.Lookup(1450659275));
		}
		if(this.disposed)
		{
			throw new ObjectDisposedException(StringDecoder.Lookup(1450659164));
		}
		// When recursing, PermissionScope.Enter gets the top entry's attributes, and the finally
		// block calls Exit even if writing throws. Children go through WriteEntryCore, so the
		// scope is entered once per call.
		try
		{
			if(recurse)
			{
				PermissionScope.Enter(entry.GetMode(), entry.GetUserName(), entry.GetUserId(), entry.GetLinkTarget());
			}
			this.WriteEntryCore(entry, recurse);
		}
		finally
		{
			if(recurse)
			{
				PermissionScope.Exit();
			}
		}
		return;
	}
	private void WriteEntryCore(TargetView entry, bool recurse)
	{
		bool convertText = false;
		string tempPath = null;
		string sourcePath = entry.GetFile();
		// Works on a clone, so overridden attributes, a converted size and a new name never change
		// the caller's entry.
		TargetView targetView = (TargetView)entry.Clone();
		bool overrideValues = this.overrideAttributes;
		if(overrideValues)
		{
			targetView.SetUserId(this.userId);
			targetView.SetLinkTarget(this.linkTarget);
			targetView.SetMode(this.mode);
			targetView.SetUserName(this.userName);
		}
		this.RaiseProgress(targetView, null);
		// A non-binary file is first copied to a temporary file with LF line endings. The entry
		// size is then set to that file's length so the header matches the bytes written.
		if(this.convertLineEndings && !targetView.IsDirectory())
		{
			convertText = !SourceView.IsBinary(sourcePath);
			if(convertText)
			{
				tempPath = Path.GetTempFileName();
				using(StreamReader streamReader = File.OpenText(sourcePath))
				{
					using(Stream stream = File.Create(tempPath))
					{
						for(;;)
						{
							string line = streamReader.ReadLine();
							if(line == null)
							{
								break;
							}
							byte[] bytes = Encoding.ASCII.GetBytes(line);
							stream.Write(bytes, 0, bytes.Length);
							stream.WriteByte(10);
						}
						stream.Flush();
					}
				}
				targetView.SetSize(new FileInfo(tempPath).Length);
				sourcePath = tempPath;
			}
		}
		string newName = null;
		if(this.stripPrefix != null && targetView.GetName().StartsWith(this.stripPrefix))
		{
			newName = targetView.GetName().Substring(this.stripPrefix.Length + 1);
		}
		if(this.addPrefix != null)
		{
			if(newName == null)
			{
				newName = this.addPrefix + StringDecoder.Lookup(1450680657) + targetView.GetName();
			}
			else
			{
				newName = this.addPrefix + StringDecoder.Lookup(1450680657) + newName;
			}
		}
		if(newName != null)
		{
			targetView.SetName(newName);
		}
		// The header is written before any data. Directories write no data, and when recurse is
		// set each child from GetDirectoryEntries is written the same way.
		this.outputStream.PutNextEntry(targetView);
		if(targetView.IsDirectory())
		{
			if(recurse)
			{
				TargetView[] children = targetView.GetDirectoryEntries();
				for(int i = 0; i < children.Length; i++)
				{
					TargetView child = children[i];
					this.WriteEntryCore(child, recurse);
				}
			}
		}
		else
		{
			using(Stream fileStream = File.OpenRead(sourcePath))
			{
				int count = 32768;
				byte[] buffer = new byte[count];
				int bytesRead;
				for(;;)
				{
					bytesRead = fileStream.Read(buffer, 0, buffer.Length);
					if(bytesRead <= 0)
					{
						break;
					}
					this.outputStream.Write(buffer, 0, bytesRead);
				}
			}
			// The temporary text copy is deleted once its bytes are copied, and CloseEntry then
			// ends the file entry.
			if(tempPath != null && tempPath.Length > 0)
			{
				File.Delete(tempPath);
			}
			this.outputStream.CloseEntry();
		}
	}
	/// <summary>
	/// Checks at most the first 4096 bytes. Any byte below 8, from 14 to 31, or equal to 255 marks
	/// the file binary, while bytes 8 to 13 and printable bytes do not. An empty file counts as
	/// text.
	/// </summary>
	private static bool IsBinary(string path)
	{
		using(FileStream fileStream = File.OpenRead(path))
		{
			int length = Math.Min(4096, (int)fileStream.Length);
			byte[] buffer = new byte[length];
			int bytesRead = fileStream.Read(buffer, 0, length);
			for(int i = 0; i < bytesRead; i++)
			{
				byte b = buffer[i];
				bool binaryByte = (b < 8 || (b > 13 && b < 32)) || b == 255;
				if(binaryByte)
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Runs once, guarded by disposed. Only the disposing path flushes and closes the output stream
	/// and then closes the input stream; the finalizer path only sets the flag.
	/// </summary>
	protected void ReleaseResources(bool disposing)
	{
		if(!this.disposed)
		{
			this.disposed = true;
			if(disposing)
			{
				if(this.outputStream != null)
				{
					this.outputStream.Flush();
					this.outputStream.Close();
				}
				if(this.inputStream != null)
				{
					this.inputStream.Close();
				}
			}
		}
		return;
	}
	/// <summary>
	/// CloseStream and IDisposable.Dispose both end here, and finalization is suppressed because
	/// the streams are already closed.
	/// </summary>
	public void Release()
	{
		this.ReleaseResources(true);
		GC.SuppressFinalize(this);
		return;
	}
	~SourceView()
	{
		this.ReleaseResources(false);
		return;
	}
	void IDisposable.Dispose()
	{
		this.Release();
		return;
	}
}
