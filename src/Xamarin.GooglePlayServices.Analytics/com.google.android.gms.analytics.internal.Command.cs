/*
 * Managed peer for the Java internal Command class; it has only the JNI-handle constructor and no
 * other members.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics.Internal {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/Command", DoNotGenerateAcw=true)]
	public class Command : global::Java.Lang.Object {

		protected Command (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
