// Stand-in for Xamarin.Android's Android.Telephony: the device's phone service.
namespace Android.Telephony {

	public class TelephonyManager : Java.Lang.Object {

		// Host side: set to the mobile operator's name
		public string NetworkOperatorName { get; set; } = "";
	}
}
