// Stand-in for Xamarin.Android's Android.Net: the Uri peer type, and the device's connectivity service.
using System;
using Android.Runtime;

namespace Android.Net {

	[Register ("android/net/Uri", DoNotGenerateAcw=true)]
	public class Uri : Java.Lang.Object {

		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public enum ConnectivityType {
		Mobile = 0,
		Wifi = 1,
	}

	// Host side: the network the device is on
	public class NetworkInfo : Java.Lang.Object {

		public NetworkInfo (ConnectivityType type, string subtypeName, bool isRoaming)
		{
			Type = type;
			SubtypeName = subtypeName;
			IsRoaming = isRoaming;
		}

		public ConnectivityType Type { get; }
		public string SubtypeName { get; }
		public bool IsRoaming { get; }

		public string TypeName {
			get { return Type.ToString ().ToUpperInvariant (); }
		}
	}

	public class ConnectivityManager : Java.Lang.Object {

		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

		// Host side: set to the network the device is on (null for none); the device starts on Wi-Fi
		public NetworkInfo ActiveNetworkInfo { get; set; } = new NetworkInfo (ConnectivityType.Wifi, "", false);
	}
}
