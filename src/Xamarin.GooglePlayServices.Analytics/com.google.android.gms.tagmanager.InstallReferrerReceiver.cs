/*
 * Managed peer for the Java InstallReferrerReceiver class, created only from an existing JNI
 * reference; no Java wrapper is generated for it.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Tagmanager {

	[global::Android.Runtime.Register ("com/google/android/gms/tagmanager/InstallReferrerReceiver", DoNotGenerateAcw=true)]
	public class InstallReferrerReceiver : global::Java.Lang.Object {

		protected InstallReferrerReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
