/*
 * An IStopwatch implementation for Android that adds no members.
 */
namespace Xamarin.InsightsCore
{
	internal class PlatformStopWatch : IStopwatch
	{
	}
}
