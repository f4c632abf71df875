// Stand-in for Xamarin.Android's Java.Util.Zip GZIP streams, on System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip {

	public class GZIPOutputStream : IDisposable {

		readonly Stream output;
		readonly GZipStream gzip;
		bool finished;

		public GZIPOutputStream (Stream os)
		{
			output = os;
			gzip = new GZipStream (os, CompressionLevel.Optimal, true);
		}

		public void Write (byte[] buffer, int off, int len) { gzip.Write (buffer, off, len); }
		public void Flush () { gzip.Flush (); }

		// writes the rest of the compressed data, leaving the stream underneath open
		public void Finish ()
		{
			if (!finished)
				gzip.Dispose ();
			finished = true;
		}

		public void Dispose ()
		{
			Finish ();
			output.Dispose ();
		}
	}

	public class GZIPInputStream : IDisposable {

		readonly GZipStream gzip;

		public GZIPInputStream (Stream input)
		{
			gzip = new GZipStream (input, CompressionMode.Decompress);
		}

		// -1 at the end of the data
		public int Read (byte[] buffer, int off, int len)
		{
			int read = gzip.Read (buffer, off, len);
			return read == 0 && len > 0 ? -1 : read;
		}

		/// <summary>
		/// A negative n returns 0 here, unlike Java's GZIPInputStream, which throws
		/// IllegalArgumentException for a negative skip length.
		/// </summary>
		public long Skip (long n)
		{
			var buffer = new byte [4096];
			long skipped = 0;
			int read;
			while (skipped < n && (read = gzip.Read (buffer, 0, (int) Math.Min (buffer.Length, n - skipped))) > 0)
				skipped += read;
			return skipped;
		}

		public void Dispose () { gzip.Dispose (); }
	}
}
