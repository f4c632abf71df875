/*
 * Stands in for the network poster when the debug-mode key is used. Posts do nothing, and TestPing
 * answers only with the headers that its two public flags switch on.
 */
using System.Collections.Generic;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal class DebugModeWebPoster : IWebPoster
	{
		public bool ShouldReturnPingTrue;
		public bool ShouldReturnNewDeviceInfoRequest;

		public DebugModeWebPoster()
		{
			ShouldReturnPingTrue = false;
			ShouldReturnNewDeviceInfoRequest = false;
		}

		public void WebPostString(string endpoint, string json, CompressionType compressionType = CompressionType.None)
		{
		}

		public void WebPostBytes(string endpoint, byte[] data, CompressionType compressionType = CompressionType.None)
		{
		}

		/// <summary>
		/// Both flags start false, so by default the returned dictionary is empty. Each flag that
		/// is set adds its header with an empty value.
		/// </summary>
		public IDictionary<string, string> TestPing(string host)
		{
			var headers = new Dictionary<string, string>();
			if (ShouldReturnPingTrue) {
				headers ["X-Pong"] = "";
			}
			if (ShouldReturnNewDeviceInfoRequest) {
				headers ["X-Request-DeviceInfo"] = "";
			}
			return headers;
		}
	}
}
