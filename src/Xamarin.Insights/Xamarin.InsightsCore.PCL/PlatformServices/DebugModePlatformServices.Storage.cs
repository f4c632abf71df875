/*
 * Debug-mode storage and device services that keep and report nothing. Device and app values come
 * back empty or default, and file reads and writes go to Stream.Null. The directory listing is
 * empty and deletes do nothing. Compression is reported unsupported, so GetCompressedStream hands
 * back the stream it was given.
 */
using System.IO;
using System.Threading.Tasks;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	// debug mode collects and stores nothing
	internal sealed partial class DebugModePlatformServices
	{
		public string GetDeviceId()
		{
			return "";
		}

		public DeviceInfoData GetDeviceInfoDataBlocking()
		{
			return new DeviceInfoData();
		}

		public Task<Stream> GetFileReadStream(string id)
		{
			return Utilities.GetCompletedTask(Stream.Null);
		}

		public Stream GetFileWriteStreamBlocking(string id)
		{
			return Stream.Null;
		}

		public string[] GetDirectoryListing()
		{
			return new string[0];
		}

		public void DeleteFile(string filename)
		{
		}

		public AppState GetAppStateBlocking()
		{
			return new AppState();
		}

		public DeviceState GetDeviceStateBlocking()
		{
			return new DeviceState();
		}

		public string GetAppVersion()
		{
			return "";
		}

		public bool IsCompressedStreamSupported()
		{
			return false;
		}

		public Stream GetCompressedStream(Stream stream, CompressionMode compressionMode)
		{
			return stream;
		}
	}
}
