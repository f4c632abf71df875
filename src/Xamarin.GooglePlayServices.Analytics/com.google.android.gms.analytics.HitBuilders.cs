/*
 * Managed peers for the Java HitBuilders class and its nested builder classes, each registered
 * under its Java name without a callable wrapper. None declares any member beyond a protected
 * constructor that wraps an existing JNI reference, so they serve as typed wrappers for Java
 * objects of these classes.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders", DoNotGenerateAcw=true)]
	public class HitBuilders : global::Java.Lang.Object {

		/// <summary>
		/// The $ in the registered name is the JVM's binary naming for nested classes, so
		/// HitBuilders$AppViewBuilder pairs with AppViewBuilder nested inside HitBuilders; every
		/// nested builder below follows that scheme.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$AppViewBuilder", DoNotGenerateAcw=true)]
		public class AppViewBuilder : global::Java.Lang.Object {

			protected AppViewBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$EventBuilder", DoNotGenerateAcw=true)]
		public class EventBuilder : global::Java.Lang.Object {

			protected EventBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$ExceptionBuilder", DoNotGenerateAcw=true)]
		public class ExceptionBuilder : global::Java.Lang.Object {

			protected ExceptionBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// HitBuilder is registered under its own nested Java name like the other builders; no
		/// inheritance between them is declared here.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$HitBuilder", DoNotGenerateAcw=true)]
		public class HitBuilder : global::Java.Lang.Object {

			protected HitBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$ItemBuilder", DoNotGenerateAcw=true)]
		public class ItemBuilder : global::Java.Lang.Object {

			protected ItemBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$ScreenViewBuilder", DoNotGenerateAcw=true)]
		public class ScreenViewBuilder : global::Java.Lang.Object {

			protected ScreenViewBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$SocialBuilder", DoNotGenerateAcw=true)]
		public class SocialBuilder : global::Java.Lang.Object {

			protected SocialBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$TimingBuilder", DoNotGenerateAcw=true)]
		public class TimingBuilder : global::Java.Lang.Object {

			protected TimingBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/google/android/gms/analytics/HitBuilders$TransactionBuilder", DoNotGenerateAcw=true)]
		public class TransactionBuilder : global::Java.Lang.Object {

			protected TransactionBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// transfer tells the base constructor who owns javaReference afterwards; TransferLocalRef,
		/// for instance, lets the new peer take over and release the caller's local reference.
		/// </summary>
		protected HitBuilders (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
