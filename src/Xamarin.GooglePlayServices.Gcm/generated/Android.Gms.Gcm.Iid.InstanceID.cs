/*
 * Managed peer for the Java iid InstanceID class, built only from a JNI handle, with no members.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm.Iid {

	[global::Android.Runtime.Register ("com/google/android/gms/iid/InstanceID", DoNotGenerateAcw=true)]
	public class InstanceID : global::Java.Lang.Object {

		protected InstanceID (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
