/*
 * Managed peer for the Java PreviewActivity class; it has no members and wraps an existing JNI
 * handle only.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Tagmanager {

	[global::Android.Runtime.Register ("com/google/android/gms/tagmanager/PreviewActivity", DoNotGenerateAcw=true)]
	public class PreviewActivity : global::Java.Lang.Object {

		protected PreviewActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
