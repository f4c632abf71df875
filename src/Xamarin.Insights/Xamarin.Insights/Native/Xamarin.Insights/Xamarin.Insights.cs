namespace Xamarin
{
	using System;
	using System.Collections;

	public static class Insights
	{
		public static string DebugModeKey = "X-Xamarin-DebugModeKey";

		public static void Initialize(string apiKey, Android.Content.Context context, bool blockOnStartupCrashes = false)
		{
			// Platform services are chosen only on the first call. Later calls keep them, even
			// with a different key or context.
			if (!IsInitialized)
			{
				// The debug key selects debug-mode services, and the context is not used.
				if (apiKey == DebugModeKey)
				{
					InsightsCore.Device.PlatformServices = new InsightsCore.DebugModePlatformServices();
				}
				else
				{
					InsightsCore.Device.PlatformServices = new InsightsCore.PlatformServices(context);
				}
			}

			// Core initialization and preference copying run on every call, not just the first.
			InsightsCore.Device.Core.Initialize(apiKey);
			InitializeCommunicationPreferences();
		}

		public delegate void HasPendingCrashReportEventHandler(object sender, bool isStartupCrash);

		public static event HasPendingCrashReportEventHandler HasPendingCrashReport;

		internal static void InvokeHasPendingCrashReport(bool isStartupCrash = false)
		{
			// Copying the delegate first stops a concurrent unsubscribe from nulling it between
			// the check and the call. The sender is null because the class is static.
			var handler = HasPendingCrashReport;
			if (handler != null) handler(null, isStartupCrash);
		}

		public static bool IsInitialized
		{
			get
			{
				return InsightsCore.Device.PlatformServiceExists;
			}
		}

		/// <summary>
		/// Values are powers of two so they combine, e.g. HardwareInfo | Locale is 10.
		/// </summary>
		[Flags]
		public enum CollectionTypes
		{
			None = 0,
			Jailbroken = 1,
			HardwareInfo = 2,
			NetworkInfo = 4,
			Locale = 8,
			OSInfo = 16
		}

		internal static CollectionTypes disableCollectionTypes = CollectionTypes.None;
		internal static bool disableCollection = false;
		internal static bool disableDataTransmission = false;
		internal static bool disableExceptionCatching = false;
		internal static bool forceDataTransmission = false;

		internal static void InitializeCommunicationPreferences()
		{
			// These are value copies, so later changes to the fields reach the core only when this
			// runs again.
			InsightsCore.Device.DisabledCollectionTypes = disableCollectionTypes;
			InsightsCore.Device.Core.DisableCollection = disableCollection;
			InsightsCore.Device.Core.DisableDataCommunication = disableDataTransmission;
			InsightsCore.Device.Core.DisableExceptionCatching = disableExceptionCatching;
			InsightsCore.Device.Core.ForceDataCommunication = forceDataTransmission;
		}

		public enum Severity
		{
			Warning,
			Error,
			Critical
		}

		/// <summary>
		/// Assigns an authenticated UID's Detailed Tracking data in the Insights dashboard.
		/// </summary>
		/// <param name="uid">Authenticated user uid</param>
		/// <param name="key">Dictionary key</param>
		/// <param name="value">Dictionary value</param>
		public static void Identify(string uid, string key, string value)
		{
			InsightsCore.Device.Core.Identify(uid, key, value);
		}

		/// <summary>
		/// Submits a handled exception. This will not affect users experience or create a crash,
		/// the exception marked as non-fatal.
		/// </summary>
		/// <param name="exception">the <see cref="Exception"/> you want to submit</param>
		/// <param name="extraData">a <see cref="IDictionary"/> to be appended to the submitted exception.</param>
		public static void Report(Exception exception, IDictionary extraData, Severity warningLevel = Severity.Warning)
		{
			InsightsCore.Device.Core.SubmitException(exception, extraData, warningLevel);
		}

		/// <summary>
		/// Deletes any pending crash reports.
		/// </summary>
		public static System.Threading.Tasks.Task PurgePendingCrashReports()
		{
			return InsightsCore.Device.Core.PurgePendingCrashReports();
		}
	}
}
