/*
 * Managed peer for the Java GcmReceiver class, with no members beyond a constructor taking a JNI
 * handle.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/GcmReceiver", DoNotGenerateAcw=true)]
	public class GcmReceiver : global::Java.Lang.Object {

		protected GcmReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
