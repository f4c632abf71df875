/*
 * Decides whether a journal may be sent now and explains why not. The settings are volatile fields
 * that other threads write. TestCommunication checks them first, then pings the server through
 * IWebPoster, and the ping's headers also let the server request device info through the
 * MessageBus.
 */
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Whether journals may be posted: while active and on a network, or when forced, to a server that answers the ping
	/// </summary>
	internal class NetworkAvailability : INetworkAvailability
	{
		private readonly IWebPoster webPoster;
		/// <summary>
		/// Starts as Unlimited and active, so sending is allowed until a caller says otherwise.
		/// </summary>
		private volatile FuzzyNetworkState networkState = FuzzyNetworkState.Unlimited;
		private volatile bool forceCommunication;
		private volatile bool isActive = true;

		public NetworkAvailability(IWebPoster webPoster)
		{
			this.webPoster = webPoster;
		}

		public FuzzyNetworkState NetworkState
		{
			set { networkState = value; }
		}

		public bool ForceCommunication
		{
			set { forceCommunication = value; }
		}

		public bool IsActive
		{
			get { return isActive; }
			set { isActive = value; }
		}

		public string IsActiveReason
		{
			get
			{
				if (forceCommunication)
				{
					return "Communication forced";
				}
				if (!isActive)
				{
					return "Data transmission disabled";
				}
				return networkState == FuzzyNetworkState.None ? "No network" : "Network available";
			}
		}

		public bool TestCommunication(string apiHost)
		{
			// Forcing skips only these local checks, not the ping; when not forced, being inactive
			// or offline returns false without any request.
			if (!forceCommunication && (!isActive || networkState == FuzzyNetworkState.None))
			{
				return false;
			}

			var headers = webPoster.TestPing(apiHost);
			if (headers.ContainsKey("X-Request-DeviceInfo"))
			{
				MessageBus.Emit(MessageBusEvent.SendDeviceInfo);
			}
			// Only an X-Pong header counts as reachable; X-Request-DeviceInfo emits SendDeviceInfo
			// even when X-Pong is absent.
			return headers.ContainsKey("X-Pong");
		}
	}
}
