/*
 * Names the two message-bus events: sending device info and network activity.
 */
namespace Xamarin.InsightsCore
{
	internal enum MessageBusEvent
	{
		SendDeviceInfo,

		NetworkActive
	}
}
