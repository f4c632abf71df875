/*
 * Managed peer for the gridlayout support package's Java BuildConfig class, built by wrapping an
 * existing JNI object reference.
 */
using System;
using Android.Runtime;

namespace Android.Support.V7.GridLayout {

	[global::Android.Runtime.Register ("android/support/v7/gridlayout/BuildConfig", DoNotGenerateAcw=true)]
	public class BuildConfig : global::Java.Lang.Object {

		protected BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
