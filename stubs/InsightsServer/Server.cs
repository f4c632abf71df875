// Stand-in for the Xamarin Insights API server, on this machine: answers the ping with X-Pong (and
// X-Request-DeviceInfo while it has received no device info), accepts posted journals (gzip or plain),
// keeps and announces one line for each record received, and answers 400 to a body it cannot read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;

namespace InsightsServer
{
	public class Server : IDisposable
	{
		public const string DefaultUrl = "http://localhost:5170/";

		readonly HttpListener listener = new HttpListener ();
		readonly List<string> records = new List<string> ();
		bool deviceInfoReceived;

		public event Action<string> RecordReceived;

		public Server (string baseUrl)
		{
			listener.Prefixes.Add (baseUrl);
			listener.Start ();
			Task.Run (Serve);
		}

		public string[] Records {
			get { lock (records) return records.ToArray (); }
		}

		async Task Serve ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = await listener.GetContextAsync ();
				} catch (Exception) {
					return;
				}
				var response = context.Response;
				string path = context.Request.Url.AbsolutePath;
				if (path.EndsWith ("/ping")) {
					response.Headers ["X-Pong"] = "true";
					if (!deviceInfoReceived)
						response.Headers ["X-Request-DeviceInfo"] = "true";
				} else if (context.Request.HttpMethod == "POST" && path.Contains ("/journal/")) {
					try {
						Receive (context.Request.InputStream);
					} catch (Exception) {
						response.StatusCode = 400;
					}
				} else {
					response.StatusCode = 404;
				}
				response.Close ();
			}
		}

		void Receive (Stream input)
		{
			var body = new MemoryStream ();
			input.CopyTo (body);
			body.Position = 0;
			Stream json = body.Length > 2 && body.GetBuffer () [0] == 0x1f && body.GetBuffer () [1] == 0x8b ? new GZipStream (body, CompressionMode.Decompress) : body;
			using var journal = JsonDocument.Parse (json);
			var lines = journal.RootElement.EnumerateArray ().Select (Describe).ToList ();
			foreach (var line in lines) {
				deviceInfoReceived |= line.StartsWith ("deviceinfo");
				lock (records)
					records.Add (line);
				RecordReceived?.Invoke (line);
			}
		}

		static string Describe (JsonElement blob)
		{
			string endpoint = blob.GetProperty ("Endpoint").GetString ();
			var envelope = blob.GetProperty ("Envelope");
			switch (endpoint) {
			case "track":
				return $"track {envelope.GetProperty ("TrackId")} {Pairs (envelope.GetProperty ("Properties"))}";
			case "identify":
				return $"identify {envelope.GetProperty ("Identifier")} {Pairs (envelope.GetProperty ("Traits"))}";
			case "crash":
				var message = envelope.GetProperty ("RawStackTrace");
				var exception = message.GetProperty ("BaseException");
				return $"crash {exception.GetProperty ("Type")}: {exception.GetProperty ("Message")} severity={message.GetProperty ("WarningLevel")} {Pairs (exception.GetProperty ("Data"))}";
			case "deviceinfo":
				var data = envelope.GetProperty ("DeviceInfoData");
				return $"deviceinfo {data.GetProperty ("OS")} {data.GetProperty ("Model")} {data.GetProperty ("Locale")}";
			default:
				return endpoint;
			}
		}

		static string Pairs (JsonElement map)
		{
			return map.ValueKind == JsonValueKind.Object ? string.Join (" ", map.EnumerateObject ().Select (pair => pair.Name + "=" + pair.Value)) : "";
		}

		public void Dispose ()
		{
			listener.Close ();
		}
	}
}
