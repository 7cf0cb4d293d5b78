/*
 * Wraps another stream, forwarding capability, length and positioning to it. Reads and writes are
 * split into chunks of at most the buffer size, 65536 bytes by default. Progress is raised as
 * RecordEventArgs once enough bytes build up. Read and write progress queue separately, and each
 * direction flushes the other's queue before adding to its own, so events stay in order when the
 * direction switches. After SetError, every Read and Write throws IOException wrapping the
 * recorded exception.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Threading;

/// <summary>	
// ProgressStream adapted to be background worker aware.
/// </summary>
public sealed class ProgressStream : Stream
{
	private System.Exception _failureException;
	private int _bufferSize;
	private System.ComponentModel.BackgroundWorker _worker;
	private long _bytesProcessed;
	public object GetUserState()
	{
		return _userState;
	}
	public void SetUserState(object value)
	{
		_userState = value;
	}

	public BackgroundWorker GetWorker()
	{
		return _worker;
	}
	public void SetWorker(BackgroundWorker value)
	{
		_worker = value;
	}

	public long GetBytesProcessed()
	{
		return _bytesProcessed;
	}
	public void SetBytesProcessed(long value)
	{
		_bytesProcessed = value;
	}
	public long GetTotalLength()
	{
		return _length;
	}
	public void SetTotalLength(long value)
	{
		_length = value;
	}
	Stream _baseStream;
	long _length;
	object _userState;

	public ProgressStream(Stream baseStream, BackgroundWorker worker) : this(baseStream,worker,65536)
	{
	}
	/// <summary>
	/// bufferByteSize sets both the chunk size handed to the inner stream and the size of each
	/// progress event.
	/// </summary>
	public ProgressStream(Stream baseStream, BackgroundWorker worker,int bufferByteSize)
	{
	
		_baseStream = baseStream;
		_bufferSize = bufferByteSize;
		_worker = worker;
		SetBytesProcessed(0);
	}

	/// <summary>
	/// A null exception is refused, since a null field is what lets IO proceed.
	/// </summary>
	public void SetError(System.Exception exception)
	{
		if (exception == null)
		{
			throw new ArgumentException("Value cannot be null.", "exception");
		}

		_failureException = exception;
	}

	/// <summary>
	/// Event backing field, changed only through the compare-exchange loops below.
	/// </summary>
	ProgressEventHandler ProgressChanged;
	private int _queuedRead;
	private int _queuedWrite;

	public void AddProgressHandler(ProgressEventHandler handler)
	{
		// Swaps in the combined delegate only if no other thread changed the field since it was
		// read, retrying otherwise. This lets handlers be added without a lock.
		ProgressEventHandler h, c;
		c = ProgressChanged;
		do
		{
			h = c;
			var n = (ProgressEventHandler)Delegate.Combine(h, handler);
			c = Interlocked.CompareExchange(ref ProgressChanged, n, h);
		} while (c != h);
	}
	public void RemoveProgressHandler(ProgressEventHandler handler)
	{
		ProgressEventHandler h, c;
		c = ProgressChanged;
		do
		{
			h = c;
			var n = (ProgressEventHandler)Delegate.Remove(h, handler);
			c = Interlocked.CompareExchange(ref ProgressChanged, n, h);
		} while (c != h);
	}
	protected void RaiseProgress(RecordEventArgs e)
	{
		if (ProgressChanged != null)
			ProgressChanged(this, e);
	}

	/// <summary>
	/// A value of -1 flushes whatever is queued as one event at the current Position. Otherwise
	/// pending write progress is flushed first, then full-buffer events are emitted while the queue
	/// exceeds the buffer. With a 65536 buffer, Position 70000 and 70000 queued, one event reports
	/// 65536 bytes at 65536, leaving 4464 queued. Because the test is strict, exactly 65536 stays
	/// queued until a flush.
	/// </summary>
	void ReportReadProgress(int consumed)
	{
		if (consumed == -1)
		{
			if (_queuedRead > 0)
			{
				
				RaiseProgress(new RecordEventArgs(PlayerRecord.Read, Position, _queuedRead));
				_queuedRead = 0;
			}
		}
		else
		{
			ReportWriteProgress(-1);
			_queuedRead += consumed;
			while (_queuedRead > _bufferSize)
			{
				RaiseProgress(new RecordEventArgs(PlayerRecord.Read, Position - _queuedRead + _bufferSize, _bufferSize));
				_queuedRead -= _bufferSize;
			}
		}
	}
	public override int Read(byte[] buffer, int offset, int count)
	{
		if (_failureException != null)
		{
			throw new IOException("Cannot proceed due to past IO failure", _failureException);
		}

		// Reads until count bytes arrive or the inner stream returns 0 at its end. The total
		// returned can therefore be less than count.
		int countRemaining = count;
		int readTotal = 0;
		int position = 0;
		while (position < count)
		{
			int block = Math.Min(_bufferSize, countRemaining);

			int read = _baseStream.Read(buffer, offset + position, block);
			readTotal += read;
			ReportReadProgress(block);
			if (read == 0)
			{
				break;
			}

			countRemaining -= read;
			position += read;
		}

		return readTotal;
	}

	public override void Write(byte[] buffer, int offset, int count)
	{
		if (_failureException != null)
		{
			throw new IOException("Cannot proceed due to past IO failure", _failureException);
		}
		int countRemaining = count;
		int position = 0;
		while (position < count)
		{
			// Each inner Write gets at most one buffer's worth of bytes.
			int block = Math.Min(_bufferSize, countRemaining);
			_baseStream.Write(buffer, offset + position, block);
			ReportWriteProgress(block);
			countRemaining -= _bufferSize;
			position += _bufferSize;
		}
	}


	public override bool CanRead
	{
		get { return _baseStream.CanRead; }
	}

	public override bool CanWrite
	{
		get { return _baseStream.CanWrite; }
	}

	public override bool CanSeek
	{
		get { return _baseStream.CanSeek; }
	}

	public override void Flush()
	{
		_baseStream.Flush();
	}

	public override long Length
	{
		get { return _baseStream.Length; }
	}

	public override long Position
	{
		get { return _baseStream.Position; }
		set { _baseStream.Position = value; }
	}

	public override long Seek(long offset, SeekOrigin origin)
	{
		return _baseStream.Seek(offset, origin);
	}

	public override void SetLength(long value)
	{
		_baseStream.SetLength(value);
	}

	void ReportWriteProgress(int consumed)
	{
		if (consumed == -1)
		{
			if (_queuedWrite > 0)
			{
				RaiseProgress(new RecordEventArgs(PlayerRecord.Write, Position, _queuedWrite));
				_queuedWrite = 0;
			}
		}
		else
		{
			ReportReadProgress(-1);
			_queuedWrite += consumed;
			while (_queuedWrite > _bufferSize)
			{
				RaiseProgress(new RecordEventArgs(PlayerRecord.Write, Position - _queuedWrite + _bufferSize, _bufferSize));
				_queuedWrite -= _bufferSize;
			}
		}
	}
}
