using System;

namespace Android.Gms.Analytics {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']"
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/Logger", "", "Android.Gms.Analytics.ILoggerInvoker")]
	public interface ILogger : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// "()I" and "(I)V" pass the level as a plain Java int, and nothing here checks its range.
		/// Each handler string reads "Method:Type, Assembly" and must name a static method on
		/// ILoggerInvoker in Xamarin.GooglePlayServices.Analytics. Renaming that method, the
		/// invoker or the assembly breaks calls coming from Java. The two Error overloads are told
		/// apart only by their JNI signatures, Exception versus String, so each Register entry must
		/// keep its own signature.
		/// </summary>
		int LogLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='getLogLevel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLogLevel", "()I", "GetGetLogLevelHandler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setLogLevel", "(I)V", "GetSetLogLevel_IHandler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("error", "(Ljava/lang/Exception;)V", "GetError_Ljava_lang_Exception_Handler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")]
		void Error (global::Java.Lang.Exception exception);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("error", "(Ljava/lang/String;)V", "GetError_Ljava_lang_String_Handler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")]
		void Error (string msg);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='info' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")]
		void Info (string msg);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='verbose' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Handler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")]
		void Verbose (string msg);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics']/interface[@name='Logger']/method[@name='warn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("warn", "(Ljava/lang/String;)V", "GetWarn_Ljava_lang_String_Handler:Android.Gms.Analytics.ILoggerInvoker, Xamarin.GooglePlayServices.Analytics")]
		void Warn (string msg);

	}
}
