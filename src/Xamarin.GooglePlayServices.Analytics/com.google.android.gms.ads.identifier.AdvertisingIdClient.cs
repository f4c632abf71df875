/*
 * Managed peers for the Java AdvertisingIdClient class and its nested Info class, whose registered
 * name uses the JVM's $ separator; each exposes just a protected constructor wrapping an existing
 * JNI reference.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Identifier {

	[global::Android.Runtime.Register ("com/google/android/gms/ads/identifier/AdvertisingIdClient", DoNotGenerateAcw=true)]
	public class AdvertisingIdClient : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/google/android/gms/ads/identifier/AdvertisingIdClient$Info", DoNotGenerateAcw=true)]
		public class Info : global::Java.Lang.Object {

			protected Info (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		protected AdvertisingIdClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
