/*
 * Managed peer for the Java ProductAction class, constructible only from an existing JNI handle;
 * DoNotGenerateAcw keeps the build from generating a Java wrapper.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics.Ecommerce {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/ecommerce/ProductAction", DoNotGenerateAcw=true)]
	public class ProductAction : global::Java.Lang.Object {

		protected ProductAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
