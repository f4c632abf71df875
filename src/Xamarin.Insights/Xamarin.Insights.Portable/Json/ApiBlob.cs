namespace Xamarin.InsightsCore.Json
{
	/// <summary>
	/// An envelope in the journal, with the server endpoint it goes to.
	/// </summary>
	internal class ApiBlob
	{
		public readonly string Endpoint;
		public readonly Envelope Envelope;

		public ApiBlob(string endpoint, Envelope envelope)
		{
			this.Endpoint = endpoint;
			this.Envelope = envelope;
		}

		public long Timestamp
		{
			get { return this.Envelope.Timestamp; }
		}

		/// <summary>
		/// Breaks ties between blobs stamped in the same millisecond: sort by Timestamp, then by
		/// this.
		/// </summary>
		public long InTimestampOrder
		{
			get { return this.Envelope.InTimestampOrder; }
		}
	}
}
