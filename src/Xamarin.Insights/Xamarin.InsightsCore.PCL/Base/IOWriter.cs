/*
 * Writes and reads files through the platform services, serializing access per file name.
 * WriteDiskImage truncates the target and writes a UTF-8 string, optionally through a compressed
 * stream under a .gz name. ReadRawDiskImage returns a file's whole contents as bytes, or an empty
 * array if reading fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal static class IOWriter
	{
		public static void WriteDiskImage(string fileName, string stringToWrite, CompressionMode compressionMode=CompressionMode.Uncompressed)
		{
			// because xamarin proguard may be enabled, it will crash if you use any lambdas :'(
			if (fileName == null)
			{
				return;
			}

			var outputFilename = fileName;
			if (compressionMode == CompressionMode.Uncompressed)
			{
				if (Device.PlatformServices.IsCompressedStreamSupported ())
				{
					outputFilename = outputFilename + ".gz";
				}
				else
				{
					Device.PlatformServices.LogWarning("Compressed stream is not supported.  Falling back to uncompressed stream");
				}
			}

			// Locking on the interned name makes every caller using the same name text share one
			// lock object, because interning returns a single string instance for equal text.
			lock (string.Intern(outputFilename))
			{
				Device.PlatformServices.LogDebug("writing to " + outputFilename + ": ");
				// initilizes the file
				try
				{
					
					using (var stream = Device.PlatformServices.GetFileWriteStreamBlocking(outputFilename))
					{
						// Truncating first means a shorter payload does not leave old bytes at the
						// end of the file.
						stream.SetLength(0);
						stream.Flush();

						var writeToStream = stream;

						if (compressionMode == CompressionMode.Uncompressed && stringToWrite.Length > 0)
						{
							if (Device.PlatformServices.IsCompressedStreamSupported())
							{
								writeToStream = Device.PlatformServices.GetCompressedStream(stream, CompressionMode.Compress);
							}
						}

						// An empty string produces no bytes, so nothing is written and the file
						// stays empty.
						var outputBytes = new UTF8Encoding().GetBytes(stringToWrite);
						// ReSharper disable once InvertIf
						if (outputBytes.Length > 0)
						{
							writeToStream.Write(outputBytes, 0, outputBytes.Length);
							writeToStream.Flush();
						}
						// Only the compressing wrapper is disposed here; the underlying stream is
						// left to the using block.
						if (writeToStream != stream)
						{
							writeToStream.Dispose();
						}
					}
				}
				catch (IOException exception)
				{
					// IO failures are logged with the serialized exception and then raised as an
					// internal exception with disableInsights set to true.
					Device.PlatformServices.LogWarning("Could not write journal: " + exception.Message + "\n" + TinyJson.Serialize (exception));
					Device.PlatformServices.EmitInternalException(exception, true);
				}
			}
		}

		/// <summary>
		/// Reads in 64 KB chunks until Read returns zero, then copies the chunks into one array of
		/// the exact total length. For example, reads returning 65536 and then 4464 bytes give a
		/// 70000-byte array. A zero-length stream skips the loop and yields an empty array, and so
		/// does any exception.
		/// </summary>
		private static byte[] ReadRawStream(Stream readStream)
		{
			var blocks = new List<Tuple<byte[], int>>();
			try
			{
				int bytes, size;
				while (readStream.Length >= 1)
				{
					var outputBuffer = new byte[65536];
					bytes = readStream.Read(outputBuffer, 0, outputBuffer.Length);
					if (0 >= bytes)
						break;
					blocks.Add(Tuple.Create(outputBuffer, bytes));
				}
				size = blocks.Sum(block => block.Item2);

				var realOutput = new byte[size];
				var offset = 0;
				foreach (var block in blocks)
				{
					Buffer.BlockCopy(block.Item1, 0, realOutput, offset, block.Item2);
					offset += block.Item2;
				}

				return realOutput;
			}
			catch
			{
				// not sure why we'd come here. It happens occasionally when you are offline on iOS.
			}
			return new byte[0];
		}

		internal static byte[] ReadRawDiskImage(string fileName)
		{
			lock (string.Intern(fileName))
			{
				Device.PlatformServices.LogDebug("Reading disk image: " + fileName);
				// .Result blocks, while the per-name lock is held, until the platform has opened
				// the file.
				using (var readStream = Device.PlatformServices.GetFileReadStream(fileName).Result)
				{
					return ReadRawStream(readStream);
				}
			}
		}
	}
}
