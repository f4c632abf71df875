// Stand-in for Xamarin.Android's Android.Runtime: the Java/managed bridge. Handles stand for Java references
// to the objects on the Java side (strings, maps, Java objects, and the peers of managed objects); method ids
// name a Java method, and calls through JNIEnv are dispatched to the Java-side object behind a handle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {

		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef,
	}

	public struct JValue {
		internal readonly object Value;

		public JValue (bool value) { Value = value; }
		public JValue (int value) { Value = value; }
		public JValue (long value) { Value = value; }
		public JValue (double value) { Value = value; }
		public JValue (IntPtr handle) { Value = handle; }
		public JValue (IJavaObject value) { Value = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper {

		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate unchanged, without the exception-catching wrapper that
			// Xamarin.Android puts around it.
			return dlg;
		}
	}

	public static class JavaDictionary<K, V> {

		// the Java map behind the handle, seen as a managed dictionary
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (IDictionary<K, V>) JNIEnv.GetJavaObject (handle);
		}

		// a new Java map holding the entries of the managed dictionary
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JNIEnv.NewLocalRef (new Dictionary<K, V> (dictionary));
		}
	}

	public class RaiseThrowableEventArgs : EventArgs {

		public RaiseThrowableEventArgs (Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }
	}

	public static class AndroidEnvironment {
		/// <summary>
		/// Nothing in this stub raises the event.
		/// </summary>
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
	}

	public static class JNIEnv {

		sealed class JavaClass {
			public string Name;
		}

		/// <summary>
		/// A handle is an index into this list; slot 0 holds null, so IntPtr.Zero means no object.
		/// </summary>
		static readonly List<object> heap = new List<object> { null };
		static readonly Dictionary<IntPtr, IJavaObject> peers = new Dictionary<IntPtr, IJavaObject> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly List<string[]> methods = new List<string[]> { null };

		// Host side: a reference to an object living on the Java side
		public static IntPtr NewLocalRef (object javaObject)
		{
			lock (heap) {
				heap.Add (javaObject);
				return (IntPtr) (heap.Count - 1);
			}
		}

		// Host side: the Java-side object behind a reference
		public static object GetJavaObject (IntPtr handle)
		{
			lock (heap)
				return heap [(int) handle];
		}

		internal static IntPtr AddPeer (IJavaObject peer, IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				handle = NewLocalRef (peer);
			lock (peers)
				peers [handle] = peer;
			return handle;
		}

		internal static IJavaObject GetPeer (IntPtr handle)
		{
			lock (peers)
				return peers.TryGetValue (handle, out var peer) ? peer : null;
		}

		public static IntPtr FindClass (string classname)
		{
			lock (classes) {
				if (!classes.TryGetValue (classname, out var handle))
					classes [classname] = handle = NewLocalRef (new JavaClass { Name = classname });
				return handle;
			}
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return FindClass (GetJavaObject (jobject).GetType ().FullName.Replace ('.', '/'));
		}

		/// <summary>
		/// The class is ignored, and each call gives a new id even for the same method, unlike JNI.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			lock (methods) {
				methods.Add (new [] { name, signature });
				return (IntPtr) (methods.Count - 1);
			}
		}

		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : NewLocalRef (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return value == IntPtr.Zero ? null : (string) GetJavaObject (value);
		}

		/// <summary>
		/// Returns the same handle, and DeleteLocalRef does nothing, so every reference stays valid
		/// and none is freed.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject;
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			Call (jobject, jmethod, parms);
		}

		/// <summary>
		/// jclass is ignored, so the call still dispatches on the object's runtime type.
		/// </summary>
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			Call (jobject, jmethod, parms);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (int) Call (jobject, jmethod, parms);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			object result = Call (jobject, jmethod, parms);
			return result == null ? IntPtr.Zero : NewLocalRef (result);
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return CallObjectMethod (jobject, jmethod, parms);
		}

		// runs the Java method on the Java-side object, with references given as the objects behind them
		static object Call (IntPtr jobject, IntPtr jmethod, JValue[] parms)
		{
			string[] method;
			lock (methods)
				method = methods [(int) jmethod];
			object target = GetJavaObject (jobject);
			object[] args = parms.Select (p => p.Value is IntPtr handle ? GetJavaObject (handle) : p.Value).ToArray ();
			// Matches by name and argument count only, ignoring the signature, so the first method
			// found with that count is used.
			MethodInfo info = target.GetType ().GetMethods ().First (m => m.Name == method [0] && m.GetParameters ().Length == args.Length);
			try {
				return info.Invoke (target, args);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}
	}
}
