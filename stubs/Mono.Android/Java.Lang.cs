// Stand-in for Xamarin.Android's Java.Lang: Java.Lang.Object peers found by handle, Java throwables, System.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject {

		static IntPtr java_class_handle;

		// a managed object whose Java side is its own peer
		public Object ()
		{
			Handle = JNIEnv.AddPeer (this, IntPtr.Zero);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.AddPeer (this, handle);
		}

		public IntPtr Handle { get; }

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		// the peer of the Java object; one is created through the JNI constructor (an interface's invoker) when none exists
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			// Ownership in transfer is ignored; Xamarin.Android uses it to decide whether to
			// release the given reference.
			if (handle == IntPtr.Zero)
				return null;
			if (JNIEnv.GetPeer (handle) is T peer)
				return peer;
			Type type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}

		/// <summary>
		/// Does nothing, unlike Xamarin.Android's Dispose, which releases the Java reference.
		/// </summary>
		public void Dispose ()
		{
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : System.Exception, IJavaObject {

		public Throwable (string message) : base (message)
		{
			Handle = JNIEnv.AddPeer (this, IntPtr.Zero);
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.AddPeer (this, handle);
		}

		public IntPtr Handle { get; }

		public void Dispose ()
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : Throwable {

		public Exception (string message) : base (message)
		{
		}

		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	public static class JavaSystem {

		public static long CurrentTimeMillis ()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
		}
	}
}
