/*
 * Forwards the managed Tracker's setters, Get and Send through JNI to the Java tracker object
 * behind Handle. Each method looks up its Java method ID once against class_ref and caches it in a
 * field. It turns string or map arguments into local JNI references, then makes a virtual call
 * when the object is exactly ThresholdType or a nonvirtual call on ThresholdClass when it is a
 * managed subclass, and finally deletes the local references it created. Booleans, numbers and the
 * Uri handle go into JValue directly and need no cleanup.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Analytics {

	public partial class Tracker {

		/// <summary>
		/// Register links this method to Java enableAdvertisingIdCollection with descriptor (Z)V,
		/// one boolean in and nothing back; the third name is the connector the runtime uses if a
		/// managed subclass overrides the method.
		/// </summary>
		[Register ("enableAdvertisingIdCollection", "(Z)V", "GetEnableAdvertisingIdCollection_ZHandler")]
		public virtual void EnableAdvertisingIdCollection (bool enabled)
		{
			// IntPtr.Zero means the ID has not been fetched yet, so the first call pays for
			// GetMethodID and stores the result and later calls skip the lookup; every method
			// below caches its ID the same way.
			if (id_enableAdvertisingIdCollection_Z == IntPtr.Zero)
				id_enableAdvertisingIdCollection_Z = JNIEnv.GetMethodID (class_ref, "enableAdvertisingIdCollection", "(Z)V");

			// A virtual call is right only when the object is exactly the bound type. From a
			// managed subclass, a virtual call could dispatch back into the subclass's Java
			// override and loop, so the Java implementation on ThresholdClass is called
			// nonvirtually instead; that branch looks up its method ID on each call rather than
			// caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableAdvertisingIdCollection_Z, new JValue (enabled));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAdvertisingIdCollection", "(Z)V"), new JValue (enabled));
		}

		/// <summary>
		/// Same shape as EnableAdvertisingIdCollection: the bool becomes a JNI boolean inside
		/// JValue, so nothing needs releasing.
		/// </summary>
		[Register ("enableAutoActivityTracking", "(Z)V", "GetEnableAutoActivityTracking_ZHandler")]
		public virtual void EnableAutoActivityTracking (bool enabled)
		{
			if (id_enableAutoActivityTracking_Z == IntPtr.Zero)
				id_enableAutoActivityTracking_Z = JNIEnv.GetMethodID (class_ref, "enableAutoActivityTracking", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableAutoActivityTracking_Z, new JValue (enabled));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAutoActivityTracking", "(Z)V"), new JValue (enabled));
		}

		/// <summary>
		/// The parameter is called enable here but travels exactly like enabled in the two methods
		/// above.
		/// </summary>
		[Register ("enableExceptionReporting", "(Z)V", "GetEnableExceptionReporting_ZHandler")]
		public virtual void EnableExceptionReporting (bool enable)
		{
			if (id_enableExceptionReporting_Z == IntPtr.Zero)
				id_enableExceptionReporting_Z = JNIEnv.GetMethodID (class_ref, "enableExceptionReporting", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableExceptionReporting_Z, new JValue (enable));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableExceptionReporting", "(Z)V"), new JValue (enable));
		}

		/// <summary>
		/// The one method here that returns a value: descriptor
		/// (Ljava/lang/String;)Ljava/lang/String; takes a Java string key and hands back a Java
		/// string.
		/// </summary>
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
		public virtual string Get (string key)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			// key becomes a new Java string held by a local reference, which must stay alive
			// through the call and is freed only after the result has been read.
			IntPtr native_key = JNIEnv.NewString (key);

			string __ret;
			// GetString with TransferLocalRef turns the returned Java string into a managed string
			// and takes over the returned local reference, so that reference is released there and
			// not here.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			// Placed after both branches so the argument reference is freed whichever call ran;
			// __ret already holds the managed result.
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Send passes all of parameters in one call; descriptor (Ljava/util/Map;)V means one
		/// java.util.Map in and nothing back.
		/// </summary>
		[Register ("send", "(Ljava/util/Map;)V", "GetSend_Ljava_util_Map_Handler")]
		public virtual void Send (global::System.Collections.Generic.IDictionary<string, string> parameters)
		{
			if (id_send_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/util/Map;)V");
			// ToLocalJniHandle yields a local reference to a java.util.Map standing for
			// parameters; it is the only argument of this method that needs freeing.
			IntPtr native_parameters = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (parameters);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_send_Ljava_util_Map_, new JValue (native_parameters));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "send", "(Ljava/util/Map;)V"), new JValue (native_parameters));
			// Released after either branch, mirroring the argument cleanup in Get.
			JNIEnv.DeleteLocalRef (native_parameters);
		}

		/// <summary>
		/// Set takes two strings, so the descriptor lists two java.lang.String parameters before V.
		/// </summary>
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual void Set (string key, string value)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local references are made, one per string, and both are freed after the call.
			// The JValue order, key then value, must follow the descriptor's parameter order or
			// Java receives them swapped.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_key), new JValue (native_value));
			// Both deletes run after the call, one for each NewString above; dropping either would
			// leave a local reference behind.
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// A single boolean flag, passed as (Z)V with no reference to clean up.
		/// </summary>
		[Register ("setAnonymizeIp", "(Z)V", "GetSetAnonymizeIp_ZHandler")]
		public virtual void SetAnonymizeIp (bool anonymize)
		{
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAnonymizeIp_Z, new JValue (anonymize));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnonymizeIp", "(Z)V"), new JValue (anonymize));
		}

		/// <summary>
		/// The single-string setters from here on share one sequence: cache the ID, make a local
		/// Java string from the argument, call, then delete that local reference.
		/// </summary>
		[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
		public virtual void SetAppId (string appId)
		{
			if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
			IntPtr native_appId = JNIEnv.NewString (appId);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_appId));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppId", "(Ljava/lang/String;)V"), new JValue (native_appId));
			// Deleting right after the call keeps repeated setter calls from piling up local
			// references in the current native frame.
			JNIEnv.DeleteLocalRef (native_appId);
		}

		/// <summary>
		/// Same single-string sequence as SetAppId, with appInstallerId sent to Java
		/// setAppInstallerId and freed afterwards.
		/// </summary>
		[Register ("setAppInstallerId", "(Ljava/lang/String;)V", "GetSetAppInstallerId_Ljava_lang_String_Handler")]
		public virtual void SetAppInstallerId (string appInstallerId)
		{
			if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
			IntPtr native_appInstallerId = JNIEnv.NewString (appInstallerId);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_appInstallerId));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppInstallerId", "(Ljava/lang/String;)V"), new JValue (native_appInstallerId));
			JNIEnv.DeleteLocalRef (native_appInstallerId);
		}

		/// <summary>
		/// Same single-string sequence, with appName becoming the one local string that setAppName
		/// receives.
		/// </summary>
		[Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public virtual void SetAppName (string appName)
		{
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			IntPtr native_appName = JNIEnv.NewString (appName);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_appName));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppName", "(Ljava/lang/String;)V"), new JValue (native_appName));
			JNIEnv.DeleteLocalRef (native_appName);
		}

		/// <summary>
		/// Same single-string sequence, forwarding appVersion to Java setAppVersion and then
		/// freeing its local string.
		/// </summary>
		[Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual void SetAppVersion (string appVersion)
		{
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			IntPtr native_appVersion = JNIEnv.NewString (appVersion);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_appVersion));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppVersion", "(Ljava/lang/String;)V"), new JValue (native_appVersion));
			JNIEnv.DeleteLocalRef (native_appVersion);
		}

		/// <summary>
		/// Uri is already a Java object, so JValue wraps its existing handle; no local reference is
		/// created here and none is deleted, unlike the string setters.
		/// </summary>
		[Register ("setCampaignParamsOnNextHit", "(Landroid/net/Uri;)V", "GetSetCampaignParamsOnNextHit_Landroid_net_Uri_Handler")]
		public virtual void SetCampaignParamsOnNextHit (global::Android.Net.Uri uri)
		{
			if (id_setCampaignParamsOnNextHit_Landroid_net_Uri_ == IntPtr.Zero)
				id_setCampaignParamsOnNextHit_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "setCampaignParamsOnNextHit", "(Landroid/net/Uri;)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCampaignParamsOnNextHit_Landroid_net_Uri_, new JValue (uri));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCampaignParamsOnNextHit", "(Landroid/net/Uri;)V"), new JValue (uri));
		}

		/// <summary>
		/// Same single-string sequence, forwarding clientId to Java setClientId and then deleting
		/// its local reference.
		/// </summary>
		[Register ("setClientId", "(Ljava/lang/String;)V", "GetSetClientId_Ljava_lang_String_Handler")]
		public virtual void SetClientId (string clientId)
		{
			if (id_setClientId_Ljava_lang_String_ == IntPtr.Zero)
				id_setClientId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setClientId", "(Ljava/lang/String;)V");
			IntPtr native_clientId = JNIEnv.NewString (clientId);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setClientId_Ljava_lang_String_, new JValue (native_clientId));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClientId", "(Ljava/lang/String;)V"), new JValue (native_clientId));
			JNIEnv.DeleteLocalRef (native_clientId);
		}

		/// <summary>
		/// Same single-string sequence against Java setEncoding; the encoding text is passed
		/// through as given.
		/// </summary>
		[Register ("setEncoding", "(Ljava/lang/String;)V", "GetSetEncoding_Ljava_lang_String_Handler")]
		public virtual void SetEncoding (string encoding)
		{
			if (id_setEncoding_Ljava_lang_String_ == IntPtr.Zero)
				id_setEncoding_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEncoding", "(Ljava/lang/String;)V");
			IntPtr native_encoding = JNIEnv.NewString (encoding);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setEncoding_Ljava_lang_String_, new JValue (native_encoding));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEncoding", "(Ljava/lang/String;)V"), new JValue (native_encoding));
			JNIEnv.DeleteLocalRef (native_encoding);
		}

		/// <summary>
		/// Same single-string sequence, with hostname converted to a local Java string for
		/// setHostname.
		/// </summary>
		[Register ("setHostname", "(Ljava/lang/String;)V", "GetSetHostname_Ljava_lang_String_Handler")]
		public virtual void SetHostname (string hostname)
		{
			if (id_setHostname_Ljava_lang_String_ == IntPtr.Zero)
				id_setHostname_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHostname", "(Ljava/lang/String;)V");
			IntPtr native_hostname = JNIEnv.NewString (hostname);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setHostname_Ljava_lang_String_, new JValue (native_hostname));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHostname", "(Ljava/lang/String;)V"), new JValue (native_hostname));
			JNIEnv.DeleteLocalRef (native_hostname);
		}

		/// <summary>
		/// Same single-string sequence against Java setLanguage, freeing the local string once the
		/// call returns.
		/// </summary>
		[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
		public virtual void SetLanguage (string language)
		{
			if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
				id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)V");
			IntPtr native_language = JNIEnv.NewString (language);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLanguage_Ljava_lang_String_, new JValue (native_language));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)V"), new JValue (native_language));
			JNIEnv.DeleteLocalRef (native_language);
		}

		/// <summary>
		/// Same single-string sequence, forwarding location to Java setLocation as a temporary
		/// local string.
		/// </summary>
		[Register ("setLocation", "(Ljava/lang/String;)V", "GetSetLocation_Ljava_lang_String_Handler")]
		public virtual void SetLocation (string location)
		{
			if (id_setLocation_Ljava_lang_String_ == IntPtr.Zero)
				id_setLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLocation", "(Ljava/lang/String;)V");
			IntPtr native_location = JNIEnv.NewString (location);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLocation_Ljava_lang_String_, new JValue (native_location));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocation", "(Ljava/lang/String;)V"), new JValue (native_location));
			JNIEnv.DeleteLocalRef (native_location);
		}

		/// <summary>
		/// Same single-string sequence against Java setPage, with native_page released after the
		/// call.
		/// </summary>
		[Register ("setPage", "(Ljava/lang/String;)V", "GetSetPage_Ljava_lang_String_Handler")]
		public virtual void SetPage (string page)
		{
			if (id_setPage_Ljava_lang_String_ == IntPtr.Zero)
				id_setPage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPage", "(Ljava/lang/String;)V");
			IntPtr native_page = JNIEnv.NewString (page);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setPage_Ljava_lang_String_, new JValue (native_page));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPage", "(Ljava/lang/String;)V"), new JValue (native_page));
			JNIEnv.DeleteLocalRef (native_page);
		}

		/// <summary>
		/// Same single-string sequence, forwarding referrer to Java setReferrer and then deleting
		/// its reference.
		/// </summary>
		[Register ("setReferrer", "(Ljava/lang/String;)V", "GetSetReferrer_Ljava_lang_String_Handler")]
		public virtual void SetReferrer (string referrer)
		{
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			IntPtr native_referrer = JNIEnv.NewString (referrer);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_referrer));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferrer", "(Ljava/lang/String;)V"), new JValue (native_referrer));
			JNIEnv.DeleteLocalRef (native_referrer);
		}

		/// <summary>
		/// (D)V takes a Java double, the same 64-bit type as C# double, so SetSampleRate(50.0)
		/// reaches Java as 50.0 with no conversion.
		/// </summary>
		[Register ("setSampleRate", "(D)V", "GetSetSampleRate_DHandler")]
		public virtual void SetSampleRate (double sampleRate)
		{
			if (id_setSampleRate_D == IntPtr.Zero)
				id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSampleRate_D, new JValue (sampleRate));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleRate", "(D)V"), new JValue (sampleRate));
		}

		/// <summary>
		/// Same single-string sequence, forwarding screenColors to Java setScreenColors and freeing
		/// it afterwards.
		/// </summary>
		[Register ("setScreenColors", "(Ljava/lang/String;)V", "GetSetScreenColors_Ljava_lang_String_Handler")]
		public virtual void SetScreenColors (string screenColors)
		{
			if (id_setScreenColors_Ljava_lang_String_ == IntPtr.Zero)
				id_setScreenColors_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setScreenColors", "(Ljava/lang/String;)V");
			IntPtr native_screenColors = JNIEnv.NewString (screenColors);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScreenColors_Ljava_lang_String_, new JValue (native_screenColors));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenColors", "(Ljava/lang/String;)V"), new JValue (native_screenColors));
			JNIEnv.DeleteLocalRef (native_screenColors);
		}

		/// <summary>
		/// Same single-string sequence against Java setScreenName, with native_screenName released
		/// after the call.
		/// </summary>
		[Register ("setScreenName", "(Ljava/lang/String;)V", "GetSetScreenName_Ljava_lang_String_Handler")]
		public virtual void SetScreenName (string screenName)
		{
			if (id_setScreenName_Ljava_lang_String_ == IntPtr.Zero)
				id_setScreenName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setScreenName", "(Ljava/lang/String;)V");
			IntPtr native_screenName = JNIEnv.NewString (screenName);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScreenName_Ljava_lang_String_, new JValue (native_screenName));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenName", "(Ljava/lang/String;)V"), new JValue (native_screenName));
			JNIEnv.DeleteLocalRef (native_screenName);
		}

		/// <summary>
		/// (II)V takes two Java ints matched by position to the JValue arguments:
		/// SetScreenResolution(1080, 1920) sends 1080 as the first int and 1920 as the second, so
		/// swapping the JValues would swap width and height.
		/// </summary>
		[Register ("setScreenResolution", "(II)V", "GetSetScreenResolution_IIHandler")]
		public virtual void SetScreenResolution (int width, int height)
		{
			if (id_setScreenResolution_II == IntPtr.Zero)
				id_setScreenResolution_II = JNIEnv.GetMethodID (class_ref, "setScreenResolution", "(II)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScreenResolution_II, new JValue (width), new JValue (height));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenResolution", "(II)V"), new JValue (width), new JValue (height));
		}

		/// <summary>
		/// J in (J)V is a 64-bit Java long, the same size as C# long, so the timeout passes through
		/// without narrowing.
		/// </summary>
		[Register ("setSessionTimeout", "(J)V", "GetSetSessionTimeout_JHandler")]
		public virtual void SetSessionTimeout (long sessionTimeout)
		{
			if (id_setSessionTimeout_J == IntPtr.Zero)
				id_setSessionTimeout_J = JNIEnv.GetMethodID (class_ref, "setSessionTimeout", "(J)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSessionTimeout_J, new JValue (sessionTimeout));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSessionTimeout", "(J)V"), new JValue (sessionTimeout));
		}

		/// <summary>
		/// Same single-string sequence, forwarding title to Java setTitle and deleting its local
		/// string afterwards.
		/// </summary>
		[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
		public virtual void SetTitle (string title)
		{
			if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
				id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
			IntPtr native_title = JNIEnv.NewString (title);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setTitle_Ljava_lang_String_, new JValue (native_title));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTitle", "(Ljava/lang/String;)V"), new JValue (native_title));
			JNIEnv.DeleteLocalRef (native_title);
		}

		/// <summary>
		/// Boolean setter like SetAnonymizeIp: (Z)V, nothing to release.
		/// </summary>
		[Register ("setUseSecure", "(Z)V", "GetSetUseSecure_ZHandler")]
		public virtual void SetUseSecure (bool useSecure)
		{
			if (id_setUseSecure_Z == IntPtr.Zero)
				id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setUseSecure_Z, new JValue (useSecure));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUseSecure", "(Z)V"), new JValue (useSecure));
		}

		/// <summary>
		/// Same single-string sequence against Java setViewportSize, the last setter of this kind
		/// here.
		/// </summary>
		[Register ("setViewportSize", "(Ljava/lang/String;)V", "GetSetViewportSize_Ljava_lang_String_Handler")]
		public virtual void SetViewportSize (string viewportSize)
		{
			if (id_setViewportSize_Ljava_lang_String_ == IntPtr.Zero)
				id_setViewportSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setViewportSize", "(Ljava/lang/String;)V");
			IntPtr native_viewportSize = JNIEnv.NewString (viewportSize);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setViewportSize_Ljava_lang_String_, new JValue (native_viewportSize));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setViewportSize", "(Ljava/lang/String;)V"), new JValue (native_viewportSize));
			JNIEnv.DeleteLocalRef (native_viewportSize);
		}
	}
}
