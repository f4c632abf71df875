/*
 * Builds the exception report envelope at API revision 7. The constructor is private, so
 * GetRawException is the only way to create one: it wraps the exception with its severity, then
 * adds app and device state from blocking platform calls.
 */
namespace Xamarin.InsightsCore.Json
{
	using System;

	using static Xamarin.Insights;

	internal class RawException : Envelope
	{
		public AppState AppState;

		// we serialize down one level
		public DeviceState DeviceState;

		public ExceptionMessage RawStackTrace;

		public string Source;

		private RawException(string linkedIdentity, Exception exception, Severity warningLevel = Severity.Warning) : base(7, linkedIdentity)
		{
			this.RawStackTrace = new ExceptionMessage(exception, warningLevel);
			this.Source = "";
		}

		// using static creator so we can call blocking info fetching call outside of our constructor
		public static RawException GetRawException(string linkedIdentity, Exception exception, Severity warningLevel = Severity.Warning)
		{
			// The object initializer runs after the Envelope constructor, so timestamp and
			// ordering are set before the state snapshots are taken.
			return new RawException(linkedIdentity, exception, warningLevel)
			{
				AppState = Device.PlatformServices.GetAppStateBlocking(),
				DeviceState = Device.PlatformServices.GetDeviceStateBlocking()
			};
		}
	}

	/// <summary>
	/// Pairs the exception with its severity, which defaults to Warning.
	/// </summary>
	internal class ExceptionMessage
	{
		public readonly Exception BaseException;
		public readonly Severity WarningLevel;

		public ExceptionMessage(Exception baseException, Severity warningLevel)
		{
			this.BaseException = baseException;
			this.WarningLevel = warningLevel;
		}
	}
}
