/*
 * Availability stub for debug mode. Its setters are ignored or only stored, and IsActive and
 * TestCommunication both report the inverse of the public disableCommunication flag, which starts
 * false.
 */
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal class DebugNetworkAvailability : INetworkAvailability
	{

		public bool disableCommunication = false;

		public FuzzyNetworkState NetworkState
		{
			set {}
		}

		private bool _forceCommunication = false;
		public bool ForceCommunication
		{
			set
			{
				_forceCommunication = value;
			}
		}

		public bool IsActive
		{
			get { return !disableCommunication; }
			set {}
		}
		public string IsActiveReason
		{
			get { return "DebugModeActive";}
		}

		public bool TestCommunication(string apiHost)
		{
			return !disableCommunication;
		}
	}
}
