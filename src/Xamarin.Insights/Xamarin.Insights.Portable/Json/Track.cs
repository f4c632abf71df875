/*
 * Tracking envelope at API revision 1, carrying an event id and string properties under a linked
 * identity.
 */
namespace Xamarin.InsightsCore.Json
{
	using System.Collections.Generic;

	internal class Track : Envelope
	{
		public IDictionary<string, string> Properties;
		public string TrackId;

		public Track(string linkedIdentity, string trackId, IDictionary<string, string> properties) : base(1, linkedIdentity)
		{
			this.Properties = properties;
			this.TrackId = trackId;
		}
	}
}
