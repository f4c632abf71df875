/*
 * Managed peer for the Java GcmTaskService class; it declares no members and wraps only an
 * existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/GcmTaskService", DoNotGenerateAcw=true)]
	public class GcmTaskService : global::Java.Lang.Object {

		protected GcmTaskService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
