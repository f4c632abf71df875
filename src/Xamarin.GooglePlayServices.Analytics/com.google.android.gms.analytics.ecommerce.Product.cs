/*
 * Managed peer for the Java ecommerce Product class; it declares no members and is built only from
 * a JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics.Ecommerce {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/ecommerce/Product", DoNotGenerateAcw=true)]
	public class Product : global::Java.Lang.Object {

		protected Product (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
