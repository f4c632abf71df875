/*
 * Managed peers for the Java Task class and its nested Task$Builder class; each has only a
 * protected constructor that adopts an existing JNI reference, and neither declares any other
 * members.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Gcm {

	[global::Android.Runtime.Register ("com/google/android/gms/gcm/Task", DoNotGenerateAcw=true)]
	public class Task : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/google/android/gms/gcm/Task$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
