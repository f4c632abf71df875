/*
 * Managed peer for the Java GoogleAnalytics class, exposing nothing beyond a protected constructor
 * that wraps a JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/GoogleAnalytics", DoNotGenerateAcw=true)]
	public class GoogleAnalytics : global::Java.Lang.Object {

		protected GoogleAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
