/*
 * Managed peer for the Java GcmListenerService class with no members; its only constructor adopts
 * an existing JNI handle.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/GcmListenerService", DoNotGenerateAcw=true)]
	public class GcmListenerService : global::Java.Lang.Object {

		protected GcmListenerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
