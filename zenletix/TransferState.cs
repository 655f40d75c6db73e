using System.IO;

/// <summary>
/// Holds the progress of one chunked transfer. The first constructor sets up an upload (label and
/// decoder, no total length) and the second a download (total length, no decoder). Callers advance
/// it through SetExpectedChunkSize, SetBytesTransferred and SetReadBuffer.
/// </summary>
internal sealed class TransferState {
    private EntryMode mode;
    private Stream source;
    private string label = string.Empty;
    private object state;
    private TransferCallback callback;
    /// <summary>
    /// The chunk index starts at 1, not 0.
    /// </summary>
    private int index = 1;
    private long offset;
    /// <summary>
    /// The default of 1000 is replaced by the expected length the download constructor receives.
    /// </summary>
    private long chunkSize = 1000L;
    /// <summary>
    /// The most bytes either transfer keeps.
    /// </summary>
    private long length;
    private byte[] buffer;
    /// <summary>
    /// Null for downloads, since only the upload constructor creates it.
    /// </summary>
    private ChunkDecoder decoder;

    /// <summary>
    /// The name parameter goes to the ChunkDecoder, while the label comes from content_type.
    /// </summary>
    public TransferState(Stream stream, long size, string name, string content_type, object payload, TransferCallback status) {
        source = stream;
        length = size;
        label = content_type;
        state = payload;
        callback = status;
        decoder = new ChunkDecoder(name);
        mode = EntryMode.Upload;
    }

    public TransferState(Stream stream, long total, long size, object payload, TransferCallback status) {
        source = stream;
        length = total;
        chunkSize = size;
        state = payload;
        callback = status;
        mode = EntryMode.Download;
    }

    public ChunkDecoder GetDecoder() {
        return decoder;
    }
    public EntryMode GetMode() {
        return mode;
    }

    public TransferCallback GetCallback() {
        return callback;
    }

    public Stream GetStream() {
        return source;
    }

    public string GetEndTerminator() {
        return label;
    }

    public long GetExpectedLength() {
        return chunkSize;
    }

    public long GetMaxLength() {
        return length;
    }

    public byte[] GetReadBuffer() {
        return buffer;
    }

    public void SetReadBuffer(byte[] value) {
        buffer = value;
    }
    public int GetExpectedChunkSize() {
        return index;
    }

    public void SetExpectedChunkSize(int value) {
        index = value;
    }
    public long GetBytesTransferred() {
        return offset;
    }

    public void SetBytesTransferred(long value) {
        offset = value;
    }

    public object GetUserState() {
        return state;
    }

    public void SetState(object payload) {
        state = payload;
    }
}
