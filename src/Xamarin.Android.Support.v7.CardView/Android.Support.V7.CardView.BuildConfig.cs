/*
 * Managed peer for the cardview support package's Java BuildConfig class; its one constructor
 * wraps an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Support.V7.CardView {

	[global::Android.Runtime.Register ("android/support/v7/cardview/BuildConfig", DoNotGenerateAcw=true)]
	public class BuildConfig : global::Java.Lang.Object {

		protected BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
