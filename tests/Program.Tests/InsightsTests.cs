/*
 * Drives Insights end to end on the Android stubs and checks what reaches the server. Each test
 * sets up the app, network or crash, then waits for the record lines the server keeps.
 * INSIGHTS_API_URL carries the server's base URL to Insights. CrashIsSavedAndSentOnTheNextRun
 * repeats the reset and server start inside the test to act as the app's next launch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Net;
using InsightsServer;
using Xamarin;
using Xamarin.InsightsCore;
using Xunit;

namespace Program.Tests
{
	// Each test starts from a clean Insights state and clean isolated storage, with a stand-in server of its own.
	public class InsightsTests : IDisposable
	{
		const string ApiKey = "test-api-key";
		const BindingFlags Private = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;

		Server server;
		readonly Application application = new Application ("Program.Tests");

		/// <summary>
		/// xUnit makes a new instance for each test, so this runs before every one. Without it,
		/// journals and crash notes left by an earlier test would be sent or found again.
		/// </summary>
		public InsightsTests ()
		{
			ResetInsights ();
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication ())
				foreach (var file in storage.GetFileNames ())
					storage.DeleteFile (file);
			Connectivity.ActiveNetworkInfo = new NetworkInfo (ConnectivityType.Wifi, "", false);
			StartServer ();
		}

		public void Dispose ()
		{
			server.Dispose ();
		}

		static void ResetInsights ()
		{
			// Clears the cached platform services, the core and every HasPendingCrashReport
			// handler, so the next Initialize builds everything afresh, as on a new launch.
			Device.platformServices = null;
			typeof (Device).GetField ("core", Private).SetValue (null, null);
			typeof (Insights).GetField ("HasPendingCrashReport", Private).SetValue (null, null);
		}

		void StartServer ()
		{
			server?.Dispose ();
			// Binding to port 0 lets the system pick a free port, which is read and released at
			// once for the HttpListener.
			var port = new TcpListener (IPAddress.Loopback, 0);
			port.Start ();
			var url = "http://localhost:" + ((IPEndPoint) port.LocalEndpoint).Port + "/";
			port.Stop ();
			Environment.SetEnvironmentVariable ("INSIGHTS_API_URL", url);
			server = new Server (url);
		}

		string WaitFor (string record)
		{
			// Polls every 200 ms for up to 25 s for a record starting with the prefix. It returns
			// the whole line so callers can check the rest, and on timeout it fails, listing every
			// record.
			for (var end = DateTime.Now.AddSeconds (25); DateTime.Now < end; Thread.Sleep (200)) {
				var found = server.Records.FirstOrDefault (line => line.StartsWith (record));
				if (found != null)
					return found;
			}
			throw new Xunit.Sdk.XunitException ("No record " + record + " in:\n" + string.Join ("\n", server.Records));
		}

		ConnectivityManager Connectivity {
			get { return (ConnectivityManager) application.GetSystemService (Context.ConnectivityService); }
		}

		void SetNetwork (NetworkInfo network)
		{
			Connectivity.ActiveNetworkInfo = network;
			// The broadcast makes listeners read the network again; null means the device has no
			// network.
			application.SendBroadcast (new Intent (ConnectivityManager.ConnectivityAction));
		}

		static string[] StoredFiles ()
		{
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication ())
				return storage.GetFileNames ();
		}

		class UnhandledExceptionEmitter : IMockUnhandledExceptionEventEmitter
		{
			public event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;

			/// <summary>
			/// Invokes the event directly, so it must be called only after Insights has subscribed
			/// through the PlatformServices it was given.
			/// </summary>
			public void Raise (Exception exception)
			{
				UnhandledException (this, new PortableUnhandledExceptionEventArgs (exception));
			}
		}

		[Fact]
		public void InitializeSendsStartupRecordsThenDeviceInfo ()
		{
			Assert.Throws<InvalidInitialization> (() => Insights.Initialize ("", application));

			Insights.Initialize (ApiKey, application);

			WaitFor ("track X-App-State status=Started");
			WaitFor ("track X-Startup-Timing X-Xamarin-Duration=");
			WaitFor ("track X-Network-Change genericStatus=wifi detailedStatus=WIFI");
			// The server asks for device info in its ping answers until one arrives; 5.0 is the
			// stub's Android release.
			Assert.Contains ("Android 5.0", WaitFor ("deviceinfo"));
		}

		[Fact]
		public void HostStartOfMainActivitySendsStarted ()
		{
			AndroidHost.Program.Start ();

			WaitFor ("track X-App-State status=Started");
		}

		[Fact]
		public void DebugKeySendsNothing ()
		{
			// After a fixed 6 s wait the server must hold no record at all, startup ones included.
			Insights.Initialize (Insights.DebugModeKey, application);
			Insights.Identify ("user-1", "email", "user@example.com");
			Insights.Report (new InvalidOperationException (), null);

			Thread.Sleep (6000);
			Assert.Empty (server.Records);
		}

		[Fact]
		public void IdentifySendsTheIdentityWithItsTraits ()
		{
			Insights.Initialize (ApiKey, application);

			// An empty identifier is only logged to standard error, so exactly one identify record
			// reaches the server: the second call's.
			var log = AnalyticsBindingTests.CaptureLog (() => Insights.Identify ("", "email", "nobody@example.com"));
			Insights.Identify ("user-1", "email", "user@example.com");

			Assert.Contains ("Identify cannot be called with empty identifier", log);
			WaitFor ("identify user-1 email=user@example.com");
			Assert.Single (server.Records, line => line.StartsWith ("identify"));
		}

		[Fact]
		public void ReportSendsTheExceptionWithItsDataAndSeverity ()
		{
			Insights.Initialize (ApiKey, application);

			// A null exception sends nothing, so the only crash record is the second report's,
			// with its severity and data.
			Insights.Report (null, new Dictionary<string, string> { { "screen", "none" } });
			Insights.Report (new InvalidOperationException ("disk full"), new Dictionary<string, string> { { "screen", "home" } }, Insights.Severity.Error);

			WaitFor ("crash System.InvalidOperationException: disk full severity=Error screen=home");
			Assert.Single (server.Records, line => line.StartsWith ("crash"));
		}

		[Fact]
		public void CrashIsSavedAndSentOnTheNextRun ()
		{
			var emitter = new UnhandledExceptionEmitter ();
			// Set before Initialize so that Insights uses these services, whose unhandled
			// exception source is the emitter.
			Device.PlatformServices = new PlatformServices (application, emitter);
			Insights.Initialize (ApiKey, application);

			// a file written from several threads at once, its name built anew each time
			var log = AnalyticsBindingTests.CaptureLog (() => System.Threading.Tasks.Parallel.For (0, 100, n => IOWriter.WriteDiskImage (new string ('j', 8), "{}")));
			Assert.DoesNotContain ("Could not write journal", log);
			// a stored file written again with shorter content
			foreach (var content in new[] { "longer", "short" })
				using (var stream = Device.PlatformServices.GetFileWriteStreamBlocking ("stored"))
					stream.Write (System.Text.Encoding.UTF8.GetBytes (content));
			// Writing "short" over "longer" must leave only "short"; a stream that kept the old
			// length would read back "shortr".
			Assert.Equal ("short", System.Text.Encoding.UTF8.GetString (IOWriter.ReadRawDiskImage ("stored")));

			emitter.Raise (new NullReferenceException ("crashed"));

			// The crash leaves a note named with the API key and exactly one gzip journal holding
			// the Crashed state and the exception type.
			Assert.Contains ("xamPendingStartupCrashReport-" + ApiKey + ".note", StoredFiles ());
			var journal = StoredFiles ().Single (file => file.StartsWith ("XamarinInsightsJournalv2-") && file.EndsWith (".json.gz"));
			string saved;
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication ())
			using (var reader = new StreamReader (new GZipStream (storage.OpenFile (journal, FileMode.Open), CompressionMode.Decompress)))
				saved = reader.ReadToEnd ();
			Assert.Contains ("\"Crashed\"", saved);
			Assert.Contains ("System.NullReferenceException", saved);

			// the next run
			ResetInsights ();
			StartServer ();
			bool? startupCrash = null;
			Insights.HasPendingCrashReport += (sender, isStartupCrash) => {
				startupCrash = isStartupCrash;
				// Runs during Initialize, with true for a crash at startup, and the purge it makes
				// sends the saved reports. Afterwards the journal and notes are gone.
				Insights.PurgePendingCrashReports ().Wait ();
			};
			Insights.Initialize (ApiKey, application);

			Assert.True (startupCrash);
			WaitFor ("track X-App-State status=Crashed");
			WaitFor ("crash System.NullReferenceException: crashed severity=Error");
			Assert.DoesNotContain (journal, StoredFiles ());
			Assert.DoesNotContain (StoredFiles (), file => file.EndsWith (".note"));
		}

		[Fact]
		public void AppStateChangesAreSent ()
		{
			Insights.Initialize (ApiKey, application);
			var instrumentation = new Instrumentation ();
			var activity = instrumentation.NewActivity (typeof (Activity), application);
			var backgroundManager = (BackgroundManager) typeof (PlatformServices).GetField ("backgroundManager", Private).GetValue (Device.PlatformServices);

			// the background manager listens from 10 s on
			for (var end = DateTime.Now.AddSeconds (20); !backgroundManager.IsBackgrounded && DateTime.Now < end; Thread.Sleep (250))
				application.OnTrimMemory (TrimMemory.UiHidden);
			// The loop resends UiHidden every 250 ms until the manager reports backgrounded or 20
			// s pass; only then is the Background record awaited.
			WaitFor ("track X-App-State status=Background");
			instrumentation.CallActivityOnStart (activity);
			WaitFor ("track X-App-State status=Resumed");

			// the process exits
			var processExit = (EventHandler) typeof (AppDomain).GetField ("ProcessExit", Private).GetValue (AppDomain.CurrentDomain);
			// Calls only the background manager's ProcessExit handler, taken from the event's
			// delegate field, so Terminated is sent while the test process keeps running.
			processExit.GetInvocationList ().Single (handler => handler.Target == backgroundManager).DynamicInvoke (null, EventArgs.Empty);
			WaitFor ("track X-App-State status=Terminated");
		}

		[Fact]
		public void NetworkChangesAreSentAndOfflineRecordsWait ()
		{
			Insights.Initialize (ApiKey, application);
			WaitFor ("track X-App-State status=Started");

			SetNetwork (null);
			Insights.Identify ("user-2", "plan", "offline");
			// With no network the identify is held back: after 7 s it must not have reached the
			// server.
			Thread.Sleep (7000);
			Assert.DoesNotContain (server.Records, line => line.StartsWith ("identify"));

			SetNetwork (new NetworkInfo (ConnectivityType.Mobile, "LTE", true));
			WaitFor ("track X-Network-Change genericStatus=unavailable detailedStatus=none");
			WaitFor ("identify user-2 plan=offline");
			// Back on a roaming mobile network, the held identify arrives along with both network
			// changes. detailedStatus joins the type name and subtype as MOBILE/LTE, and WaitFor
			// does not check their order.
			WaitFor ("track X-Network-Change genericStatus=roaming detailedStatus=MOBILE/LTE");
		}
	}
}
