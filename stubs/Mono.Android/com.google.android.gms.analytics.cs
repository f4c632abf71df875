// Stand-in for the Java side of Google Analytics (com.google.android.gms.analytics): a Java Tracker that keeps
// what set and the setters store and records each hit sent, and a Java Logger that keeps its level and writes
// each message to the stand-in log. Each object is created on the Java side; Handle is a reference to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Runtime;
using Android.Util;

namespace com.google.android.gms.analytics {

	public class Tracker {

		readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		object campaign;

		public readonly List<IDictionary<string, string>> Hits = new List<IDictionary<string, string>> ();
		public readonly IntPtr Handle;

		public Tracker ()
		{
			Handle = JNIEnv.NewLocalRef (this);
		}

		public void set (string key, string value) { values [key] = value; }
		public string get (string key) { return values.TryGetValue (key, out var value) ? value : null; }

		// a hit holds the tracker's values, then the parameters given, and the campaign set for the next hit
		public void send (IDictionary<string, string> parameters)
		{
			var hit = new Dictionary<string, string> (values);
			foreach (var parameter in parameters)
				hit [parameter.Key] = parameter.Value;
			if (campaign != null)
				hit ["campaign"] = campaign.ToString ();
			campaign = null;
			Hits.Add (hit);
		}

		void put (string key, object value) { set (key, Convert.ToString (value, CultureInfo.InvariantCulture)); }

		public void enableAdvertisingIdCollection (bool enabled) { put ("advertisingIdCollection", enabled); }
		public void enableAutoActivityTracking (bool enabled) { put ("autoActivityTracking", enabled); }
		public void enableExceptionReporting (bool enable) { put ("exceptionReporting", enable); }
		public void setAnonymizeIp (bool anonymize) { put ("anonymizeIp", anonymize); }
		public void setAppId (string appId) { put ("appId", appId); }
		public void setAppInstallerId (string appInstallerId) { put ("appInstallerId", appInstallerId); }
		public void setAppName (string appName) { put ("appName", appName); }
		public void setAppVersion (string appVersion) { put ("appVersion", appVersion); }
		public void setCampaignParamsOnNextHit (object uri) { campaign = uri; }
		public void setClientId (string clientId) { put ("clientId", clientId); }
		public void setEncoding (string encoding) { put ("encoding", encoding); }
		public void setHostname (string hostname) { put ("hostname", hostname); }
		public void setLanguage (string language) { put ("language", language); }
		public void setLocation (string location) { put ("location", location); }
		public void setPage (string page) { put ("page", page); }
		public void setReferrer (string referrer) { put ("referrer", referrer); }
		public void setSampleRate (double sampleRate) { put ("sampleRate", sampleRate); }
		public void setScreenColors (string screenColors) { put ("screenColors", screenColors); }
		public void setScreenName (string screenName) { put ("screenName", screenName); }
		public void setScreenResolution (int width, int height) { put ("screenResolution", width + "x" + height); }
		public void setSessionTimeout (long sessionTimeout) { put ("sessionTimeout", sessionTimeout); }
		public void setTitle (string title) { put ("title", title); }
		public void setUseSecure (bool useSecure) { put ("useSecure", useSecure); }
		public void setViewportSize (string viewportSize) { put ("viewportSize", viewportSize); }
	}

	public class Logger {

		int logLevel;

		public readonly IntPtr Handle;

		public Logger ()
		{
			Handle = JNIEnv.NewLocalRef (this);
		}

		public int getLogLevel () { return logLevel; }
		public void setLogLevel (int level) { logLevel = level; }
		public void error (object message) { Log.Error ("GAv4", message.ToString ()); }
		public void info (string msg) { Log.Info ("GAv4", msg); }
		public void verbose (string msg) { Log.Verbose ("GAv4", msg); }
		public void warn (string msg) { Log.Warn ("GAv4", msg); }
	}
}
