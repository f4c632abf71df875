/*
 * Network gate: takes the network state and a force flag, and reports whether it is active and
 * why.
 */
namespace Xamarin.InsightsCore
{
	using Xamarin.InsightsCore.States;

	internal interface INetworkAvailability
	{
		FuzzyNetworkState NetworkState { set; } // from events
		bool ForceCommunication { set; }
		bool IsActive { get; set; }
		string IsActiveReason { get; }

		bool TestCommunication(string apiHost);
	}
}
