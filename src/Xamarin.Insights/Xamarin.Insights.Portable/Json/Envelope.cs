namespace Xamarin.InsightsCore.Json
{
	using System.Threading;

	using Xamarin.InsightsCore.Attributes;

	/// <summary>
	/// Base class for anything you want to send to the server
	/// </summary>
	internal class Envelope
	{
		/// <summary>
		/// Left out of the serialized body; subclasses pass it in, 1 for device info and 7 for raw
		/// exceptions.
		/// </summary>
		[JsonIgnore]
		public readonly int ApiRevision;

		public readonly string AppVersion;

		public readonly string AppExtraVersion;

		public readonly string ClientVersion;

		public readonly string DeviceId;

		public readonly long Timestamp;
		public readonly long InTimestampOrder;

		public readonly string LinkedIdentity;

		private static readonly object syncRoot = new object();

		// handle very quick calls that might come back from the same millisecond
		private static long globalCounter;
		private static long lastRecordedTimestamp;

		private Envelope(string uniqueDeviceId, int apiRevision, string linkedIdentity)
		{
			this.LinkedIdentity = linkedIdentity;

			this.DeviceId = uniqueDeviceId;

			this.ApiRevision = apiRevision;

			this.Timestamp = Utilities.GetMillisecondsSinceEpoch();

			lock (syncRoot)
			{
				// if new timestamp, reset counter.
				if (this.Timestamp != lastRecordedTimestamp)
				{
					Interlocked.Exchange(ref globalCounter, 0);
					Interlocked.Exchange(ref lastRecordedTimestamp, this.Timestamp);
				}

				// assign the current value followed by incrementing it by 1.
				this.InTimestampOrder = globalCounter;
				Interlocked.Increment(ref globalCounter);
			}

			this.ClientVersion = "1.11.2-tree";
			this.AppVersion = Device.PlatformServices.GetAppVersion();
			this.AppExtraVersion = Device.PlatformServices.GetAppExtraVersion();
		}

		/// <summary>
		/// Subclasses use this one; the device id always comes from Device.Id.
		/// </summary>
		protected Envelope(int apiRevision, string linkedIdentity) : this(Device.Id, apiRevision, linkedIdentity)
		{
		}

		/// <summary>
		/// Json Serializer; We use a custom one to ensure available on all platforms
		/// </summary>
		public override string ToString()
		{
			return TinyJson.Serialize(this, 16, TinyJson.JsonOptions.None);
		}
	}
}
