namespace Xamarin.InsightsCore.States
{
	/// <summary>
	/// The values run from Unlimited as 0 to None as 3, so reordering the members changes their
	/// numbers.
	/// </summary>
	internal enum FuzzyNetworkState
	{
		/// <summary>
		/// Unlimited = WiFi
		/// </summary>
		Unlimited,

		Limited, // 3G

		Expensive, // 2G

		None
	}
}
