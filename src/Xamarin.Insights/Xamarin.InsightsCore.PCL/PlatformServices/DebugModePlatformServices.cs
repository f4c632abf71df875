/*
 * No-op platform services for debug mode. Events are declared without being raised here, logging
 * and internal-exception reporting discard their input, and the web poster it creates is the
 * DebugModeWebPoster, which sends nothing.
 */
using System;
using Xamarin.InsightsCore.Json;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore
{
	internal sealed partial class DebugModePlatformServices : IPlatformServices
	{
		public event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;
		public event EventHandler<PortableUnhandledExceptionEventArgs> InternalException;
		public event EventHandler<BackgroundedChangedEventArgs> BackgroundStateChange;
		public event EventHandler<EventArgs> Terminating;
		public event EventHandler<PortableCrashBlobEventArgs> NewCrashBlob;
		public event EventHandler<FuzzyNetworkChangeEventArgs> NetworkChanged;
		public event EventHandler<PortableTrackEventArgs> TrackEvent;
		public void Ready()
		{
		}

		public void LogDebug(string message)
		{
		}

		public void LogWarning(string message)
		{
		}

		public IWebPoster CreateWebPoster()
		{
			return new DebugModeWebPoster();
		}

		public void EmitInternalException(Exception exception, bool disableInsights=false)
		{
		}

		public long GetMilliSecondsSinceEpoch()
		{
			// Milliseconds since the Unix epoch in UTC; the long cast truncates the fractional
			// part toward zero.
			return (long)DateTime.UtcNow.Subtract(new DateTime(1970,1,1)).TotalMilliseconds;
		}

		public string GetAppExtraVersion()
		{
			return "";
		}
	}
}
