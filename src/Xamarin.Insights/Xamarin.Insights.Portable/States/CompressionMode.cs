/*
 * Mode given to the platform's compressed-stream factory, GetCompressedStream.
 */
namespace Xamarin.InsightsCore.States
{
	internal enum CompressionMode
	{
		Compress,
		Decompress,
		Uncompressed
	}
}
