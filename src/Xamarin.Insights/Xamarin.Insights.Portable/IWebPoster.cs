namespace Xamarin.InsightsCore
{
	using System.Collections.Generic;

	using States;

	/// <summary>
	/// Isolate posting to a specific implementation, since network stacks are wildly
	/// different on all platforms
	/// </summary>
	internal interface IWebPoster
	{
		// just fire and forget, no callback
		void WebPostString(string endpoint, string json, CompressionType compressionType = CompressionType.GZip);

		/// <summary>
		/// This is fire-and-forget like WebPostString. Both default to GZip, so
		/// CompressionType.None must be passed to post without compression.
		/// </summary>
		void WebPostBytes(string endpoint, byte[] data, CompressionType compressionType = CompressionType.GZip);

		IDictionary<string, string> TestPing(string host);
	}
}
