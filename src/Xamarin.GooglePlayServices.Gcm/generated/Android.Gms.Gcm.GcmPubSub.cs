/*
 * Managed peer for the Java GcmPubSub class, with no members beyond a constructor taking a JNI
 * handle.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/GcmPubSub", DoNotGenerateAcw=true)]
	public class GcmPubSub : global::Java.Lang.Object {

		protected GcmPubSub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
