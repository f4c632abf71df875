/*
 * Managed peer for the Java InstanceIDListenerService class; it exposes no members and is
 * constructed only from an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm.Iid {

	[global::Android.Runtime.Register ("com/google/android/gms/iid/InstanceIDListenerService", DoNotGenerateAcw=true)]
	public class InstanceIDListenerService : global::Java.Lang.Object {

		protected InstanceIDListenerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
