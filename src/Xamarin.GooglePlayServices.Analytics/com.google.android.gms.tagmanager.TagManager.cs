/*
 * Managed peer for the Java TagManager class, named TagManagerClass here; it only adopts an
 * existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Tagmanager {

	[global::Android.Runtime.Register ("com/google/android/gms/tagmanager/TagManager", DoNotGenerateAcw=true)]
	public class TagManagerClass : global::Java.Lang.Object {

		protected TagManagerClass (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
