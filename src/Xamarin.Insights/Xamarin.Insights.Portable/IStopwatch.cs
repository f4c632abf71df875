namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Platform timer
	/// </summary>
	internal interface IStopwatch
	{
	}
}
