/*
 * Wraps one socket with an internal read buffer, so that synchronous reads (Receive, ReadBuffered)
 * and the asynchronous receive paths (SaveBuffer and the private Send overload, re-entered through
 * ReceiveCompleted) always use up bytes left over from an earlier read before asking the socket
 * for more. Text traffic is line based: lines end in CRLF and are encoded and decoded with a
 * settable encoding, the system default at first. Terminated receives stop when a ChunkDecoder
 * says no more bytes are wanted, and fixed-length receives stop when a byte count is reached.
 * After each chunk sent or received, OnWriteEvent raises the handlers registered through
 * AddProgressed. When a SocketSession is set, finished transfers are logged to it: short memory
 * streams as text, anything else as a byte count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObmeNex.Views;
using System.IO;
using DevExpress.XtraEditors;



    internal sealed class SocketConnection
    {
        // Holds the socket
        private System.Net.Sockets.Socket _socket;
        // Stores received bytes
        private byte[] _client_readbuffer;
        // The last read position of the _client_readbuffer
        private long _client_buffer_position;
        // Has the connection been closed or shut down?
        private bool _disposed_or_shutdown;
        // The encoding of the socket
        private System.Text.Encoding _socket_encoding;
        // The transfer stats of the socket
        private SocketSession _transfer_stats;
        /// <summary>
        /// Despite its name, this handler list is raised by OnWriteEvent after each chunk moved. It
        /// is changed only through AddProgressed and RemoveProgressed.
        /// </summary>
        private EventHandler _connectiondisposed_callback;

        /// <summary>
        /// The read buffer starts empty, so GetBufferedCount is 0 and the first Receive goes to the
        /// socket.
        /// </summary>
        public SocketConnection(System.Net.Sockets.Socket socket)
        {
            _socket = socket;
            _client_readbuffer = new byte[0];
            _socket_encoding = System.Text.Encoding.Default;
        }

        /// <summary>
        /// Adds the handler without a lock. If another thread replaces the field between the read
        /// and the exchange, CompareExchange returns that newer list, and the loop combines again
        /// against it until no other write gets in between.
        /// </summary>
        public void AddProgressed(EventHandler callback)
        {
            EventHandler _current = _connectiondisposed_callback;
            EventHandler _previous;
            do
            {
                _previous = _current;
                EventHandler _new = (EventHandler)Delegate.Combine(_previous, callback);
                _current = System.Threading.Interlocked.CompareExchange(ref _connectiondisposed_callback, _new, _previous);
            }
            while (_current != _previous);
        }

        /// <summary>
        /// Same compare-and-swap loop as AddProgressed. Removing a handler that was never added
        /// leaves the list as it was.
        /// </summary>
        public void RemoveProgressed(EventHandler callback)
        {
            EventHandler _current = _connectiondisposed_callback;
            EventHandler _previous;
            do
            {
                _previous = _current;
                EventHandler _new = (EventHandler)Delegate.Remove(_previous, callback);
                _current = System.Threading.Interlocked.CompareExchange(ref _connectiondisposed_callback, _new, _previous);
            }
            while (_current != _previous);
        }

        #region Connect_wrappers
        // Connects to an EndPoint
        public void Connect(System.Net.EndPoint remote_end_point)
        {
            _socket.Connect(remote_end_point);
        }
        // Connects to an EndPoint, async
        public System.IAsyncResult BeginConnect(System.Net.EndPoint remote_end_point, AsyncCallback callback, object state)
        {
            return _socket.BeginConnect(remote_end_point, callback, state);
        }
        // Called when a Connect operation is done
        public void EndConnect(System.IAsyncResult result)
        {
            _socket.EndConnect(result);
        }
        #endregion

        #region Receive_wrappers
        // Receives available bytes from the socket
        public int Receive(byte[] buffer)
        {
            // The socket is read only when every buffered byte has been handed out. This lets
            // ReceiveChunked ask for very small pieces without a socket call for each one. For
            // example, if one socket read returns 57 bytes, the next 56 one-byte requests are
            // served from memory.
            if (GetBufferedCount() == 0)
            {
                // Get data
                byte[] _temp = new byte[10000];
                int _temp_len = _socket.Receive(_temp);
                // A full 10000-byte read keeps the temporary array as it is and skips the copy.
                if (_temp_len == _temp.Length)
                {
                    // The socket gave us as much data as we asked for
                    _client_readbuffer = _temp;
                }
                else
                {
                    // The array is trimmed to the received length so that GetBufferedCount counts
                    // only real data. When the peer has closed, the socket returns 0, the buffer
                    // stays empty and ReadBuffered returns 0, which the callers report as
                    // SocketClosed.
                    _client_readbuffer = new byte[_temp_len];
                    Array.Copy(_temp, 0, _client_readbuffer, 0, _temp_len);
                }
                _client_buffer_position = 0;
            }
            // Hands out at most buffer.Length bytes. Any rest stays buffered for the next call.
            return ReadBuffered(buffer);
        }

        // Receive data. There's no return value because this is done async, use the callback to get the received bytes
        public void BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socket_flags, AsyncCallback callback, object state)
        {
            // Reads straight into the caller's array and skips the internal buffer.
            // ReceiveCompleted then appends those bytes with AppendBuffer so the buffered readers
            // can see them.
            _socket.BeginReceive(buffer, offset, size, socket_flags, callback, state);
        }

        // Gets the received bytes
        public int EndReceive(System.IAsyncResult asyncResult)
        {
            return _socket.EndReceive(asyncResult);
        }
        #endregion

        #region Send_wrappers
        // Sends available data
        public int Send(byte[] data)
        {
            // This public overload only sends raw bytes. The private Send(TransferState) below has
            // the same name but does receiving.
            return _socket.Send(data);
        }

        // Sends data
        public int SendSegment(byte[] data, int offset, int size, System.Net.Sockets.SocketFlags socket_flags)
        {
            // Returns how many bytes the socket accepted, which can be fewer than size.
            return _socket.Send(data, offset, size, socket_flags);
        }
        #endregion

        #region SetSocketOptions_wrappers
        // Sets an socket option
        public void SetSocketOption(System.Net.Sockets.SocketOptionLevel level, System.Net.Sockets.SocketOptionName option_name, int option_value)
        {
            _socket.SetSocketOption(level, option_name, option_value);
        }
        #endregion

        #region Misc_wrappers
        // Binds the socket to a local end point
        public void Bind(System.Net.EndPoint local_end_point)
        {
            _socket.Bind(local_end_point);
        }

        // Disables sends and/or receives on a socket
        public void Shutdown(System.Net.Sockets.SocketShutdown how)
        {
            // The flag is set before the socket call, so it is set even when Shutdown throws. From
            // then on ReceiveCompleted no longer calls EndReceive.
            _disposed_or_shutdown = true;
            _socket.Shutdown(how);
        }
        // Closes the connection and releases all resources
        public void Close()
        {
            // After Close the buffer is empty, so GetBufferedCount returns 0 and leftover bytes
            // are dropped.
            _disposed_or_shutdown = true;
            _socket.Close();
            _client_readbuffer = new byte[0];
        }
        #endregion

        #region Read_functions
        // Gets the available bytes in the internal buffer
        public int ReadBuffered(byte[] buffer)
        {
            // Copies as many buffered bytes as fit. When more are buffered than the array holds,
            // only the position moves. Otherwise the buffer is emptied, and this includes the case
            // where both counts are equal. For example, 57 buffered bytes read into a 20-byte
            // array leave the position at 20 with 37 unread. With nothing buffered it copies
            // nothing and returns 0.
            int _available_len = GetBufferedCount();
            if (_available_len > buffer.Length)
            {
                // We got more data in the first package that what the requested array can hold
                Array.Copy(_client_readbuffer, _client_buffer_position, buffer, 0, buffer.Length);
                _client_buffer_position += (long)buffer.Length;
                return buffer.Length;
            }
            else
            {
                // Give the user all the data
                Array.Copy(_client_readbuffer, _client_buffer_position, buffer, 0, _available_len);

                _client_readbuffer = new byte[0];
                _client_buffer_position = 0;
                return _available_len;
            }
        }
        // Appends data to the _client_readbuffer
        internal void AppendBuffer(byte[] buffer, int read)
        {
            // New bytes go after the whole array, including bytes already handed out, and the
            // position is left alone, so unread = Length - position still holds. For example, a
            // 10-byte buffer at position 4 plus 6 new bytes becomes 16 bytes at position 4, with
            // 12 unread.
            if (_client_readbuffer.Length == 0)
            {
                _client_readbuffer = new byte[read];
                Array.Copy(buffer, 0, _client_readbuffer, 0, read);
            }
            else
            {
                // Create new array
                byte[] _new_array = new byte[_client_readbuffer.Length + read];
                Array.Copy(_client_readbuffer, 0, _new_array, 0, _client_readbuffer.Length);
                Array.Copy(buffer, 0, _new_array, _client_readbuffer.Length, read);
                _client_readbuffer = _new_array;
            }
        }

        public string ReadResponse()
        {
            // Reads one CRLF-ended line of at most 1024 bytes.
            return this.ReadText(1024);
        }
        public string ReadText(long MaxStringLength)
        {
            using (MemoryStream _mem = new MemoryStream())
            {
                // ReceiveChunked has already cut the terminator from the stream. Any result other
                // than Ok becomes a TransferException carrying that result.
                SocketResult ret = this.ReceiveChunked((System.IO.Stream)_mem, MaxStringLength, "\r\n", "\r\n");
                if (ret != SocketResult.Ok)
                    throw new TransferException(ret, ret.ToString());
                // Trim also strips leading and trailing spaces and any other whitespace left in
                // the line.
                return _socket_encoding.GetString(_mem.ToArray()).Trim();
            }
        }
        #endregion

        #region Async_Write_functions

        public void ReceiveToStreamAsync(System.IO.Stream stream, long MaxStreamLength, object UserData, TransferCallback AsyncCompletedCallback) {
            // The asynchronous form of ReadText. The line, or an error status, arrives through the
            // callback and not as a return value.
            BeginReceiveToStream(stream, MaxStreamLength, "\r\n", "\r\n", UserData, AsyncCompletedCallback);
        }

        public void SendLine(string data)
        {
            // CRLF is added only when missing, so "QUIT\r\n" is sent as is and "QUIT" gets the
            // ending added.
            if (!data.EndsWith("\r\n"))
                data += "\r\n";

            byte[] _bytes = _socket_encoding.GetBytes(data);
            // A blocking Send that accepts fewer bytes than given raises a plain Exception and
            // leaves the send partly done.
            int sent = _socket.Send(_bytes);
            if (sent != _bytes.Length)
                throw new Exception("Couldn't sent all bytes required");
            // The logged text includes the CRLF that was added.
            if (_transfer_stats != null)
                _transfer_stats.LogSend(data, (long)_bytes.Length);
            this.OnWriteEvent();
        }

        public void SendLineAsync(string data, TransferCallback AsyncCompletedCallback)
        {
            this.SendLineWithState(data, null, AsyncCompletedCallback);
        }

        public void SendLineWithState(string data, object UserData, TransferCallback AsyncCompletedCallback)
        {
            if (!data.EndsWith("\r\n"))
                data += "\r\n";

            // The new MemoryStream starts at position 0, so the whole line is sent in chunks by
            // WriteStreamToSocket_old.
            this.SendStreamAsync(new MemoryStream((_socket_encoding.GetBytes(data))), UserData, AsyncCompletedCallback);
        }
        #endregion

        #region Sync_Writefunctions
        /// <summary>
        /// Reads from the socket until the terminator is found or the max length is reached.
        /// </summary>
        /// <param name="stream">The stream to store the read data in</param>
        /// <param name="MaxStreamLength">Maximum length of the stream</param>
        /// <returns>Returns the result of the read</returns>
        public SocketResult ReceiveChunked(System.IO.Stream stream, long MaxStreamLength, string Terminator_part1, string Terminator_part2)
        {
            // A null stream raises an exception here, before the try block, so it is not turned
            // into a SocketResult.
            if (stream == null)
                throw new Exception("The argument 'stream' of function Write cannot be null");

            SocketResult ret = SocketResult.Ok;
            try
            {
                ChunkDecoder _temp = new ChunkDecoder(Terminator_part1);
                long _bytes_received = 0;
                // The first pass asks for one byte. After that, each pass asks for as many bytes
                // as the decoder returns, and the loop ends once it returns 0 or less.
                int valid_read = 1;
                while (valid_read > 0)
                {
                    byte[] temp = new byte[valid_read];
                    int read = Receive(temp);

                    if (read > 0)
                    {
                        _bytes_received += (long)read;
                        // Bytes past the limit are still read, so the line is drained up to its
                        // terminator, but they are not stored. A piece that crosses the limit is
                        // dropped whole, because the check uses the new total.
                        if (_bytes_received <= MaxStreamLength)
                            stream.Write(temp, 0, read);
                        valid_read = _temp.IndexOfTermination(temp, read);
                    }
                    else
                        return SocketResult.SocketClosed;

                    this.OnWriteEvent();
                }
                // A line that went over the limit is not trimmed or logged.
                if (_bytes_received > MaxStreamLength)
                {
                    return SocketResult.LengthExceeded;
                }
                else
                {
                    // Cuts Terminator_part2's length from the end. For example, "220 ready\r\n" is
                    // 11 bytes and becomes 9. ret is still Ok at this point.
                    if (ret == SocketResult.Ok && Terminator_part2.Length > 0)
                        stream.SetLength(stream.Length - Terminator_part2.Length);
                    if (_transfer_stats != null)
                    {
                        // Only memory streams shorter than 200 bytes are logged as decoded text.
                        // Anything else is logged as "<stream N bytes>".
                        if (stream is MemoryStream && stream.Length < 200)
                            _transfer_stats.LogReceive(_socket_encoding.GetString(((MemoryStream)stream).ToArray()), _bytes_received);
                        else
                            _transfer_stats.LogReceive("<stream " + _bytes_received.ToString() + " bytes>", _bytes_received);
                    }
                }
            }
            catch (Exception x)
            {
                // Every exception is caught. Socket timeouts give TimeOut and everything else
                // gives UnKnownError. Whatever was already written stays in the stream.
                ret = SocketResult.UnKnownError;
                if (x is System.Net.Sockets.SocketException)
                {
                    System.Net.Sockets.SocketException _socketexception = (System.Net.Sockets.SocketException)x;
                    if (_socketexception.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
                        return SocketResult.TimeOut;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads exactly MaxStreamLength bytes. When doWrite is false they are read and thrown
        /// away, which skips that many bytes. A length of 0 or less skips the loop and returns Ok.
        /// </summary>
        public SocketResult ReceiveFixedLength(System.IO.Stream stream, long MaxStreamLength, bool doWrite)
        {
            SocketResult ret = SocketResult.Ok;
            try
            {
                long _expected_bytes_received = 0;
                while (_expected_bytes_received < MaxStreamLength)
                {
                    byte[] _temp_array;
                    // Requests are capped at 4000 bytes and shrink to what is still missing. For
                    // example, 9000 bytes are asked for as 4000, 4000 and 1000. Short reads just
                    // make the loop run more often.
                    if (MaxStreamLength - _expected_bytes_received < 4000)
                        _temp_array = new byte[MaxStreamLength - _expected_bytes_received];
                    else
                        _temp_array = new byte[4000];

                    int read = Receive(_temp_array);
                    if (read > 0)
                    {
                        _expected_bytes_received += read;
                        if (doWrite)
                            stream.Write(_temp_array, 0, read);
                    }
                    else
                    {
                        return SocketResult.SocketClosed;
                    }
                    this.OnWriteEvent();
                }
                if (_transfer_stats != null)
                    _transfer_stats.LogReceive("<stream " + _expected_bytes_received.ToString() + " bytes>", _expected_bytes_received);
            }
            catch (Exception x)
            {
                ret = SocketResult.UnKnownError;
                if (x is System.Net.Sockets.SocketException)
                {
                    System.Net.Sockets.SocketException _socketexception = (System.Net.Sockets.SocketException)x;
                    if (_socketexception.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
                        return SocketResult.TimeOut;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads from the socket until no more data is received.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public SocketResult ReceiveUntilClosed(System.IO.Stream stream, long MaxStreamLength)
        {
            // Reads until Receive returns 0, which is a graceful close by the peer. Everything
            // past the limit is counted but not written, and the result is then LengthExceeded and
            // not logged.
            try
            {

                byte[] buffer = new byte[4000];


                long _expected_bytes_received_temp = 0;
                int toread = Receive(buffer);
                while (toread > 0)
                {
                    _expected_bytes_received_temp += toread;
                    if (_expected_bytes_received_temp <= MaxStreamLength)
                        stream.Write(buffer, 0, toread);
                    buffer = new byte[4000];
                    toread = Receive(buffer);
                    // Progress is raised after the next read has already finished, so the last
                    // handler call comes once the close has been seen.
                    this.OnWriteEvent();
                }
                if (_expected_bytes_received_temp > MaxStreamLength)
                    return SocketResult.LengthExceeded;
                if (_transfer_stats != null)
                    _transfer_stats.LogReceive("<stream " + _expected_bytes_received_temp.ToString() + " bytes>", _expected_bytes_received_temp);

            }
            catch (Exception x)
            {
                if (x is System.Net.Sockets.SocketException)
                {
                    System.Net.Sockets.SocketException _socketexception = (System.Net.Sockets.SocketException)x;
                    if (_socketexception.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
                        return SocketResult.TimeOut;
                }
                return SocketResult.UnKnownError;
            }
            return SocketResult.Ok;
        }

        // Synchronous
        public void SendText(string data)
        {
            // Unlike SendLine, no CRLF is added and a short send throws from SendStream.
            this.SendStream(new MemoryStream((_socket_encoding.GetBytes(data))));
        }
        // SYnchronous
        public void SendBytes(byte[] data)
        {
            this.SendStream(new MemoryStream(data));
        }

        // Sends a stream to the endpoint in chunks of 4000 bytes.
        public void SendStream(System.IO.Stream stream)
        {
            // Sending starts at the stream's current position and reads on until Read returns 0.
            byte[] buffer = new byte[4000];
            long bytes_returned = 0;
            int read = stream.Read(buffer, 0, buffer.Length);
            while (read > 0)
            {
                // This overload sends the first `read` bytes of the buffer. A partial send throws,
                // and data already sent stays sent.
                int sent = _socket.Send(buffer, read, System.Net.Sockets.SocketFlags.None);
                if (sent != read)
                    throw new Exception("Couldn't sent all bytes required");

                bytes_returned += read;
                read = stream.Read(buffer, 0, buffer.Length);
                this.OnWriteEvent();
            }
            if (_transfer_stats != null)
            {
                // For a MemoryStream, ToArray logs the whole stream content, even if sending
                // started past position 0.
                if (stream is MemoryStream && stream.Length < 200)
                    _transfer_stats.LogSend(_socket_encoding.GetString(((MemoryStream)stream).ToArray()), bytes_returned);
                else
                    _transfer_stats.LogSend("<stream " + bytes_returned.ToString() + " bytes>", bytes_returned);
            }
        }
        #endregion

        #region Sync_Async_Write_Functions

        // Receives data into a stream until the terminator is found, async.
        public void BeginReceiveToStream(System.IO.Stream stream, long MaxStreamLength, string Terminator_part1, string Terminator_part2, object UserData, TransferCallback AsyncCompletedCallback)
        {
            // SaveBuffer runs at once on the caller's thread. If enough data is already buffered,
            // the callback can fire before this method returns.
            TransferState _writestate = new TransferState(stream, MaxStreamLength, Terminator_part1, Terminator_part2, UserData, AsyncCompletedCallback);
            this.SaveBuffer(_writestate);
        }
        // Receives a fixed number of bytes into a stream, async.
        public void BeginReceiveStream(System.IO.Stream stream, long MaxStreamLength, long streamLength, object UserData, TransferCallback AsyncCompletedCallback)
        {
            TransferState _writestate = new TransferState(stream, MaxStreamLength, streamLength, UserData, AsyncCompletedCallback);
            // Calls the private Send(TransferState) overload. It takes streamLength bytes, using
            // buffered bytes first and then asynchronous receives.
            this.Send(_writestate);
        }
        /// <summary>
        /// Runs when a BeginReceive posted by SaveBuffer or by Send(TransferState) finishes. The
        /// received bytes go into the internal buffer, and the state's mode decides which of the
        /// two continues the transfer.
        /// </summary>
        private void ReceiveCompleted(System.IAsyncResult result)
        {
            TransferState state = (TransferState)result.AsyncState;
            try
            {
                // Once Shutdown or Close has been called, the result is not ended and no transfer
                // callback is raised. Only progress handlers run.
                if (!this.IsClosed())
                {
                    int _nowBytesRead = EndReceive(result);
                    if (_nowBytesRead > 0)
                    {
                        AppendBuffer(state.GetReadBuffer(), _nowBytesRead);
                        if (state.GetMode() == EntryMode.Upload)
                            SaveBuffer(state);
                        else
                            Send(state);
                    }
                    else
                    {
                        // A zero-byte completion means the peer closed before the transfer
                        // finished. It is reported as Error with the count reached so far.
                        if (state.GetCallback() != null)
                            state.GetCallback()(TransferStatus.Error, state.GetBytesTransferred(), null, state.GetUserState());
                    }
                }
                this.OnWriteEvent();
            }
            catch (Exception x)
            {
                // Exceptions from EndReceive or from the continuation, including those thrown by a
                // callback it invoked, are reported as FatalError.
                if (state.GetCallback() != null)
                    state.GetCallback()(TransferStatus.FatalError, state.GetBytesTransferred(), x, state.GetUserState());
            }
        }
        // The case with an endstopping string
        private void SaveBuffer(TransferState state)
        {
            // Loops while the decoder still wants bytes. When the buffer holds fewer than it
            // wants, a 4000-byte receive is posted and the method returns, and ReceiveCompleted
            // calls it again with the same state.
            while (state.GetExpectedChunkSize() > 0)
            {
                if (this.GetBufferedCount() < state.GetExpectedChunkSize())
                {
                    // We go recursive here and call this function where enough data is present
                    byte[] _temp_array = new byte[4000];
                    state.SetReadBuffer(_temp_array);
                    this.BeginReceive(_temp_array, 0, _temp_array.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(this.ReceiveCompleted), state);
                    return;
                }
                byte[] b = new byte[state.GetExpectedChunkSize()];
                int read = ReadBuffered(b);
                state.SetBytesTransferred(state.GetBytesTransferred() + read);
                // Here a byte is stored only while the running total stays below the limit. A
                // total equal to the limit also counts as exceeded in the check that follows.
                if (state.GetBytesTransferred() < state.GetMaxLength())
                    state.GetStream().Write(b, 0, read);
                state.SetExpectedChunkSize(state.GetDecoder().IndexOfTermination(b, read));
            }
            if (state.GetBytesTransferred() >= state.GetMaxLength())
            {
                if (state.GetCallback() != null)
                    state.GetCallback()(TransferStatus.LengthExeeded, state.GetBytesTransferred(), null, state.GetUserState());
                return;
            }

            // The terminator is cut only when the stream is longer than it, so a stream holding
            // just the terminator is left as it is.
            if (state.GetEndTerminator().Length > 0 && state.GetStream().Length > state.GetEndTerminator().Length)
                state.GetStream().SetLength(state.GetStream().Length - state.GetEndTerminator().Length);
            // Rewinds the stream so the callback can read the received data from the start.
            state.GetStream().Position = 0;
            if (_transfer_stats != null)
            {
                if (state.GetStream().Length < 200 && state.GetStream() is MemoryStream)
                {
                    MemoryStream _temp = (MemoryStream)state.GetStream();
                    _transfer_stats.LogReceive(_socket_encoding.GetString(_temp.ToArray()), state.GetBytesTransferred());
                }
                else
                    _transfer_stats.LogReceive("<stream " + state.GetBytesTransferred().ToString() + " bytes>", state.GetBytesTransferred());
            }
            if (state.GetCallback() != null)
                state.GetCallback()(TransferStatus.Ok, state.GetBytesTransferred(), null, state.GetUserState());
        }
        // The case with no endstopping string
        private void Send(TransferState state)
        {
            // The asynchronous fixed-length path. It takes buffered bytes up to what is still
            // missing and then either finishes or posts a 1024-byte receive that ReceiveCompleted
            // brings back here.
            long _available = this.GetBufferedCount();
            if (_available > 0)
            {
                byte[] buffer = new byte[_available];
                // Caps the copy at the missing count, so extra bytes stay buffered for the next
                // reader. For example, with 10000 expected, 9500 done and 1024 buffered, 500 are
                // taken and 524 stay behind.
                if (_available > state.GetExpectedLength() - state.GetBytesTransferred())
                    buffer = new byte[state.GetExpectedLength() - state.GetBytesTransferred()];
                // The buffer is never larger than the buffered count, so it is filled completely.
                // That is why buffer.Length is used as the amount read.
                this.ReadBuffered(buffer);
                state.SetBytesTransferred(state.GetBytesTransferred() + buffer.Length);
                // Bytes are still counted after the limit is passed but are no longer written. The
                // overrun is reported only when the expected length is reached.
                if (state.GetBytesTransferred() <= state.GetMaxLength())
                    state.GetStream().Write(buffer, 0, buffer.Length);
            }
            if (state.GetBytesTransferred() == state.GetExpectedLength()) // if we have desired amount of data
            {
                if (state.GetBytesTransferred() > state.GetMaxLength())
                {
                    if (state.GetCallback() != null)
                        state.GetCallback()(TransferStatus.LengthExeeded, state.GetBytesTransferred(), null, state.GetUserState());
                    return;
                }
                if (_transfer_stats != null)
                    _transfer_stats.LogReceive("<stream " + state.GetBytesTransferred().ToString() + " bytes>", state.GetBytesTransferred());
                if (state.GetCallback() != null)
                    state.GetCallback()(TransferStatus.Ok, state.GetBytesTransferred(), null, state.GetUserState());
                return;
            }
            // We go recursive here and call this function where more data is present
            byte[] _temp_array = new byte[1024];
            state.SetReadBuffer(_temp_array);
            this.BeginReceive(_temp_array, 0, _temp_array.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(this.ReceiveCompleted), state);
        }

        public void SendTextAsync(string data, object UserData, TransferCallback AsyncCompletedCallback)
        {
            // No CRLF is added, unlike SendLineWithState.
            this.SendStreamAsync(new MemoryStream((_socket_encoding.GetBytes(data))), UserData, AsyncCompletedCallback);
        }

        public void SendStreamAsync(System.IO.Stream stream, object UserData, TransferCallback AsyncCompletedCallback)
        {
            this.WriteStreamToSocket_old(stream, UserData, AsyncCompletedCallback);
        }

        private void WriteStreamToSocketCompleted_s(System.IAsyncResult asyncResult)
        {
            // The array order (stream, user data, callback) must match the one built in
            // WriteStreamToSocket_old.
            object[] _objects = (object[])asyncResult.AsyncState;
            System.IO.Stream stream = (System.IO.Stream)_objects[0];
            object UserData = (object)_objects[1];
            TransferCallback AsyncCompletedCallback = (TransferCallback)_objects[2];
            try
            {
                // Whether to continue depends on the stream position, which the Read in
                // WriteStreamToSocket_old already moved forward. The byte count EndSend returns is
                // not checked.
                this._socket.EndSend(asyncResult);
                // check to see if all data has behen sent
                if (stream.Position < stream.Length)
                    WriteStreamToSocket_old(stream, UserData, AsyncCompletedCallback);
                else
                {
                    // write to the transferstats
                    if (this._transfer_stats != null)
                    {
                        if (stream is MemoryStream && stream.Length < 200)
                        {
                            MemoryStream _temp = (MemoryStream)stream;
                            _transfer_stats.LogSend(_socket_encoding.GetString(_temp.ToArray()), stream.Length);
                        }
                        else
                            _transfer_stats.LogSend("<stream " + stream.Position.ToString() + " bytes>", stream.Length);
                    }
                    if (AsyncCompletedCallback != null)
                        AsyncCompletedCallback(TransferStatus.Ok, stream.Position, null, UserData);
                }
                this.OnWriteEvent();
            }
            catch (Exception x)
            {
                // The reported count is the stream position, meaning bytes read from the stream,
                // not bytes confirmed as sent.
                if (AsyncCompletedCallback != null)
                    AsyncCompletedCallback(TransferStatus.FatalError, stream.Position, x, UserData);
            }
        }

        // Sends the next chunk of the stream, the completion callback sends the rest.
        private void WriteStreamToSocket_old(System.IO.Stream stream, object UserData, TransferCallback AsyncCompletedCallback)
        {
            // Each call sends at most 4000 bytes, and its completion chains the next call. An
            // empty stream sends zero bytes, and the completion then reports Ok with 0.
            byte[] buffer = new byte[4000];
            int read = stream.Read(buffer, 0, buffer.Length);
            this._socket.BeginSend(buffer, 0, read, System.Net.Sockets.SocketFlags.None, new System.AsyncCallback(WriteStreamToSocketCompleted_s), new object[] { stream, UserData, AsyncCompletedCallback });
        }
        #endregion

        private void OnWriteEvent()
        {
            // Copying to a local first means a RemoveProgressed on another thread cannot turn the
            // list null between the check and the call. Handlers run on whichever thread did the
            // I/O.
            EventHandler _handler = this._connectiondisposed_callback;
            if (_handler != null)
                _handler(this, new EventArgs());
        }

        // Gets the encoding of the socket, the system's default encoding unless set otherwise.
        public System.Text.Encoding GetEncoding()
        {
            return _socket_encoding;
        }
        // Sets the encoding of the socket
        public void SetEncoding(System.Text.Encoding value)
        {
            // Applies to every later encode and decode, including the text written to the log.
            _socket_encoding = value;
        }
        // Gets the transfer stat class
        public SocketSession GetLogger()
        {
            return _transfer_stats;
        }
        // Sets the transfer stat class
        public void SetLogger(SocketSession value)
        {
            // Setting null turns all transfer logging off.
            _transfer_stats = value;
        }

        // Gets the socket
        internal System.Net.Sockets.Socket GetSocket()
        {
            return _socket;
        }
        // Gets the client buffer
        internal byte[] GetBuffer()
        {
            // Returns the whole array, including bytes already handed out. Use GetBufferedCount to
            // find how much is still unread.
            return _client_readbuffer;
        }
        // Gets the number of available bytes
        public int GetAvailableBytes()
        {
            // Unread internal bytes plus what the socket reports as waiting. For example, a
            // 57-byte buffer at position 20 with 100 bytes pending gives 137.
            return (_client_readbuffer.Length - (int)_client_buffer_position) + _socket.Available;
        }
        // Gets wether th socket is connected
        public bool IsConnected()
        {
            return _socket.Connected;
        }
        // Gets whether the sockethas been disposed or shurdown
        public bool IsClosed()
        {
            // Set only by Shutdown and Close on this object. A close by the remote side does not
            // set it.
            return _disposed_or_shutdown;
        }
        // Gets the local end point
        public System.Net.EndPoint GetLocalEndPoint()
        {
            return _socket.LocalEndPoint;
        }
        // Gets the remote end point
        public System.Net.EndPoint GetRemoteEndPoint()
        {
            return _socket.RemoteEndPoint;
        }
        // Gets the data stored in the buffer
        public int GetBufferedCount()
        {
            // Never negative, because ReadBuffered never moves the position past the array length
            // and resets both when the buffer is emptied.
            return (_client_readbuffer.Length - (int)_client_buffer_position);
        }
    }
