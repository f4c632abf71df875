/*
 * Managed peer for the Java CampaignTrackingService class, registered by Java name without a
 * callable wrapper and wrapping existing JNI references.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/CampaignTrackingService", DoNotGenerateAcw=true)]
	public class CampaignTrackingService : global::Java.Lang.Object {

		protected CampaignTrackingService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
