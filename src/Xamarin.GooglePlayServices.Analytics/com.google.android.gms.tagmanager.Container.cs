/*
 * Managed peer for the Java tagmanager Container class, exposing nothing beyond a constructor that
 * adopts a JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Tagmanager {

	[global::Android.Runtime.Register ("com/google/android/gms/tagmanager/Container", DoNotGenerateAcw=true)]
	public class Container : global::Java.Lang.Object {

		protected Container (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
