/*
 * Managed peer for the Java GoogleCloudMessaging class; it declares no members and is built only
 * from an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/GoogleCloudMessaging", DoNotGenerateAcw=true)]
	public class GoogleCloudMessaging : global::Java.Lang.Object {

		protected GoogleCloudMessaging (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
