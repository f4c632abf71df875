/*
 * Gives the Java CampaignTrackingReceiver class a managed peer type; its protected constructor
 * takes a JNI reference and its ownership mode.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/CampaignTrackingReceiver", DoNotGenerateAcw=true)]
	public class CampaignTrackingReceiver : global::Java.Lang.Object {

		protected CampaignTrackingReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
