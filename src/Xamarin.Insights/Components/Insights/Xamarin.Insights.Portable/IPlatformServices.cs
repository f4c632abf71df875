namespace Xamarin.InsightsCore
{
	using System;
	using System.IO;
	using System.Threading.Tasks;

	using Json;

	using States;

	/// <summary>
	/// Platform services we need implemented in each device
	/// </summary>
	internal interface IPlatformServices
	{
		/// <summary>
		/// Unhandled exception has occurred.
		/// </summary>
		event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;

		/// <summary>
		/// Internal exception report, for exceptions that are not
		/// user exceptions
		/// </summary>
		event EventHandler<PortableUnhandledExceptionEventArgs> InternalException;

		/// <summary>
		/// When the app goes active or backgrounded
		/// </summary>
		event EventHandler<BackgroundedChangedEventArgs> BackgroundStateChange;

		/// <summary>
		/// Application in the process of terminating
		/// </summary>
		event EventHandler<EventArgs> Terminating;

		/// <summary>
		/// New crash blob available
		/// </summary>
		event EventHandler<PortableCrashBlobEventArgs> NewCrashBlob;

		/// <summary>
		/// Fuzzy network state has been changed.
		/// </summary>
		event EventHandler<FuzzyNetworkChangeEventArgs> NetworkChanged;

		/// <summary>
		/// Track event occurred with optional properties
		/// </summary>
		event EventHandler<PortableTrackEventArgs> TrackEvent;

		#region PCL section
		void Ready();
		string GetDeviceId();
		DeviceInfoData GetDeviceInfoDataBlocking();
		/// <summary>
		/// Reading is asynchronous, but writing through GetFileWriteStreamBlocking is synchronous,
		/// so the two cannot be swapped in callers.
		/// </summary>
		Task<Stream> GetFileReadStream(string id);
		Stream GetFileWriteStreamBlocking(string id);
		string[] GetDirectoryListing();
		void DeleteFile(string filename);
		AppState GetAppStateBlocking();

		DeviceState GetDeviceStateBlocking();

		string GetAppVersion();
		string GetAppExtraVersion();

		void LogDebug(string message);
		void LogWarning(string message);

		bool IsCompressedStreamSupported();

		/// <summary>
		/// CompressionMode here is the States enum. Importing System.IO.Compression as well would
		/// make the name ambiguous.
		/// </summary>
		Stream GetCompressedStream(Stream stream, CompressionMode compressionMode);

		#endregion

		IWebPoster CreateWebPoster();
		void EmitInternalException(Exception exception, bool disableInsights = false);

		/// <summary>
		/// This must be a long. An int holds at most 2,147,483,647 ms, which is about 24.8 days.
		/// </summary>
		long GetMilliSecondsSinceEpoch();
	}
}
