/*
 * Managed peer for the Java Promotion class with no members of its own; instances come only from
 * an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics.Ecommerce {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/ecommerce/Promotion", DoNotGenerateAcw=true)]
	public class Promotion : global::Java.Lang.Object {

		protected Promotion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
