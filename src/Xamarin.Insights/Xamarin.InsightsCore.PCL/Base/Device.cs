/*
 * Holds process-wide singletons: the platform services object, which is set once and required
 * before use, and a lazily created Core. It also defines the event argument types that platform
 * services raise and Core consumes, plus WebPostFailed, which carries a server response.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace Xamarin.InsightsCore
{
	internal static class Device
	{
		/// <summary>
		/// Reading the field directly gives a null check without the throwing getter;
		/// PlatformServiceExists exposes that same check.
		/// </summary>
		internal static IPlatformServices platformServices;

		[ExcludeFromCodeCoverage]
		internal static IPlatformServices PlatformServices
		{
			get {
				if(platformServices == null) {
					throw new InvalidOperationException ("You MUST call Xamarin.Insights.Initialize(); prior to using it.");
				}
				return platformServices;
			}
			// Only the first non-null assignment sticks. Any later set, including a set to null,
			// is ignored.
			set
			{
				// this should only be run once
				if (platformServices != null)
				{
					return;
				}
				platformServices = value;
			}
		}

		internal static bool PlatformServiceExists
		{
			get
			{
				return platformServices != null;
			}
		}

		private static readonly object SyncRoot = new Object();
		private static volatile Core core = null;
		internal static Core Core
		{
			// Double-checked locking: the volatile field and the second null check inside the lock
			// ensure that one Core is created even when threads race on first access.
			get
			{
				if (core == null)
				{
					lock (SyncRoot)
					{
						if (core == null)
							core = new Core();
					}
				}

				return core;
			}
		}

		public static string Id
		{
			[ExcludeFromCodeCoverage]
			get{ return PlatformServices.GetDeviceId(); }
		}

		public static Insights.CollectionTypes DisabledCollectionTypes = Xamarin.Insights.CollectionTypes.None;
	}

	internal class PortableTrackEventArgs : EventArgs
	{
		public string ID;
		public IDictionary<string, string> Data;

		public PortableTrackEventArgs(string id, IDictionary<string, string> data)
		{
			ID = id;
			Data = data;
		}
	}

	internal class PortableUnhandledExceptionEventArgs : EventArgs
	{
		/// <summary>
		/// DisableInsights defaults to false; HandleInternalException silences insights only when
		/// it is true.
		/// </summary>
		public PortableUnhandledExceptionEventArgs(Exception exception) : this(exception, false)
		{
		}

		public PortableUnhandledExceptionEventArgs(Exception exception, bool disableInsights)
		{
			Exception = exception;
			DisableInsights = disableInsights;
		}

		public Exception Exception { get; set; }
		public bool DisableInsights;
	}

	internal class PortableCrashBlobEventArgs : EventArgs
	{
		private byte[] _blob;
		private string _blobType;

		[ExcludeFromCodeCoverage]
		public byte[] Blob
		{
			get { return _blob; }
		}

		[ExcludeFromCodeCoverage]
		public string BlobType
		{
			get { return _blobType; }
		}
	}

	internal class FuzzyNetworkChangeEventArgs : EventArgs
	{
		public readonly States.FuzzyNetworkState State;
		public readonly string DetailedNetworkType;

		public FuzzyNetworkChangeEventArgs(States.FuzzyNetworkState state, string detailedNetworkType)
		{
			State = state;
			DetailedNetworkType = detailedNetworkType;
		}
	}

	internal class BackgroundedChangedEventArgs : EventArgs
	{
		public bool IsBackgrounded;

		public BackgroundedChangedEventArgs(bool isBackgrounded)
		{
			IsBackgrounded = isBackgrounded;
		}
	}

	internal class WebPostFailed : Exception
	{
		public readonly string Response;

		public WebPostFailed(string response)
		{
			Response = response;
		}
	}

}
