/*
 * A managed peer for the Java Logger$LogLevel class, built only from an existing JNI reference; it
 * declares no other members.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/Logger$LogLevel", DoNotGenerateAcw=true)]
	public class LoggerLogLevel : global::Java.Lang.Object {

		protected LoggerLogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
