/*
 * Managed peer for the Java TaskParams class, built only from a JNI handle, with no members.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/TaskParams", DoNotGenerateAcw=true)]
	public class TaskParams : global::Java.Lang.Object {

		protected TaskParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
