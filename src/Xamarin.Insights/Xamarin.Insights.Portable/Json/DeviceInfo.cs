/*
 * Wraps a DeviceInfoData in an Envelope, passing 1 and the linked identity to the base
 * constructor.
 */
namespace Xamarin.InsightsCore.Json
{
	internal class DeviceInfo : Envelope
	{
		public DeviceInfoData DeviceInfoData;

		public DeviceInfo(string linkedIdentity, DeviceInfoData deviceInfoData) : base(1, linkedIdentity)
		{
			this.DeviceInfoData = deviceInfoData;
		}
	}
}
