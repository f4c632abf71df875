/*
 * Supplies the Android platform layer for the Insights core: device and app state,
 * isolated-storage files, compression, hashing, time, logging and event sources. The constructor
 * wires a hardware detector, a background manager on Ice Cream Sandwich and later, and three
 * global exception sources, then funnels them into its own events. Every unhandled exception, from
 * the app domain, unobserved tasks, the Android environment or an injected mock emitter, goes
 * through HandleException and EmitUnhandledException to UnhandledException with the original
 * sender kept. Ready must be called once subscribers are attached, because it pushes the current
 * network state and a startup-timing track event.
 */
namespace Xamarin.InsightsCore
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.IO.IsolatedStorage;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading.Tasks;
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.OS;
	using Android.Runtime;
	using Android.Util;
	using Xamarin.InsightsCore.Json;

	internal class PlatformServices : IPlatformServices
	{
		private readonly Context appContext;
		private readonly BackgroundManager backgroundManager;
		private readonly ExceptionProcessor exceptionProcessor;
		private readonly HardwareDetector hardwareDetector;
		private readonly LogCatProcessor logCatProcessor;
		/// <summary>
		/// GetAppVersion returns this value only when it is non-empty; while it is empty, every
		/// call queries the package manager.
		/// </summary>
		private string appVersionCache = "";

		public PlatformServices(Context context)
		{
			// All services, including the background manager, get the application context rather
			// than the caller's context.
			this.appContext = context.ApplicationContext;

			this.hardwareDetector = new HardwareDetector(this.appContext);
			this.hardwareDetector.NetworkStateChanged += this.HardwareDetectorOnNetworkStateChanged;

			this.exceptionProcessor = new ExceptionProcessor(this.appContext);
			this.logCatProcessor = new LogCatProcessor();

			// Without this, backgroundManager stays null, so IsBackgrounded checks the SDK level
			// before reading it.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.IceCreamSandwich)
			{
				this.backgroundManager = new BackgroundManager(this.appContext);
				this.backgroundManager.BackgroundedChanged += this.OnBackgroundManagerStateChange;
				this.backgroundManager.Terminating += this.OnBackgroundManagerTerminating;
			}

			// These global hooks are attached for the process lifetime; nothing in this class
			// detaches them.
			AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainOnUnhandledException;
			System.Threading.Tasks.TaskScheduler.UnobservedTaskException += this.TaskSchedulerOnUnhandledException;
			AndroidEnvironment.UnhandledExceptionRaiser += this.AndroidEnvironmentOnUnhandledExceptionRaiser;
		}

		public event EventHandler<BackgroundedChangedEventArgs> BackgroundStateChange;

		public event EventHandler<PortableUnhandledExceptionEventArgs> InternalException;

		public event EventHandler<FuzzyNetworkChangeEventArgs> NetworkChanged;

		public event EventHandler<PortableCrashBlobEventArgs> NewCrashBlob;

		public event EventHandler<EventArgs> Terminating;

		public event EventHandler<PortableTrackEventArgs> TrackEvent;

		public event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;

		private void HardwareDetectorOnNetworkStateChanged(object sender, States.FuzzyNetworkState fuzzyNetworkState)
		{
			var handler = this.NetworkChanged;
			if (handler != null)
			{
				// The state argument is ignored; both the fuzzy state and the network type name
				// are read fresh from the detector.
				handler(this, new FuzzyNetworkChangeEventArgs(this.hardwareDetector.GetFuzzyNetworkState(), this.hardwareDetector.GetNetworkTypeName()));
			}
		}

		private void OnBackgroundManagerStateChange(object sender, BackgroundedChangedEventArgs args)
		{
			// Create runs on every background transition in either direction, before subscribers
			// hear of it.
			this.hardwareDetector.Create();

			var handler = this.BackgroundStateChange;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		private void OnBackgroundManagerTerminating(object sender, EventArgs args)
		{
			// The detector is torn down before Terminating subscribers run.
			this.hardwareDetector.Teardown();

			var handler = this.Terminating;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		private void EmitUnhandledException(object sender, Exception exception)
		{
			var handler = this.UnhandledException;
			if (handler != null)
			{
				handler(sender, new PortableUnhandledExceptionEventArgs(exception));
			}
		}

		public void EmitInternalException(Exception exception, bool disableInsights = false)
		{
			var handler = this.InternalException;
			if (handler != null)
			{
				// Unlike EmitUnhandledException, the sender is always this instance, and
				// disableInsights is passed along to subscribers.
				handler(this, new PortableUnhandledExceptionEventArgs(exception, disableInsights));
			}
		}

		public PlatformServices(Context context, IMockUnhandledExceptionEventEmitter eventEmitter)
			: this(context)
		{
			// Chaining to the main constructor means all platform hooks exist before the mock
			// emitter is attached; a null emitter adds nothing.
			if (eventEmitter != null)
			{
				eventEmitter.UnhandledException += this.MockOnUnhandledException;
			}
		}

		public void Ready()
		{
			// Calls the handler directly so subscribers get the current network state at startup,
			// not only after a change.
			HardwareDetectorOnNetworkStateChanged(this, this.hardwareDetector.GetFuzzyNetworkState());

			GetAppUptime();
		}

		public void InjectMockEventEmitter(IMockUnhandledExceptionEventEmitter eventEmitter)
		{
			if (eventEmitter != null)
			{
				// Subscribing the same emitter both here and in the constructor forwards each of
				// its exceptions twice.
				eventEmitter.UnhandledException += this.MockOnUnhandledException;
			}
		}

		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		public bool IsBackgrounded()
		{
			// The SDK test short-circuits first, so backgroundManager is never read on versions
			// where it was not created.
			return Build.VERSION.SdkInt >= BuildVersionCodes.IceCreamSandwich && this.backgroundManager.IsBackgrounded;
		}

		public IExceptionProcessor GetExceptionProcessor()
		{
			return this.exceptionProcessor;
		}

		public bool IsCompressedStreamSupported()
		{
			return true;
		}

		public Stream GetCompressedStream(Stream stream, States.CompressionMode compressionMode)
		{
			// Any mode other than Compress maps to Decompress.
			return new AndroidGZipStream(stream, compressionMode == States.CompressionMode.Compress ? System.IO.Compression.CompressionMode.Compress : System.IO.Compression.CompressionMode.Decompress);
		}

		public IWebPoster CreateWebPoster()
		{
			return new WebPoster45();
		}

		public IStopwatch GetStopwatch()
		{
			return new PlatformStopWatch();
		}

		public string GenerateHash(string input)
		{
			var provider = new SHA512Managed();
			// Hashes the UTF-16 little-endian bytes of the input, so the same text in another
			// encoding gives a different hash.
			byte[] textData = Encoding.Unicode.GetBytes(input);
			byte[] hash = provider.ComputeHash(textData);
			// The 64-byte SHA-512 digest becomes uppercase hex pairs joined by hyphens, 64 × 2 +
			// 63 = 191 characters, for example "0A-1B-…".
			return BitConverter.ToString(hash);
		}

		public long GetMilliSecondsSinceEpoch()
		{
			// Java's wall-clock milliseconds since the Unix epoch.
			return Java.Lang.JavaSystem.CurrentTimeMillis();
		}

		public string SystemLogs()
		{
			return this.logCatProcessor.GetRepresentation();
		}

		public string GetDeviceId()
		{
			return this.hardwareDetector.DeviceId;
		}

		public Task<AppState> GetAppState()
		{
			return Task.Run(() => this.GetAppStateBlocking());
		}

		public Task<DeviceState> GetDeviceState()
		{
			return Task.Run(() => this.GetDeviceStateBlocking());
		}

		public Task<DeviceInfoData> GetDeviceInfoData()
		{
			return Task.Run(() => this.hardwareDetector.GetDeviceInfoData());
		}

		public DeviceInfoData GetDeviceInfoDataBlocking()
		{
			return this.hardwareDetector.GetDeviceInfoData();
		}

		public Task<Stream> GetFileReadStream(string id)
		{
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
			{
				// OpenOrCreate means an unknown id yields an empty new file instead of an error;
				// the task is already completed when returned.
				return Utilities.GetCompletedTask(storage.OpenFile(id, FileMode.OpenOrCreate, FileAccess.Read) as Stream);
			}
		}

		public Task<Stream> GetFileWriteStream(string id)
		{
			return Utilities.GetCompletedTask(GetFileWriteStreamBlocking(id));
		}

		public Stream GetFileWriteStreamBlocking(string id)
		{
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
			{
				// FileMode.Create truncates an existing file, so each write stream starts from
				// empty content.
				return storage.OpenFile(id, FileMode.Create, FileAccess.Write);
			}
		}

		public void DeleteFile(string filename)
		{
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
			{
				try
				{
					// Any exception from the delete is discarded, so this method does not report
					// failures such as a missing file.
					storage.DeleteFile(filename);
				}
				catch (Exception)
				{
				}
			}
		}

		public AppState GetAppStateBlocking()
		{
			var appState = new AppState();

			var memoryInfo = new Debug.MemoryInfo();
			Debug.GetMemoryInfo(memoryInfo);

			appState.Backgrounded = IsBackgrounded();
			// TotalPss is Android's proportional set size for this process, in kilobytes.
			appState.MemoryUse = memoryInfo.TotalPss;
			appState.Orientation = "unknown";

			return appState;
		}

		public DeviceState GetDeviceStateBlocking()
		{
			return this.hardwareDetector.GetDeviceState();
		}

		public string[] GetDirectoryListing()
		{
			using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
			{
				return storage.GetFileNames();
			}
		}

		public string GetAppVersion()
		{
			if (String.IsNullOrEmpty(this.appVersionCache))
			{
				if (this.appContext != null && this.appContext.PackageManager != null)
				{
					var pm = this.appContext.PackageManager;
					// A null package name becomes an empty string before the lookup.
					var pkgInfo = pm.GetPackageInfo(this.appContext.PackageName ?? "", 0);
					return pkgInfo.VersionName;
				}

				return "unknown";
			}
			else
			{
				return this.appVersionCache;
			}
		}

		public string GetAppExtraVersion()
		{
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LogDebug(string message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LogWarning(string message)
		{
			// The prefix is added on top of the Android log's own warning level, under the tag
			// "Xamarin.Insights".
			message = "Warning: " + message;

			Log.Warn("Xamarin.Insights", message);
		}

		private void MockOnUnhandledException(
			object sender,
			PortableUnhandledExceptionEventArgs portableUnhandledExceptionEventArgs)
		{
			this.EmitUnhandledException(sender, portableUnhandledExceptionEventArgs.Exception);
		}

		private void HandleException(object sender, Exception exception)
		{
			this.EmitUnhandledException(sender, exception);
		}

		private void CurrentDomainOnUnhandledException(
			object sender,
			UnhandledExceptionEventArgs unhandledExceptionEventArgs)
		{
			// The cast throws if the app domain reports a thrown object that is not an Exception.
			var exception = (Exception)unhandledExceptionEventArgs.ExceptionObject;
			this.HandleException(sender, exception);
		}

		private void TaskSchedulerOnUnhandledException(
			object sender,
			UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
		{
			var exception = unobservedTaskExceptionEventArgs.Exception;
			this.HandleException(sender, exception);
		}

		private void AndroidEnvironmentOnUnhandledExceptionRaiser(
			object sender,
			RaiseThrowableEventArgs raiseThrowableEventArgs)
		{
			var exception = raiseThrowableEventArgs.Exception;
			this.HandleException(sender, exception);
		}

		private void EmitTrackEvent(string id, IDictionary<string, string> data)
		{
			var handler = this.TrackEvent;
			if (handler != null)
			{
				handler(this, new PortableTrackEventArgs(id, data));
			}
		}

		private void EmitTrackEvent(string id, string key, string value)
		{
			// Wraps a single key and value in a new dictionary for the general overload.
			EmitTrackEvent(id, new Dictionary<string, string>() { { key, value } });
		}

		private void GetAppUptime()
		{
			// Reports the process's elapsed CPU time, formatted with the invariant culture so the
			// digits do not depend on the device locale.
			EmitTrackEvent("X-Startup-Timing", "X-Xamarin-Duration", Process.ElapsedCpuTime.ToString(CultureInfo.InvariantCulture));
		}

		protected virtual void OnNewCrashBlob(PortableCrashBlobEventArgs e)
		{
			// The event is read twice here, so a subscriber removed between the check and the call
			// can leave it null.
			if (NewCrashBlob != null)
				NewCrashBlob(this, e);
		}
	}
}
