/*
 * Lets Java code call into a managed Tracker: each static n_ callback turns raw JNI arguments into
 * .NET values, finds the managed Tracker bound to the Java object, and calls the matching managed
 * method on it. Each callback has a static delegate field and a getter. The getter builds the
 * delegate once through JNINativeWrapper.CreateDelegate and returns the cached one after that. The
 * Java Tracker class reference is looked up lazily through class_ref and kept in one shared static
 * handle. Every handle a callback receives is read with DoNotTransfer, so the callbacks never take
 * ownership of references held by the Java caller.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Android.Gms.Analytics {

	[global::Android.Runtime.RegisterAttribute ("com/google/android/gms/analytics/Tracker", DoNotGenerateAcw=true)]
	public partial class Tracker : Java.Lang.Object {
		
		/// <summary>
		/// Shared by all Tracker instances. class_ref passes it by ref to JNIEnv.FindClass, which
		/// stores the class reference it resolves here, so later reads can reuse it instead of
		/// looking the class name up again.
		/// </summary>
		internal static IntPtr java_class_handle;
		
		/// <summary>
		/// Wraps a Java Tracker reference that already exists rather than creating a Java object.
		/// The transfer argument tells the base class whether this wrapper takes over the reference
		/// (TransferLocalRef or TransferGlobalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// The string must be the JNI class name in slash form, the same one the Register attribute
		/// names. A wrong name makes FindClass fail at first use, not at build time.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/google/android/gms/analytics/Tracker", ref java_class_handle); }
		}
		
		/// <summary>
		/// Together with ThresholdType, this reports to the Java.Lang.Object base which Java class
		/// and which managed type this binding layer stands for. Both must describe the same
		/// Tracker class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Must stay typeof(Tracker) even though subclasses exist. The base compares it against the
		/// actual runtime type of an instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tracker); }
		}

		/// <summary>
		/// Holds the delegate after the first request. The _Z suffix is the JNI type code for
		/// boolean, matching the bool in the Action type used to build it.
		/// </summary>
		static Delegate cb_enableAdvertisingIdCollection_Z;
#pragma warning disable 0169
		/// <summary>
		/// Checks the cached field before building, so only the first call pays for CreateDelegate
		/// and later calls get the same delegate object. The cast fixes the shape Action&lt;jnienv,
		/// this, bool&gt;; if n_EnableAdvertisingIdCollection_Z stops matching that shape, the cast
		/// no longer compiles.
		/// </summary>
		static Delegate GetEnableAdvertisingIdCollection_ZHandler ()
		{
			if (cb_enableAdvertisingIdCollection_Z == null)
				cb_enableAdvertisingIdCollection_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAdvertisingIdCollection_Z);
			return cb_enableAdvertisingIdCollection_Z;
		}
#pragma warning restore 0169
		
		static IntPtr id_enableAdvertisingIdCollection_Z;
		/// <summary>
		/// Runs when Java calls into the managed object. GetObject maps the JNI this-handle, using
		/// jnienv, to its managed Tracker; DoNotTransfer leaves that handle owned by the Java
		/// caller. A JNI boolean arrives already as a C# bool, so enabled is forwarded unchanged.
		/// </summary>
		static void n_EnableAdvertisingIdCollection_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAdvertisingIdCollection (enabled);
		}

		/// <summary>
		/// Same boolean pattern as the advertising-id callback, keyed by its own _Z field.
		/// </summary>
		static Delegate cb_enableAutoActivityTracking_Z;
#pragma warning disable 0169
		static Delegate GetEnableAutoActivityTracking_ZHandler ()
		{
			if (cb_enableAutoActivityTracking_Z == null)
				cb_enableAutoActivityTracking_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAutoActivityTracking_Z);
			return cb_enableAutoActivityTracking_Z;
		}
#pragma warning restore 0169
		
		static IntPtr id_enableAutoActivityTracking_Z;
		/// <summary>
		/// Resolves the instance the same way and passes enabled straight to
		/// EnableAutoActivityTracking.
		/// </summary>
		static void n_EnableAutoActivityTracking_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAutoActivityTracking (enabled);
		}

		static Delegate cb_enableExceptionReporting_Z;
#pragma warning disable 0169
		static Delegate GetEnableExceptionReporting_ZHandler ()
		{
			if (cb_enableExceptionReporting_Z == null)
				cb_enableExceptionReporting_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableExceptionReporting_Z);
			return cb_enableExceptionReporting_Z;
		}
#pragma warning restore 0169
		
		static IntPtr id_enableExceptionReporting_Z;
		/// <summary>
		/// The parameter here is named enable, not enabled, but it flows the same way: no
		/// conversion, passed straight to EnableExceptionReporting.
		/// </summary>
		static void n_EnableExceptionReporting_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableExceptionReporting (enable);
		}

		/// <summary>
		/// This callback returns a value, so its delegate is built from a Func rather than an
		/// Action.
		/// </summary>
		static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// In Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; the first three types are jnienv, this and
		/// the key handle, and the last is the jstring handle handed back to Java.
		/// </summary>
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_get_Ljava_lang_String_;
		/// <summary>
		/// Converts the key handle with JNIEnv.GetString, calls Get, then uses JNIEnv.NewString to
		/// build a Java string from the managed result; that new handle is the value Java receives.
		/// For example, a Java get(k) becomes Get(key) with key holding the characters of k, and
		/// the answer is turned back into a Java string before returning.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.Get (key));
			return __ret;
		}

		/// <summary>
		/// Holds the delegate for send, whose single argument is a java.util.Map, as the
		/// Ljava_util_Map_ suffix records.
		/// </summary>
		static Delegate cb_send_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_util_Map_ == null)
				cb_send_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Send_Ljava_util_Map_);
			return cb_send_Ljava_util_Map_;
		}
#pragma warning restore 0169
		
		static IntPtr id_send_Ljava_util_Map_;
		/// <summary>
		/// JavaDictionary&lt;string, string&gt;.FromJniHandle presents the Java Map handle as an
		/// IDictionary&lt;string, string&gt;, so Send works with .NET dictionary calls.
		/// DoNotTransfer keeps the Java caller as owner of the map reference.
		/// </summary>
		static void n_Send_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> parameters = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_parameters, JniHandleOwnership.DoNotTransfer);
			__this.Send (parameters);
		}

		/// <summary>
		/// Two string parameters, so the suffix repeats Ljava_lang_String_ and the Action type
		/// carries four IntPtr slots.
		/// </summary>
		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Each handle is converted on its own before the call, so key and value reach Set in the
		/// same order Java passed them.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Set (key, value);
		}

		static Delegate cb_setAnonymizeIp_Z;
#pragma warning disable 0169
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnonymizeIp_Z);
			return cb_setAnonymizeIp_Z;
		}
#pragma warning restore 0169
		
		static IntPtr id_setAnonymizeIp_Z;
		/// <summary>
		/// The boolean is forwarded to SetAnonymizeIp as received.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool anonymize)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnonymizeIp (anonymize);
		}

		static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setAppId_Ljava_lang_String_;
		/// <summary>
		/// Single-string pattern: GetString turns the jstring handle into a .NET string, and the
		/// result goes to SetAppId. The Java string object itself is not changed.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appId)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appId = JNIEnv.GetString (native_appId, JniHandleOwnership.DoNotTransfer);
			__this.SetAppId (appId);
		}

		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInstallerId_Ljava_lang_String_);
			return cb_setAppInstallerId_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setAppInstallerId_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetAppInstallerId.
		/// </summary>
		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appInstallerId)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appInstallerId = JNIEnv.GetString (native_appInstallerId, JniHandleOwnership.DoNotTransfer);
			__this.SetAppInstallerId (appInstallerId);
		}

		static Delegate cb_setAppName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppName_Ljava_lang_String_);
			return cb_setAppName_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setAppName_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetAppName.
		/// </summary>
		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appName)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appName = JNIEnv.GetString (native_appName, JniHandleOwnership.DoNotTransfer);
			__this.SetAppName (appName);
		}

		static Delegate cb_setAppVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setAppVersion_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetAppVersion.
		/// </summary>
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appVersion)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appVersion = JNIEnv.GetString (native_appVersion, JniHandleOwnership.DoNotTransfer);
			__this.SetAppVersion (appVersion);
		}

		static Delegate cb_setCampaignParamsOnNextHit_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetSetCampaignParamsOnNextHit_Landroid_net_Uri_Handler ()
		{
			if (cb_setCampaignParamsOnNextHit_Landroid_net_Uri_ == null)
				cb_setCampaignParamsOnNextHit_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaignParamsOnNextHit_Landroid_net_Uri_);
			return cb_setCampaignParamsOnNextHit_Landroid_net_Uri_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setCampaignParamsOnNextHit_Landroid_net_Uri_;
		/// <summary>
		/// The argument is a Java object, not a string, so it is resolved with
		/// GetObject&lt;Android.Net.Uri&gt;, which yields the managed Uri wrapper for that handle.
		/// This GetObject overload takes no jnienv, unlike the one used for this. Ownership stays
		/// with the Java caller because of DoNotTransfer.
		/// </summary>
		static void n_SetCampaignParamsOnNextHit_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaignParamsOnNextHit (uri);
		}

		static Delegate cb_setClientId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetClientId_Ljava_lang_String_Handler ()
		{
			if (cb_setClientId_Ljava_lang_String_ == null)
				cb_setClientId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClientId_Ljava_lang_String_);
			return cb_setClientId_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setClientId_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetClientId.
		/// </summary>
		static void n_SetClientId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string clientId = JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			__this.SetClientId (clientId);
		}

		static Delegate cb_setEncoding_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetEncoding_Ljava_lang_String_Handler ()
		{
			if (cb_setEncoding_Ljava_lang_String_ == null)
				cb_setEncoding_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEncoding_Ljava_lang_String_);
			return cb_setEncoding_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setEncoding_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetEncoding.
		/// </summary>
		static void n_SetEncoding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encoding)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string encoding = JNIEnv.GetString (native_encoding, JniHandleOwnership.DoNotTransfer);
			__this.SetEncoding (encoding);
		}

		static Delegate cb_setHostname_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHostname_Ljava_lang_String_Handler ()
		{
			if (cb_setHostname_Ljava_lang_String_ == null)
				cb_setHostname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHostname_Ljava_lang_String_);
			return cb_setHostname_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setHostname_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetHostname.
		/// </summary>
		static void n_SetHostname_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hostname)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hostname = JNIEnv.GetString (native_hostname, JniHandleOwnership.DoNotTransfer);
			__this.SetHostname (hostname);
		}

		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setLanguage_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetLanguage.
		/// </summary>
		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_language)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string language = JNIEnv.GetString (native_language, JniHandleOwnership.DoNotTransfer);
			__this.SetLanguage (language);
		}

		static Delegate cb_setLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setLocation_Ljava_lang_String_ == null)
				cb_setLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocation_Ljava_lang_String_);
			return cb_setLocation_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setLocation_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetLocation.
		/// </summary>
		static void n_SetLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string location = JNIEnv.GetString (native_location, JniHandleOwnership.DoNotTransfer);
			__this.SetLocation (location);
		}

		static Delegate cb_setPage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPage_Ljava_lang_String_Handler ()
		{
			if (cb_setPage_Ljava_lang_String_ == null)
				cb_setPage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPage_Ljava_lang_String_);
			return cb_setPage_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setPage_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetPage.
		/// </summary>
		static void n_SetPage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_page)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string page = JNIEnv.GetString (native_page, JniHandleOwnership.DoNotTransfer);
			__this.SetPage (page);
		}

		static Delegate cb_setReferrer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferrer_Ljava_lang_String_);
			return cb_setReferrer_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setReferrer_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetReferrer.
		/// </summary>
		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_referrer)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string referrer = JNIEnv.GetString (native_referrer, JniHandleOwnership.DoNotTransfer);
			__this.SetReferrer (referrer);
		}

		static Delegate cb_setSampleRate_D;
#pragma warning disable 0169
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetSampleRate_D);
			return cb_setSampleRate_D;
		}
#pragma warning restore 0169
		
		static IntPtr id_setSampleRate_D;
		/// <summary>
		/// D is the JNI code for double. A Java double and a C# double are both 64-bit IEEE values,
		/// so sampleRate passes through with no conversion or rounding.
		/// </summary>
		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double sampleRate)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSampleRate (sampleRate);
		}

		static Delegate cb_setScreenColors_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScreenColors_Ljava_lang_String_Handler ()
		{
			if (cb_setScreenColors_Ljava_lang_String_ == null)
				cb_setScreenColors_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScreenColors_Ljava_lang_String_);
			return cb_setScreenColors_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setScreenColors_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetScreenColors.
		/// </summary>
		static void n_SetScreenColors_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenColors)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string screenColors = JNIEnv.GetString (native_screenColors, JniHandleOwnership.DoNotTransfer);
			__this.SetScreenColors (screenColors);
		}

		static Delegate cb_setScreenName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScreenName_Ljava_lang_String_Handler ()
		{
			if (cb_setScreenName_Ljava_lang_String_ == null)
				cb_setScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScreenName_Ljava_lang_String_);
			return cb_setScreenName_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setScreenName_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetScreenName.
		/// </summary>
		static void n_SetScreenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenName)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string screenName = JNIEnv.GetString (native_screenName, JniHandleOwnership.DoNotTransfer);
			__this.SetScreenName (screenName);
		}

		static Delegate cb_setScreenResolution_II;
#pragma warning disable 0169
		static Delegate GetSetScreenResolution_IIHandler ()
		{
			if (cb_setScreenResolution_II == null)
				cb_setScreenResolution_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetScreenResolution_II);
			return cb_setScreenResolution_II;
		}
#pragma warning restore 0169
		
		static IntPtr id_setScreenResolution_II;
		/// <summary>
		/// II records two JNI ints. Both are 32-bit on each side and are passed through in
		/// declaration order, width first and height second. Swapping the parameter order here
		/// would silently swap the two dimensions, because both have the same type.
		/// </summary>
		static void n_SetScreenResolution_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScreenResolution (width, height);
		}

		static Delegate cb_setSessionTimeout_J;
#pragma warning disable 0169
		static Delegate GetSetSessionTimeout_JHandler ()
		{
			if (cb_setSessionTimeout_J == null)
				cb_setSessionTimeout_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSessionTimeout_J);
			return cb_setSessionTimeout_J;
		}
#pragma warning restore 0169
		
		static IntPtr id_setSessionTimeout_J;
		/// <summary>
		/// J is the JNI code for long. Java long and C# long are both 64-bit, so sessionTimeout
		/// reaches SetSessionTimeout with no narrowing.
		/// </summary>
		static void n_SetSessionTimeout_J (IntPtr jnienv, IntPtr native__this, long sessionTimeout)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSessionTimeout (sessionTimeout);
		}

		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setTitle_Ljava_lang_String_;
		/// <summary>
		/// Same single-string conversion, delivered to SetTitle.
		/// </summary>
		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.SetTitle (title);
		}

		static Delegate cb_setUseSecure_Z;
#pragma warning disable 0169
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseSecure_Z);
			return cb_setUseSecure_Z;
		}
#pragma warning restore 0169
		
		static IntPtr id_setUseSecure_Z;
		/// <summary>
		/// The boolean is forwarded to SetUseSecure as received.
		/// </summary>
		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool useSecure)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUseSecure (useSecure);
		}

		static Delegate cb_setViewportSize_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetViewportSize_Ljava_lang_String_Handler ()
		{
			if (cb_setViewportSize_Ljava_lang_String_ == null)
				cb_setViewportSize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetViewportSize_Ljava_lang_String_);
			return cb_setViewportSize_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		static IntPtr id_setViewportSize_Ljava_lang_String_;
		/// <summary>
		/// The last single-string callback: viewportSize is converted with GetString and passed to
		/// SetViewportSize.
		/// </summary>
		static void n_SetViewportSize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_viewportSize)
		{
			global::Android.Gms.Analytics.Tracker __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Analytics.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string viewportSize = JNIEnv.GetString (native_viewportSize, JniHandleOwnership.DoNotTransfer);
			__this.SetViewportSize (viewportSize);
		}

	}
}
