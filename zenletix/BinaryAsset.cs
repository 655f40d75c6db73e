using System;
using System.IO;


internal sealed class BinaryAsset
{
	#region Fields

	/// <summary>
	/// Name of the file without the path
	/// </summary>
	private string resourceName = string.Empty;

	/// <summary>
	/// Contents of the file
	/// </summary>
	private byte[] resourceContent;

	/// <summary>
	/// Where the contents came from
	/// </summary>
	private string origin = string.Empty;

	#endregion

	#region Initialization

	/// <summary>
	/// Initializes an instance from a given file on disk
	/// </summary>
	/// <param name="fileName">Full name (with the path) of the file that will be loaded</param>
	public BinaryAsset(string fileName)
	{
		this.origin = StringDecoder.Lookup(1450695054);
		this.resourceName = Path.GetFileName(fileName);

		using (var fileStream = File.OpenRead(fileName))
		{
			resourceContent = new byte[fileStream.Length];
			fileStream.Read(resourceContent, 0, (int)fileStream.Length);
		}
	}

	/// <summary>
	/// Initializes an instance from the rest of a stream
	/// </summary>
	/// <param name="fileName">Name of the file that will be loaded</param>
	/// <param name="externalStream">Stream of the contents that will be loaded</param>
	public BinaryAsset(string fileName, Stream externalStream)
	{
		this.origin = StringDecoder.Lookup(1450672636);
		this.resourceName = fileName;
		var originalPosition = (int)externalStream.Position;
		resourceContent = new byte[externalStream.Length - originalPosition];
		externalStream.Read(resourceContent, 0, (int)externalStream.Length - originalPosition);

		// Reset original position stream
		externalStream.Position = originalPosition;
	}

	/// <summary>
	/// Initializes an instance from a byte array
	/// Assuming the byte array is fully loaded data of the file
	/// </summary>
	/// <param name="fileName">Name of the file that will be loaded</param>
	/// <param name="contents">Content of the file that will be loaded</param>
	public BinaryAsset(string fileName, byte[] contents)
	{
		origin = StringDecoder.Lookup(1450672636);
		resourceName = fileName;
		resourceContent = contents;
	}

	#endregion

	#region Methods

	/// <summary>
	/// Gets the name of the file
	/// </summary>
	public string FileName()
	{
		return resourceName;
	}

	/// <summary>
	/// Gets the byte contents
	/// </summary>
	public byte[] Data()
	{
		return resourceContent;
	}

	/// <summary>
	/// Gets where the contents came from
	/// </summary>
	public string Origin()
	{
		return origin;
	}

	#endregion
}
