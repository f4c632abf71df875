/*
 * Core records analytics events, identities and exceptions into a WebApi journal and schedules
 * their delivery through a CommunicationWorker. Initialize must run first. The recording methods
 * call DoChecks, which throws while WebApi is unset and returns true to skip the work when
 * collection is disabled. After initialization, Core subscribes to platform and task scheduler
 * events, records app state changes, sends device info after a delay, and scans for crash marker
 * files left by an earlier run. Each recording call ends with
 * GetLatestJournalAndQueueCommunication, which batches uploads behind a delay and a lock.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.InsightsCore
{
	/*
	 *  Any thrown exceptions raised here will be raised 
	 * AFTER the sender has completed their task. This means it 
	 * never will be seen because we can't return an error to the 
	 * client 
	 */
	  
	[SuppressMessage ("ReSharper", "RedundantStringFormatCall")]
	// we use a bunch of these esp. for logging information
	internal class Core
	{
		/// <summary>
		/// Milliseconds since the epoch, taken at construction. OnUnhandledException compares the
		/// current time against it and classifies a crash within 5000 ms of this as a startup
		/// crash.
		/// </summary>
		private readonly long startupTime;
		
		internal WebApi WebApi;

		/// <summary>
		/// These fields are volatile because they are read from event handlers and task
		/// continuations, not only from the initializing caller.
		/// </summary>
		private volatile string apiKey;
		private volatile bool disableCollection;
		private volatile bool disableDataCommunication;
		private volatile bool silentDisable;
		
		private volatile bool clientDebugMode;
		/// <summary>
		/// Turning debug mode on also sets the silent-disable, collection, communication and
		/// exception-catching switches, so DoChecks short-circuits every recording call. Turning it
		/// off clears none of them.
		/// </summary>
		private bool ClientDebugMode
		{
			get
			{
				return clientDebugMode;
			}
			set
			{
				if (value)
				{
					silentDisable = true;
					disableCollection = true;
					disableDataCommunication = true;
					DisableExceptionCatching = true;
				}
				clientDebugMode = value;
			}
		}

		private volatile INetworkAvailability networkAvailability;
		private volatile CommunicationWorker communicationWorker;
		
		private volatile string userIdentity = "";
		public string UserIdentity
		{
			get { return userIdentity; }
			// Setting the identity also writes WebApi.LinkedIdentity, so WebApi must already
			// exist; before Initialize this throws a NullReferenceException.
			set
			{
				userIdentity = value;
				WebApi.LinkedIdentity = userIdentity;
			}
		}
				
		public Core()
		{
			startupTime = Utilities.GetMillisecondsSinceEpoch();
			DisableExceptionCatching = false;
			disableDataCommunication = false;
			silentDisable = false;
			disableCollection = false;
		}
		
		/// <summary>
		/// Ignored in debug mode. Otherwise networkAvailability must already be assigned, which
		/// happens only in Initialize.
		/// </summary>
		public bool ForceDataCommunication
		{
			set
			{
				if (ClientDebugMode) return;
				networkAvailability.ForceCommunication = value;
			}
		}

		public bool DisableCollection
		{
			get { return disableCollection; }
			set { disableCollection = value; }
		}

		public bool DisableDataCommunication
		{
			// The flag is stored even in debug mode, but only outside debug mode is
			// networkAvailability toggled. Re-enabling communication also starts an upload of
			// whatever is cached.
			set
			{
				disableDataCommunication = value;
				if (ClientDebugMode) return;
				networkAvailability.IsActive = !value;
				if (!value)
				{
					GetLatestJournalAndQueueCommunication();
				}
			}
		}

		public bool DisableExceptionCatching { get; set; }
	
		
		// returns true when insights should quit
		private bool DoChecks()
		{
			// WebApi is assigned only by Initialize, so any recording call made earlier throws
			// InsightsIsNotInitialized instead of returning.
			if (WebApi == null)
			{
				throw new InsightsIsNotInitialized();
			}
			return silentDisable || DisableCollection;
		}

		private void HandleInternalException(object source, PortableUnhandledExceptionEventArgs arguments)
		{
			var exception = arguments.Exception;
			if (DoChecks())
			{
				return;
			}

			// When the event asks for it, silentDisable is set and every later DoChecks returns
			// true. The current exception is still submitted, and the Wait below saves it
			// synchronously.
			if (arguments.DisableInsights)
			{
				silentDisable = arguments.DisableInsights;
				Device.PlatformServices.LogWarning("Internal Exception Detected - Insights is now disabling itself: " + exception);
			}
			else
			{
				Device.PlatformServices.LogDebug("Internal Exception Detected: " + exception);
			}
			
			WebApi.SubmitExceptionAndSave(exception, Insights.Severity.Error, "X-Unhandled-Exception").Wait();
		}

		/// <summary>
		/// Picks the debug stubs when the key equals Insights.DebugModeKey. Otherwise it uses the
		/// platform poster wrapped in NetworkAvailability. Either way it then delegates to the full
		/// overload.
		/// </summary>
		public void Initialize(string clientApiKey)
		{
			if(string.IsNullOrWhiteSpace(clientApiKey))
			{
				throw new InvalidInitialization("ApiKey is empty");
			}
			IWebPoster webPoster;
			INetworkAvailability givenNetworkAvailability;
			if (clientApiKey == Insights.DebugModeKey) {
				webPoster = new DebugModeWebPoster ();
				givenNetworkAvailability = new DebugNetworkAvailability ();
			} else
			{
				webPoster = Device.PlatformServices.CreateWebPoster ();
				givenNetworkAvailability = new NetworkAvailability (webPoster);
			}

			Initialize(clientApiKey, new WebApi(clientApiKey),
				givenNetworkAvailability, webPoster);
		}

		/// <summary>
		/// For example, baseId "xamPendingCrashReport", key "abc" and suffix ".note" give
		/// "xamPendingCrashReport-abc.note".
		/// </summary>
		internal static string GetResourceId(string baseId, string apiKey, string suffix = ".hash")
		{
			return string.Format("{0}-{1}{2}", baseId, apiKey, suffix);
		}

		public void Initialize(string apikey, WebApi webApi, INetworkAvailability givenNetworkAvailability, IWebPoster webPoster, bool blockOnStartupCrashes = false)
		{
			if (WebApi != null)
			{
				return; // initialized a second time, don't do anything
			}

			apiKey = apikey;
			
			WebApi = webApi;			
			networkAvailability = givenNetworkAvailability;

			// The worker is built before the debug-mode check, so debug mode still gets a worker,
			// backed by whatever poster and availability were passed in.
			communicationWorker = new CommunicationWorker(apiKey, networkAvailability, webPoster);

			ClientDebugMode = apiKey == Insights.DebugModeKey;
			// Debug mode stops here: no exception handlers, no platform wiring, no startup event
			// and no pending-crash scan.
			if (ClientDebugMode)
				return;

			SetupUnhandledExceptionHandlers();
			// platform services should be set up, so initialize them now.
			SetupPlatformServices();

			// DoChecks lets this startup event through only if collection was not disabled before
			// Initialize.
			Track("X-App-State", "status", "Started");

			MessageBus.AddListener(MessageBusEvent.SendDeviceInfo, (name, data) => {
				DeviceInfoCheck();
			});

			Device.PlatformServices.LogDebug("pre-dic: " + Utilities.GetMillisecondsSinceEpoch());
			// Device info is first gathered 5000 ms after start on a continuation, and again
			// whenever the message bus raises SendDeviceInfo.
			Utilities.Delay(5000).ContinueWith(_ =>
			{
				DeviceInfoCheck();
			});

			
			// This handler is attached before the scan below. A startup crash marker found by that
			// scan therefore makes Initialize wait until the old journals have been purged.
			if(blockOnStartupCrashes)
			{

				Insights.HasPendingCrashReport += ((sender, isStartupCrash) => {
					if (isStartupCrash) {
						Insights.PurgePendingCrashReports().Wait();
					}
				});
			}

			CheckForPendingCrashReports();
		}

		/// <summary>
		/// Scans the file listing for the two marker names that OnUnhandledException writes for
		/// this key. It raises HasPendingCrashReport once, passing whether a startup marker was
		/// found, then deletes each marker that exists so the next launch does not report it again.
		/// </summary>
		private void CheckForPendingCrashReports()
		{
			var allFiles = Device.platformServices.GetDirectoryListing();
			bool found = false, foundStartup = false;
			var fileId = GetResourceId("xamPendingCrashReport", apiKey, ".note");
			var startupId = GetResourceId("xamPendingStartupCrashReport", apiKey, ".note");
			foreach (var file in allFiles)
			{
				if (file.EndsWith(fileId))
				{
					found = true;
				}
				if(file.EndsWith(startupId)) {
					foundStartup = true;
				}
			}

			// If both markers exist, the event fires once with true.
			if (found | foundStartup) {
				Insights.InvokeHasPendingCrashReport(foundStartup);
			}
		
			

			if(found) {
				Device.platformServices.DeleteFile (fileId);
			}

			if(foundStartup) {
				Device.PlatformServices.DeleteFile(startupId);
			}
		}

		private void SetupUnhandledExceptionHandlers()
		{
			// The two unhandled-exception handlers detach themselves on first use; the
			// internal-exception handler stays attached.
			Device.PlatformServices.InternalException += HandleInternalException;
			Device.PlatformServices.UnhandledException += PlatformServicesOnUnhandledException;
			TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
		}

		private void SetupPlatformServices()
		{
			Device.PlatformServices.BackgroundStateChange += (sender, change) => OnBackgroundStateChange(change.IsBackgrounded);
			Device.PlatformServices.Terminating += (source, args) => OnTerminating();
			Device.PlatformServices.NewCrashBlob += OnNewCrashBlob;
			Device.PlatformServices.NetworkChanged += OnNetworkChanged;
			Device.PlatformServices.TrackEvent += PlatformServicesOnTrackEvent;
			// Ready is called last, after every handler has been attached.
			Device.PlatformServices.Ready();
		}


		void PlatformServicesOnTrackEvent(object sender, PortableTrackEventArgs portableTrackEventArgs)
		{
			Track(portableTrackEventArgs.ID, portableTrackEventArgs.Data);
		}
		
		
		private void OnNetworkChanged(object sender, FuzzyNetworkChangeEventArgs fuzzyNetworkChangeEventArgs)
		{
			var state = fuzzyNetworkChangeEventArgs.State;
			// The availability object receives the new state before the change is recorded and an
			// upload is attempted.
			networkAvailability.NetworkState = state;

			string mapNetworkState;
			// For example, Limited is recorded as "cellular", and any state outside the three
			// named cases becomes "unavailable".
			switch (state)
			{
					case FuzzyNetworkState.Unlimited:
					{
						mapNetworkState = "wifi";
						break;
					}
					case FuzzyNetworkState.Limited:
					{
						mapNetworkState = "cellular";
						break;
					}
					case FuzzyNetworkState.Expensive:
					{
						mapNetworkState = "roaming";
						break;
					}
					default:
					{
						mapNetworkState = "unavailable";
						break;
					}
			}

			var table = new Dictionary<string, string>
			{
				{"genericStatus", mapNetworkState},
				{"detailedStatus", fuzzyNetworkChangeEventArgs.DetailedNetworkType},
			};
			Track("X-Network-Change", table);
			GetLatestJournalAndQueueCommunication();
		}

		private void OnNewCrashBlob(object source, PortableCrashBlobEventArgs args)
		{
			if (DoChecks()) return;
			var blob = args.Blob;
			var blobType = args.BlobType;
			// Failures are passed to EmitInternalException with its default disableInsights
			// instead of propagating into the platform event.
			try
			{
				WebApi.SubmitCrashBlob(blob, blobType);
			}
			catch (Exception exception)
			{
				Device.PlatformServices.EmitInternalException(exception);
			}
		}

		/// <summary>
		/// True from the moment an upload is scheduled until its continuation finishes. It is
		/// guarded by communicationWorkerLock together with communicationTask.
		/// </summary>
		private bool communicationQueued;
		
		private Task communicationTask;
		private readonly object communicationWorkerLock = new object ();
		/**
	     * This function returns immediately. It's safe to call multiple times.
	     */

		private Task GetLatestJournalAndQueueCommunication(int queueTime = -1)
		{
			// The first check runs without the lock; the second check inside the lock ensures that
			// two callers racing past it schedule only one upload. When uploads are disabled, busy
			// or already queued, the pending task is returned, or a completed task if there is
			// none.
			if (disableDataCommunication || communicationWorker.IsBusy || communicationQueued)
			{
				lock(communicationWorkerLock)
					return communicationTask ?? Utilities.GetCompletedTask();
			}
			lock(communicationWorkerLock)
			{
				if (communicationQueued)
				{
					return communicationTask ?? Utilities.GetCompletedTask();
				}
				communicationQueued = true;
			}
			// OnTerminating passes 0 to send at once. The default of -1 waits 5000 ms, so several
			// events recorded close together share one upload.
			communicationTask = Utilities.Delay(queueTime < 0 ? 5000 : queueTime).ContinueWith(task =>
			{
				var shouldloop = false;
				if (WebApi.HasCachedData())
				{
					// .Result blocks this continuation until the worker has handled the whole
					// journal taken from WebApi.
					var ret = communicationWorker.QueueCommunication(WebApi.TakeJournal()).Result;
					if (ret.Exception != null)
					{
						Device.PlatformServices.LogWarning("Could not post to webapi: " + ret.Exception.Message);
						// Blobs from a failed post are returned to the cache, so the next upload
						// retries them.
						WebApi.AddBlobsToCache(ret.QueuedJournal);
					}
					else if (WebApi.HasCachedData())
					{
						shouldloop = true;
					}
				}
				
				// The flags must be cleared before looping. Otherwise the recursive call would see
				// communicationQueued set and return without scheduling.
				lock(communicationWorkerLock)
				{
					communicationQueued = false;
					communicationTask = null;
				}

				if (shouldloop)
				{
					GetLatestJournalAndQueueCommunication();
				}
			});

			return communicationTask;
		}
		
		public void Identify(string uid, string key, string value)
		{
			Identify(uid, new Dictionary<string, string>() { { key, value } });
		}

		/// <summary>
		/// A null uid reuses the current identity, which is allowed only once an identity exists. A
		/// blank non-null uid is rejected. For example, a first Identify(null, data) only logs a
		/// warning, but after Identify("u1", ...) a call to Identify(null, data) resubmits under
		/// "u1".
		/// </summary>
		public void Identify(string uid, IDictionary<string, string> data)
		{
			if (DoChecks())
			{
				return;
			}


			if (uid == null && string.IsNullOrWhiteSpace(UserIdentity))
			{
				Device.PlatformServices.LogWarning("Initial Identify cannot be called with null identifier");
				return;
			}

			if(uid != null && string.IsNullOrWhiteSpace(uid))
			{
				Device.PlatformServices.LogWarning("Identify cannot be called with empty identifier");
				return;
			}
			UserIdentity = uid ?? UserIdentity;
			WebApi.SubmitIdentifyInformation(UserIdentity, data);
			GetLatestJournalAndQueueCommunication();
		}

		private void Track(string uid, string key, string value)
		{
			Track(uid, new Dictionary<string, string> { {key, value}});
		}

		/// <summary>
		/// table may be null. A blank uid only logs a warning, and nothing is recorded or uploaded.
		/// </summary>
		public void Track(string uid, IDictionary<string, string> table=null)
		{
			if (DoChecks())
			{
				return;
			}

			if(string.IsNullOrWhiteSpace(uid))
			{
				Device.PlatformServices.LogWarning("Track called with null identifier");
				return;
			}
			WebApi.SubmitTrackInformation(uid, table);
			GetLatestJournalAndQueueCommunication();
		}

		/// <summary>
		/// SendOldJournals runs on a new task and every exception is swallowed, so the returned
		/// task completes without faulting.
		/// </summary>
		public Task PurgePendingCrashReports()
		{
			return Task.Factory.StartNew(() =>
			{
				try
				{
					communicationWorker.SendOldJournals(this.WebApi.JournalName);
				}
				catch (Exception)
				{
					// purge is best-effort. Network errors do exist, and we can't do anything about them.
				}
			});
		}

		public void SubmitException(Exception exception = null, Insights.Severity warningLevel = Insights.Severity.Warning)
		{
			if (DoChecks())
			{
				return;
			}

			// A null exception is dropped silently. WebApi errors go to EmitInternalException with
			// disableInsights false, and an upload is still queued afterwards.
			if (exception == null) return;
			try
			{
				WebApi.SubmitException(exception, warningLevel, "X-Handled-Exception");
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, disableInsights:false);
			}

			GetLatestJournalAndQueueCommunication();
		}

		public void SubmitException(Exception exception, System.Collections.IDictionary extraData, Insights.Severity warningLevel = Insights.Severity.Warning)
		{
			if (DoChecks())
			{
				return;
			}

			if (exception == null) return;
			// Extra entries are copied into exception.Data, so the caller's exception object is
			// modified. Keys that already exist keep their original value and only log a warning.
			if (extraData != null)
			{
				foreach (System.Collections.DictionaryEntry entry in extraData)
				{
					if (exception.Data.Contains(entry.Key))
					{
						Device.PlatformServices.LogWarning(String.Format("An element with Key = \"{0}\" already exists in the submitted Exceptions .Data dictionary", entry.Key));
						continue;
					}
					exception.Data.Add(entry.Key, entry.Value);
				}
			}
			
			try
			{
				SubmitException(exception, warningLevel);
			}
			catch (Exception e)
			{
				Device.PlatformServices.EmitInternalException(e, disableInsights:false);
			}
		}

		void OnBackgroundStateChange(bool backgroundState)
		{
			try
			{
				// Track applies the DoChecks gate itself. WebApi.Save and the upload request below
				// run whether or not anything was recorded.
				var state = backgroundState ? "Background" : "Resumed";
				Track("X-App-State", "status", state);
			}
			catch (Exception exception)
			{
				Device.PlatformServices.EmitInternalException(exception, disableInsights:false);
			}
			WebApi.Save();
			GetLatestJournalAndQueueCommunication();
		}

		void OnTerminating()
		{
			if (DoChecks())
			{
				return;
			}

			try
			{
				// The Terminated state is recorded and the journal saved synchronously. The upload
				// is then queued with zero delay.
				Track("X-App-State", "status", "Terminated");
				WebApi.Save().Wait();
			}
			catch (Exception exception)
			{
				Device.PlatformServices.EmitInternalException(exception, disableInsights:false);
			}
			
			GetLatestJournalAndQueueCommunication(0);
		}



		private void DeviceInfoCheck()
		{
			if(DoChecks()) {
				return;
			}
			Device.PlatformServices.LogDebug("dic- " + Utilities.GetMillisecondsSinceEpoch());
			// Device data is gathered with a blocking call and tagged with the current identity,
			// and then an upload is queued.
			WebApi.SubmitDeviceInfo(new DeviceInfo(UserIdentity, Device.PlatformServices.GetDeviceInfoDataBlocking()));
			Device.PlatformServices.LogDebug("Generated DeviceInfo and sending to insights");
			GetLatestJournalAndQueueCommunication();
		}

		internal void OnUnhandledException(Exception exception)
		{
			if(DoChecks()) {
				return;
			}
			if (DisableExceptionCatching) {
				return;
			}

			// A crash within 5000 ms of Core construction gets the startup marker name. For
			// example, a crash 3200 ms after start writes xamPendingStartupCrashReport-key.note,
			// an empty file that the next launch's CheckForPendingCrashReports detects.
			var fileId = GetResourceId(Utilities.GetMillisecondsSinceEpoch() - startupTime < 5000
				? "xamPendingStartupCrashReport"
				: "xamPendingCrashReport", apiKey, ".note");
			
			IOWriter.WriteDiskImage(fileId, "", CompressionMode.Compress);

			Track ("X-App-State", "status", "Crashed");

			WebApi.SubmitException(exception, Insights.Severity.Error, "X-Unhandled-Exception");
			// The crash event and exception are saved synchronously; no upload is queued from
			// here.
			WebApi.Save().Wait();
		}
		
		private void PlatformServicesOnUnhandledException(object sender, PortableUnhandledExceptionEventArgs portableUnhandledExceptionEventArgs)
		{
			if (DoChecks())
			{
				return;
			}
			// The handler detaches itself before reporting, so only the first unhandled exception
			// from this source is recorded.
			Device.PlatformServices.UnhandledException -= PlatformServicesOnUnhandledException;
			var exception = portableUnhandledExceptionEventArgs.Exception;
			OnUnhandledException(exception);
		}

		private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
		{
			if (DoChecks())
			{
				return;
			}
			// Like the platform handler, it detaches on first use, so later unobserved task
			// exceptions are not recorded.
			TaskScheduler.UnobservedTaskException -= TaskSchedulerOnUnobservedTaskException;
			OnUnhandledException(unobservedTaskExceptionEventArgs.Exception);
		}
	}
}
