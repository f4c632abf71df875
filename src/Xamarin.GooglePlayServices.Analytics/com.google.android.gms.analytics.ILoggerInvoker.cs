/*
 * Lets managed code drive a Java object implementing the Logger interface, and lets Java calls
 * reach a managed ILogger. Outbound, each member caches a method ID looked up on the class_ref
 * captured in the constructor, turns any string into a local reference, calls virtually and frees
 * it. Inbound, each static n_ method resolves the raw JNI this to its managed ILogger, converts
 * arguments and forwards to the matching member; the handler methods wrap those n_ methods in
 * delegates cached in static fields.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	/// <summary>
	/// Registered under the Java Logger interface name while implementing the managed ILogger,
	/// pairing the two sides.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/Logger", DoNotGenerateAcw=true)]
	internal class ILoggerInvoker : global::Java.Lang.Object, ILogger {

		/// <summary>
		/// Global reference to the wrapped object's runtime Java class; every method ID lookup
		/// below resolves against it, and it is also returned as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			// GetObjectClass gives a local reference valid only in the current native frame;
			// promoting it to a global one lets later calls keep using it, and the local is then
			// freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The threshold pair reports this invoker's own type and the wrapped object's Java class;
		/// the members here call virtually and do not branch on them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoggerInvoker); }
		}

		static Delegate cb_getLogLevel;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate over n_GetLogLevel on first request and returns the same instance
		/// afterwards; the Func shape of env and this returning int matches a JNI method with no
		/// arguments returning int.
		/// </summary>
		static Delegate GetGetLogLevelHandler ()
		{
			if (cb_getLogLevel == null)
				cb_getLogLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLogLevel);
			return cb_getLogLevel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Entry point when Java calls getLogLevel: DoNotTransfer finds or wraps the managed object
		/// without taking ownership of the caller's reference, then the property value goes back as
		/// a JNI int.
		/// </summary>
		static int n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LogLevel;
		}

		static Delegate cb_setLogLevel_I;
#pragma warning disable 0169
		static Delegate GetSetLogLevel_IHandler ()
		{
			if (cb_setLogLevel_I == null)
				cb_setLogLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLogLevel_I);
			return cb_setLogLevel_I;
		}
#pragma warning restore 0169

		/// <summary>
		/// p0 is the int from Java and is assigned straight through the LogLevel setter of the
		/// managed object.
		/// </summary>
		static void n_SetLogLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogLevel = p0;
		}

		IntPtr id_getLogLevel;
		IntPtr id_setLogLevel_I;
		public int LogLevel {
			get {
				// Looks up getLogLevel, descriptor ()I, on first read and then calls it virtually
				// on Handle.
				if (id_getLogLevel == IntPtr.Zero)
					id_getLogLevel = JNIEnv.GetMethodID (class_ref, "getLogLevel", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getLogLevel);
			}
			set {
				if (id_setLogLevel_I == IntPtr.Zero)
					id_setLogLevel_I = JNIEnv.GetMethodID (class_ref, "setLogLevel", "(I)V");
				JNIEnv.CallVoidMethod (Handle, id_setLogLevel_I, new JValue (value));
			}
		}

		static Delegate cb_error_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetError_Ljava_lang_Exception_Handler ()
		{
			if (cb_error_Ljava_lang_Exception_ == null)
				cb_error_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Error_Ljava_lang_Exception_);
			return cb_error_Ljava_lang_Exception_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both the logger and the exception arrive as handles owned by the Java caller, so both
		/// are resolved with DoNotTransfer before forwarding to Error(Exception).
		/// </summary>
		static void n_Error_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_exception, JniHandleOwnership.DoNotTransfer);
			__this.Error (exception);
		}

		/// <summary>
		/// Java overloads error by parameter type, so this overload keeps its own cached ID for
		/// descriptor (Ljava/lang/Exception;)V, separate from the string one.
		/// </summary>
		IntPtr id_error_Ljava_lang_Exception_;
		public void Error (global::Java.Lang.Exception exception)
		{
			if (id_error_Ljava_lang_Exception_ == IntPtr.Zero)
				id_error_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/Exception;)V");
			// The exception is already a Java object, so its handle goes into JValue directly and
			// nothing is released afterwards.
			JNIEnv.CallVoidMethod (Handle, id_error_Ljava_lang_Exception_, new JValue (exception));
		}

		static Delegate cb_error_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetError_Ljava_lang_String_Handler ()
		{
			if (cb_error_Ljava_lang_String_ == null)
				cb_error_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Error_Ljava_lang_String_);
			return cb_error_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// The message handle belongs to the caller, so GetString reads it with DoNotTransfer and
		/// leaves its release to JNI.
		/// </summary>
		static void n_Error_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Error (msg);
		}

		IntPtr id_error_Ljava_lang_String_;
		public void Error (string msg)
		{
			if (id_error_Ljava_lang_String_ == IntPtr.Zero)
				id_error_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/String;)V");
			// msg becomes a new local Java string, freed right after the call so repeated logging
			// does not build up local references.
			IntPtr native_msg = JNIEnv.NewString (msg);
			JNIEnv.CallVoidMethod (Handle, id_error_Ljava_lang_String_, new JValue (native_msg));
			JNIEnv.DeleteLocalRef (native_msg);
		}

		static Delegate cb_info_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInfo_Ljava_lang_String_Handler ()
		{
			if (cb_info_Ljava_lang_String_ == null)
				cb_info_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Info_Ljava_lang_String_);
			return cb_info_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Info, Verbose and Warn repeat the string path of Error(string), differing only in the
		/// Java method name they forward to.
		/// </summary>
		static void n_Info_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Info (msg);
		}

		IntPtr id_info_Ljava_lang_String_;
		public void Info (string msg)
		{
			if (id_info_Ljava_lang_String_ == IntPtr.Zero)
				id_info_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "info", "(Ljava/lang/String;)V");
			IntPtr native_msg = JNIEnv.NewString (msg);
			JNIEnv.CallVoidMethod (Handle, id_info_Ljava_lang_String_, new JValue (native_msg));
			JNIEnv.DeleteLocalRef (native_msg);
		}

		static Delegate cb_verbose_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetVerbose_Ljava_lang_String_Handler ()
		{
			if (cb_verbose_Ljava_lang_String_ == null)
				cb_verbose_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Verbose_Ljava_lang_String_);
			return cb_verbose_Ljava_lang_String_;
		}
#pragma warning restore 0169

		static void n_Verbose_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Verbose (msg);
		}

		IntPtr id_verbose_Ljava_lang_String_;
		public void Verbose (string msg)
		{
			if (id_verbose_Ljava_lang_String_ == IntPtr.Zero)
				id_verbose_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "verbose", "(Ljava/lang/String;)V");
			IntPtr native_msg = JNIEnv.NewString (msg);
			JNIEnv.CallVoidMethod (Handle, id_verbose_Ljava_lang_String_, new JValue (native_msg));
			JNIEnv.DeleteLocalRef (native_msg);
		}

		static Delegate cb_warn_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWarn_Ljava_lang_String_Handler ()
		{
			if (cb_warn_Ljava_lang_String_ == null)
				cb_warn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Warn_Ljava_lang_String_);
			return cb_warn_Ljava_lang_String_;
		}
#pragma warning restore 0169

		static void n_Warn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Android.Gms.Analytics.ILogger __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Warn (msg);
		}

		IntPtr id_warn_Ljava_lang_String_;
		public void Warn (string msg)
		{
			if (id_warn_Ljava_lang_String_ == IntPtr.Zero)
				id_warn_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "warn", "(Ljava/lang/String;)V");
			IntPtr native_msg = JNIEnv.NewString (msg);
			JNIEnv.CallVoidMethod (Handle, id_warn_Ljava_lang_String_, new JValue (native_msg));
			JNIEnv.DeleteLocalRef (native_msg);
		}
	}
}
