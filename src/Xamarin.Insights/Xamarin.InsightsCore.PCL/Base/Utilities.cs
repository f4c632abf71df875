/*
 * Thin helpers over the platform clock and Task: time since the epoch in milliseconds or whole
 * seconds, delays, and already-finished tasks.
 */
using System.Threading.Tasks;

namespace Xamarin.InsightsCore
{
	internal static class Utilities
	{
		public static long GetMillisecondsSinceEpoch()
		{
			return Device.PlatformServices.GetMilliSecondsSinceEpoch();
		}

		public static int GetUnixTimestamp()
		{
			return (int)(GetMillisecondsSinceEpoch() / 1000);
		}

		public static Task Delay(int milliseconds)
		{
			return Task.Delay(milliseconds);
		}

		public static Task GetCompletedTask()
		{
			// A finished Task<bool> holding true, returned as a plain Task.
			return GetCompletedTask(true);
		}

		public static Task<T> GetCompletedTask<T>(T result)
		{
			return Task.FromResult(result);
		}
	}
}
