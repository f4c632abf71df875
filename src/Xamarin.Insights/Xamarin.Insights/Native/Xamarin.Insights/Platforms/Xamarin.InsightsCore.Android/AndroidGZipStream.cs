/*
 * Wraps Java's GZIP streams as a .NET Stream that only reads or only writes, chosen by the
 * CompressionMode given to the constructor. Reads decompress from the wrapped stream, and a
 * running position lets Seek and the Position setter move forward by skipping decompressed bytes.
 * Writes compress into the wrapped stream, and Close finishes the GZIP data before disposing.
 */
namespace Xamarin.InsightsCore
{
	using System.IO;
	using System.IO.Compression;
	using Java.Util.Zip;

	internal class AndroidGZipStream : Stream
	{
		/// <summary>
		/// Exactly one of these two Java streams is created, and isInputStream records which one,
		/// so every member checks that flag before touching either field.
		/// </summary>
		private readonly GZIPInputStream gzipInputStream;
		private readonly GZIPOutputStream gzipOutputStream;
		private readonly bool isInputStream;
		private long position;

		public AndroidGZipStream(Stream stream, CompressionMode mode)
		{
			if (mode == CompressionMode.Compress)
			{
				this.gzipOutputStream = new GZIPOutputStream(stream);
				this.isInputStream = false;
			}
			else
			{
				this.gzipInputStream = new GZIPInputStream(stream);
				this.isInputStream = true;
			}
		}

		public override void Flush()
		{
			if (this.isInputStream)
			{
				return;
			}

			this.gzipOutputStream.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			if (this.isInputStream)
			{
				// A Begin target becomes a relative skip, so at position 100 Seek(250, Begin) asks
				// Skip for 150 bytes; any other origin passes offset as a relative count; the
				// returned position grows only by what Skip really skipped, which is less near the
				// end of the data.
				long skipped = this.gzipInputStream.Skip(origin == SeekOrigin.Begin ? offset - this.position : offset);
				this.position += skipped;
				return this.position;
			}

			return 0;
		}

		public override void SetLength(long value)
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (this.isInputStream)
			{
				int result = this.gzipInputStream.Read(buffer, offset, count);
				// The Java read returns -1 at end of data, and this maps it to 0, which is how a
				// .NET Stream signals the end.
				if (result < 0)
				{
					return 0;
				}

				this.position += result;
				return result;
			}

			return 0;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (this.isInputStream)
			{
				return;
			}

			this.gzipOutputStream.Write(buffer, offset, count);
		}

		public override bool CanRead
		{
			get
			{
				return this.isInputStream;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return this.isInputStream;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return !this.isInputStream;
			}
		}

		public override long Length
		{
			get
			{
				return 0;
			}
		}

		public override long Position
		{
			get
			{
				return this.position;
			}

			set
			{
				// Setting Position goes through Seek, so on the read side it can only advance by
				// skipping, and on the write side it changes nothing.
				this.Seek(value, SeekOrigin.Begin);
			}
		}

		public override void Close()
		{
			if (this.isInputStream)
			{
				this.gzipInputStream.Dispose();
			}
			else
			{
				// Finish writes the remaining compressed bytes and the GZIP trailer into the
				// wrapped stream, which disposing alone would not do.
				this.gzipOutputStream.Finish();
				this.gzipOutputStream.Dispose();
			}
		}
	}
}
