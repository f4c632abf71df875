/*
 * Maps the Java ExceptionReporter class to a managed peer whose one protected constructor wraps an
 * existing JNI object reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/ExceptionReporter", DoNotGenerateAcw=true)]
	public class ExceptionReporter : global::Java.Lang.Object {

		protected ExceptionReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
