/*
 * Thrown by NetworkChangeReceiver.Register when registering on the context fails.
 */
namespace Xamarin.InsightsCore
{
	using System;

	internal class InvalidAndroidContext : Exception
	{
		public InvalidAndroidContext()
		{
		}
	}
}
