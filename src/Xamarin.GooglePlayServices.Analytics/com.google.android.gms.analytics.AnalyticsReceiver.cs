/*
 * Managed peer for the Java AnalyticsReceiver class, registered without a callable wrapper and
 * built around an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/AnalyticsReceiver", DoNotGenerateAcw=true)]
	public class AnalyticsReceiver : global::Java.Lang.Object {

		protected AnalyticsReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
