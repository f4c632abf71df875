/*
 * Managed peer for the Java DataLayer class; its only constructor takes a JNI handle, and it
 * declares no members.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Tagmanager {

	[global::Android.Runtime.Register ("com/google/android/gms/tagmanager/DataLayer", DoNotGenerateAcw=true)]
	public class DataLayer : global::Java.Lang.Object {

		protected DataLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
