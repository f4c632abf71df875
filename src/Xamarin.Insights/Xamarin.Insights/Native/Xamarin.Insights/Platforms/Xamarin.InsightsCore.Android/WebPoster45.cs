/*
 * Sends Insights payloads over HTTP through one shared HttpClient, blocking the calling thread on
 * every request. WebPostString UTF-8 encodes JSON, compresses it through the platform's compressed
 * stream when gzip is chosen, and hands the bytes to WebPostBytes. WebPostBytes labels the body as
 * JSON, adds a gzip Content-Encoding when asked, and throws WebPostFailed carrying the response
 * body on any non-success status.
 */
namespace Xamarin.InsightsCore
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Text;
	using Xamarin.InsightsCore.States;

	/// <summary>
	/// Posts to the Insights server through HttpClient
	/// </summary>
	internal class WebPoster45 : IWebPoster
	{
		private readonly HttpClient client = new HttpClient();

		public void WebPostString(string endpoint, string json, CompressionType compressionType = CompressionType.GZip)
		{
			var data = Encoding.UTF8.GetBytes(json);
			if (compressionType == CompressionType.GZip)
			{
				var compressed = new MemoryStream();
				using (var stream = Device.PlatformServices.GetCompressedStream(compressed, CompressionMode.Compress))
				{
					stream.Write(data, 0, data.Length);
				}
				data = compressed.ToArray();
			}

			this.WebPostBytes(endpoint, data, compressionType);
		}

		public void WebPostBytes(string endpoint, byte[] data, CompressionType compressionType = CompressionType.GZip)
		{
			var content = new ByteArrayContent(data);
			content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
			if (compressionType == CompressionType.GZip)
			{
				content.Headers.ContentEncoding.Add("gzip");
			}

			// Result blocks until the request completes; a transport failure surfaces as an
			// AggregateException from the task.
			var response = this.client.PostAsync(endpoint, content).Result;
			if (!response.IsSuccessStatusCode)
			{
				throw new WebPostFailed(response.Content.ReadAsStringAsync().Result);
			}
		}

		public IDictionary<string, string> TestPing(string host)
		{
			// The ping URL is the host with "ping" appended, so the host must end with a slash:
			// "h/" gives "h/ping". A header with several values becomes one comma-joined string.
			var response = this.client.GetAsync(host + "ping").Result;
			return response.Headers.ToDictionary(header => header.Key, header => string.Join(",", header.Value));
		}
	}
}
