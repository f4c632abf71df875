namespace Xamarin.InsightsCore.Json
{
	/// <summary>
	/// Width and height of the screen, in pixels or in meters.
	/// </summary>
	internal class DeviceResolution
	{
		/// <summary>
		/// Doubles, so the physical size in meters keeps its fractional part.
		/// </summary>
		public double Width;
		public double Height;
	}
}
