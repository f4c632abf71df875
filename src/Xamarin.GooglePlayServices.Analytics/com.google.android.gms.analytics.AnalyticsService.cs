/*
 * Binds the Java AnalyticsService class to a managed type whose sole protected constructor wraps
 * an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/AnalyticsService", DoNotGenerateAcw=true)]
	public class AnalyticsService : global::Java.Lang.Object {

		protected AnalyticsService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
