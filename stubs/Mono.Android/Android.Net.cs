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
}
