/*
 * Managed peer for the Java PendingCallback class, with no members and only a JNI-handle
 * constructor.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/PendingCallback", DoNotGenerateAcw=true)]
	public class PendingCallback : global::Java.Lang.Object {

		protected PendingCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
