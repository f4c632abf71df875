/*
 * Wraps the Java StandardExceptionParser as a managed peer with no members; its only constructor
 * adopts an existing JNI handle and ownership mode.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/StandardExceptionParser", DoNotGenerateAcw=true)]
	public class StandardExceptionParser : global::Java.Lang.Object {

		protected StandardExceptionParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
