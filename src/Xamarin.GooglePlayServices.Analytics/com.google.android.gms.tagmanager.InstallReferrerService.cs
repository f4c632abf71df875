/*
 * Managed peer for the Java InstallReferrerService class, created only from an existing JNI
 * reference; no Java wrapper is generated for it.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Tagmanager {

	[global::Android.Runtime.Register ("com/google/android/gms/tagmanager/InstallReferrerService", DoNotGenerateAcw=true)]
	public class InstallReferrerService : global::Java.Lang.Object {

		protected InstallReferrerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
