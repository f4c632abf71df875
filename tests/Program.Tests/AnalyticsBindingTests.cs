/*
 * Checks the Google Analytics bindings in both directions against the Java-side objects. Managed
 * Tracker and ILogger wrappers must pass calls and values to the Java object, and calls arriving
 * through the [Register] connectors must reach managed overrides. CaptureLog swaps the
 * process-wide Console.Error, so two tests capturing at once would mix their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Gms.Analytics;
using Android.Runtime;
using Xunit;
using JavaLogger = com.google.android.gms.analytics.Logger;
using JavaTracker = com.google.android.gms.analytics.Tracker;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Program.Tests
{
	public class AnalyticsBindingTests
	{
		// Calls a bound method from Java as the VM does: through the delegate that its [Register] connector gives.
		static object CallFromJava (Type type, string javaName, string signature, IntPtr handle, params object[] args)
		{
			// Takes the first public method whose Register attribute has this Java name and
			// signature; First throws when none matches, so the test fails here.
			var register = type.GetMethods ().Select (m => m.GetCustomAttribute<RegisterAttribute> ()).First (r => r != null && r.Name == javaName && r.Signature == signature);
			// A connector names a static handler getter, optionally followed by ':' and the
			// assembly-qualified type that declares it. Without a colon, the getter is looked up
			// on the given type.
			var connector = register.Connector.Split (new[] { ':' }, 2);
			var declaring = connector.Length > 1 ? Type.GetType (connector [1], true) : type;
			var handler = (Delegate) declaring.GetMethod (connector [0], BindingFlags.Static | BindingFlags.NonPublic).Invoke (null, null);
			// The handler takes the JNI environment pointer, passed as zero, then the handle of
			// the object called, then the Java arguments.
			return handler.DynamicInvoke (new object[] { IntPtr.Zero, handle }.Concat (args).ToArray ());
		}

		internal static string CaptureLog (Action action)
		{
			var log = new StringWriter ();
			var error = Console.Error;
			Console.SetError (log);
			try {
				action ();
			} finally {
				// Restored in finally, so a throwing action still leaves standard error as it was,
				// though its captured text is then not returned.
				Console.SetError (error);
			}
			return log.ToString ();
		}

		class RecordingTracker : Tracker
		{
			public readonly List<object> Calls = new List<object> ();

			/// <summary>
			/// DoNotTransfer leaves the reference owned by the JavaTracker that made it.
			/// </summary>
			public RecordingTracker (IntPtr handle) : base (handle, JniHandleOwnership.DoNotTransfer)
			{
			}

			/// <summary>
			/// Each override records its argument, so Calls keeps them in the order Java called
			/// them.
			/// </summary>
			public override void SetSessionTimeout (long sessionTimeout) { Calls.Add (sessionTimeout); }
			public override void Send (IDictionary<string, string> parameters) { Calls.Add (parameters); }
		}

		/// <summary>
		/// Being a Java.Lang.Object gives it a Handle that CallFromJava passes as the object Java
		/// calls.
		/// </summary>
		class RecordingLogger : Java.Lang.Object, ILogger
		{
			public readonly List<string> Messages = new List<string> ();

			public int LogLevel { get; set; }
			public void Error (Java.Lang.Exception exception) { Messages.Add ("error " + exception.Message); }
			public void Error (string msg) { Messages.Add ("error " + msg); }
			public void Info (string msg) { Messages.Add ("info " + msg); }
			public void Verbose (string msg) { Messages.Add ("verbose " + msg); }
			public void Warn (string msg) { Messages.Add ("warn " + msg); }
		}

		[Fact]
		public void TrackerCallsReachTheJavaTracker ()
		{
			var java = new JavaTracker ();
			var tracker = Java.Lang.Object.GetObject<Tracker> (java.Handle, JniHandleOwnership.TransferLocalRef);

			tracker.SetScreenName ("Home");
			tracker.Set ("&cd1", "beta");
			tracker.SetScreenResolution (1080, 1920);
			tracker.Send (new Dictionary<string, string> { { "&t", "screenview" } });

			Assert.Equal ("beta", tracker.Get ("&cd1"));
			var hit = Assert.Single (java.Hits);
			Assert.Equal ("screenview", hit ["&t"]);
			Assert.Equal ("beta", hit ["&cd1"]);
			// Screen name and resolution are checked among the values only, so the keys the Java
			// side stores them under do not matter.
			Assert.Contains ("Home", hit.Values);
			Assert.Contains ("1080x1920", hit.Values);
		}

		[Fact]
		public void JavaCallsReachTheManagedOverride ()
		{
			var tracker = new RecordingTracker (new JavaTracker ().Handle);
			var parameters = new Dictionary<string, string> { { "&t", "event" } };

			CallFromJava (typeof (Tracker), "setSessionTimeout", "(J)V", tracker.Handle, 300L);
			CallFromJava (typeof (Tracker), "send", "(Ljava/util/Map;)V", tracker.Handle, JNIEnv.NewLocalRef (parameters));

			Assert.Equal (300L, tracker.Calls [0]);
			Assert.Equal ("event", ((IDictionary<string, string>) tracker.Calls [1]) ["&t"]);
		}

		[Fact]
		public void LoggerBridgesBothWays ()
		{
			var java = new JavaLogger ();
			var logger = Java.Lang.Object.GetObject<ILogger> (java.Handle, JniHandleOwnership.TransferLocalRef);
			logger.LogLevel = 2;
			var log = CaptureLog (() => {
				logger.Warn ("low disk");
				logger.Error (new Java.Lang.Exception ("no network"));
			});
			Assert.Equal (2, logger.LogLevel);
			Assert.Equal (2, java.getLogLevel ());
			Assert.Contains ("W/GAv4: low disk", log);
			Assert.Contains ("no network", log);

			var managed = new RecordingLogger ();
			// The string signature selects Error(string) rather than the Java.Lang.Exception
			// overload.
			foreach (var level in new[] { "error", "info", "verbose", "warn" })
				CallFromJava (typeof (ILogger), level, "(Ljava/lang/String;)V", managed.Handle, JNIEnv.NewString ("from java"));
			CallFromJava (typeof (ILogger), "setLogLevel", "(I)V", managed.Handle, 3);
			Assert.Equal (new[] { "error from java", "info from java", "verbose from java", "warn from java" }, managed.Messages);
			Assert.Equal (3, CallFromJava (typeof (ILogger), "getLogLevel", "()I", managed.Handle));
		}
	}
}
