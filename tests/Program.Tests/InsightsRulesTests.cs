/*
 * Tests two rules of the Insights core without a server: what TinyJson leaves out of objects and
 * exceptions, and when NetworkAvailability pings at all. Poster replaces the web poster: it drops
 * posts, counts each ping and answers it with whatever headers the test has put in Headers.
 */
using System;
using System.Collections.Generic;
using Xamarin;
using Xamarin.InsightsCore;
using Xamarin.InsightsCore.Attributes;
using Xamarin.InsightsCore.States;
using Xunit;

namespace Program.Tests
{
	public class InsightsRulesTests
	{
		class Sample
		{
			public string Name = "a";
			[JsonIgnore]
			public string Secret = "s";
			[JsonFieldType (Insights.CollectionTypes.Locale)]
			public string Locale = "fr-FR";
			public Sample Inner;
		}

		class Poster : IWebPoster
		{
			public readonly Dictionary<string, string> Headers = new Dictionary<string, string> ();
			public int Pings;

			public void WebPostString (string endpoint, string json, CompressionType compressionType) { }
			public void WebPostBytes (string endpoint, byte[] data, CompressionType compressionType) { }

			public IDictionary<string, string> TestPing (string host)
			{
				Pings++;
				return Headers;
			}
		}

		[Fact]
		public void TinyJsonLeavesOutIgnoredDisabledAndTooDeepMembers ()
		{
			// The second argument limits nesting. At 2, the sample and its Inner are written, and
			// Inner.Inner, though set, comes out null; at 1, Inner itself is already null. Secret
			// has JsonIgnore and never appears.
			var sample = new Sample { Inner = new Sample { Inner = new Sample () } };
			Assert.Equal ("{\"Name\":\"a\",\"Locale\":\"fr-FR\",\"Inner\":{\"Name\":\"a\",\"Locale\":\"fr-FR\",\"Inner\":null}}", TinyJson.Serialize (sample, 2, TinyJson.JsonOptions.None));

			// DisabledCollectionTypes is static, so finally puts it back; left set, it would drop
			// Locale from every later serialization.
			Device.DisabledCollectionTypes = Insights.CollectionTypes.Locale;
			try {
				Assert.Equal ("{\"Name\":\"a\",\"Inner\":null}", TinyJson.Serialize (sample, 1, TinyJson.JsonOptions.None));
			} finally {
				Device.DisabledCollectionTypes = Insights.CollectionTypes.None;
			}

			var exception = new InvalidOperationException ("bad \"input\"", new ArgumentException ("inner"));
			exception.Data ["screen"] = "home";
			var json = TinyJson.Serialize (exception);
			Assert.StartsWith ("{\"Type\":\"System.InvalidOperationException\",\"Message\":\"bad \\\"input\\\"\"", json);
			Assert.Contains ("\"Data\":{\"screen\":\"home\"},\"InnerException\":{\"Type\":\"System.ArgumentException\"", json);
			Assert.DoesNotContain ("TargetSite", json);
		}

		[Fact]
		public void NetworkAvailabilityPingsOnlyWhenActiveOnANetworkOrForced ()
		{
			var poster = new Poster ();
			var network = new NetworkAvailability (poster);
			// Only the header's presence counts: an empty X-Pong still passes.
			poster.Headers ["X-Pong"] = "";
			Assert.True (network.TestCommunication ("host"));

			network.NetworkState = FuzzyNetworkState.None;
			Assert.False (network.TestCommunication ("host"));
			network.ForceCommunication = true;
			Assert.True (network.TestCommunication ("host"));

			network.ForceCommunication = false;
			network.NetworkState = FuzzyNetworkState.Limited;
			network.IsActive = false;
			Assert.False (network.TestCommunication ("host"));
			// Only the first call and the forced call pinged; no network, or an inactive state,
			// answers false without pinging.
			Assert.Equal (2, poster.Pings);

			var deviceInfoRequested = false;
			MessageBus.AddListener (MessageBusEvent.SendDeviceInfo, (name, data) => deviceInfoRequested = true);
			network.IsActive = true;
			poster.Headers.Clear ();
			poster.Headers ["X-Request-DeviceInfo"] = "";
			// Without X-Pong the ping fails, but X-Request-DeviceInfo alone still asks for device
			// info on the message bus.
			Assert.False (network.TestCommunication ("host"));
			Assert.True (deviceInfoRequested);
		}
	}
}
