namespace Xamarin.InsightsCore.Json
{
	/// <summary>
	/// Application state at the time of an event.
	/// </summary>
	internal class AppState
	{
		public bool Backgrounded;

		/// <summary>
		/// Memory used by the application
		/// </summary>
		public long MemoryUse;

		public string Orientation;
	}
}
