/*
 * Managed peer for the Java MessengerCompat class, with no members and only a JNI-handle
 * constructor.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm.Iid {

	[global::Android.Runtime.Register ("com/google/android/gms/iid/MessengerCompat", DoNotGenerateAcw=true)]
	public class MessengerCompat : global::Java.Lang.Object {

		protected MessengerCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
