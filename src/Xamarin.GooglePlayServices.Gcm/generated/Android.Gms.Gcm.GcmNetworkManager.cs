/*
 * Managed peer for the Java GcmNetworkManager class with no members; its only constructor adopts
 * an existing JNI handle.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/GcmNetworkManager", DoNotGenerateAcw=true)]
	public class GcmNetworkManager : global::Java.Lang.Object {

		protected GcmNetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
