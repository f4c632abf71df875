/*
 * Gathers device details for Insights envelopes from Android services and .NET runtime APIs, and
 * turns Android connectivity changes into FuzzyNetworkState events. The constructor registers a
 * NetworkChangeReceiver whose NetworkChanged events pass through OnNetworkChanged, which reads the
 * active network and raises NetworkStateChanged with its rating. Create and Teardown register and
 * unregister that receiver; since the constructor already calls Create, calling it again without
 * Teardown calls Register a second time. GetDeviceInfoData builds a fixed description of the
 * device, while GetDeviceState samples battery, orientation, free space and memory at the moment
 * of the call.
 */
namespace Xamarin.InsightsCore
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using Android.Content;
	using Android.Net;
	using Android.OS;
	using Android.Provider;
	using Android.Telephony;
	using Xamarin.InsightsCore.Json;
	using Xamarin.InsightsCore.States;

	/// <summary>
	/// Reads the device's values from where Android holds them, and from .NET where it has them
	/// </summary>
	internal class HardwareDetector
	{
		/// <summary>
		/// Converts inches into meters; pixels divided by dots per inch give inches.
		/// </summary>
		private const double MetersPerInch = 0.0254;
		private readonly Context context;
		private readonly NetworkChangeReceiver networkChangeReceiver;

		public HardwareDetector(Context context)
		{
			this.context = context;
			this.networkChangeReceiver = new NetworkChangeReceiver(context);
			this.networkChangeReceiver.NetworkChanged += this.OnNetworkChanged;
			// The receiver is live before any caller can subscribe to NetworkStateChanged;
			// OnNetworkChanged drops events while no handler is attached.
			this.Create();
		}

		public event EventHandler<FuzzyNetworkState> NetworkStateChanged;

		public string DeviceId
		{
			// Read from secure settings again on every access; nothing is cached.
			get { return Settings.Secure.GetString(this.context.ContentResolver, Settings.Secure.AndroidId); }
		}

		private NetworkInfo ActiveNetwork
		{
			get { return ((ConnectivityManager)this.context.GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo; }
		}

		private static long TotalMemory
		{
			// The total memory the garbage collector reports as available at its last collection.
			get { return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes; }
		}

		private static DriveInfo DataDrive
		{
			get
			{
				var path = AppContext.BaseDirectory;
				// Picks the drive whose name is the longest prefix of the app's base directory,
				// that is, the most specific mount holding it: with drives "/" and "/data", a base
				// of "/data/app/x" picks "/data". First throws when no drive name is a prefix.
				return DriveInfo.GetDrives().Where(drive => path.StartsWith(drive.Name)).OrderByDescending(drive => drive.Name.Length).First();
			}
		}

		public void Create()
		{
			this.networkChangeReceiver.Register();
		}

		public void Teardown()
		{
			this.networkChangeReceiver.UnRegister();
		}

		private void OnNetworkChanged(object sender, EventArgs args)
		{
			// Copying the handler to a local means a subscriber removed on another thread between
			// the null check and the call cannot cause a null invoke.
			var handler = this.NetworkStateChanged;
			if (handler != null)
			{
				handler(this, this.GetFuzzyNetworkState());
			}
		}

		/// <summary>
		/// No active network gives None; Wi-Fi gives Unlimited whether or not it roams; any other
		/// type gives Expensive while roaming and Limited otherwise.
		/// </summary>
		public FuzzyNetworkState GetFuzzyNetworkState()
		{
			var network = this.ActiveNetwork;
			if (network == null)
			{
				return FuzzyNetworkState.None;
			}

			if (network.Type == ConnectivityType.Wifi)
			{
				return FuzzyNetworkState.Unlimited;
			}

			return network.IsRoaming ? FuzzyNetworkState.Expensive : FuzzyNetworkState.Limited;
		}

		public string GetNetworkTypeName()
		{
			var network = this.ActiveNetwork;
			if (network == null)
			{
				return "none";
			}

			// A network with type name "MOBILE" and subtype "LTE" gives "MOBILE/LTE"; an empty or
			// null subtype gives the type name alone.
			return string.IsNullOrEmpty(network.SubtypeName) ? network.TypeName : network.TypeName + "/" + network.SubtypeName;
		}

		public DeviceInfoData GetDeviceInfoData()
		{
			var metrics = this.context.Resources.DisplayMetrics;
			var drive = DataDrive;
			// PhysicalSize divides pixels by dots per inch and scales to meters: 1080 pixels at
			// 420 dpi is about 2.571 inches, or about 0.0653 meters. Only the drive holding the
			// app directory is listed. Version is the .NET runtime version, while OS carries the
			// Android release.
			return new DeviceInfoData
			{
				ApplicationID = this.context.PackageName,
				PlatformID = "Android",
				Drives = new[] { new Drive { Name = drive.Name, Size = drive.TotalSize } },
				Manufacturer = Build.Manufacturer,
				MobileOperator = ((TelephonyManager)this.context.GetSystemService(Context.TelephonyService)).NetworkOperatorName,
				Model = Build.Model,
				OS = "Android " + Build.VERSION.Release,
				PhysicalSize = new DeviceResolution { Width = metrics.WidthPixels / metrics.Xdpi * MetersPerInch, Height = metrics.HeightPixels / metrics.Ydpi * MetersPerInch },
				Resolution = new DeviceResolution { Width = metrics.WidthPixels, Height = metrics.HeightPixels },
				TotalMemory = TotalMemory,
				CpuCount = Environment.ProcessorCount,
				Locale = CultureInfo.CurrentCulture.Name,
				Version = Environment.Version.ToString()
			};
		}

		public DeviceState GetDeviceState()
		{
			// Registering a null receiver for the sticky battery-changed broadcast returns the
			// last such intent without subscribing to later ones, or null when none has been sent.
			var battery = this.context.RegisterReceiver(null, new IntentFilter(Intent.ActionBatteryChanged));
			// BatteryLevel is level over scale, so 45 of 100 gives 0.45; with no intent it is -1,
			// and missing extras fall back to a level of -1 and a scale of 1. Charging is true
			// only for the Charging status, so a full battery reads as not charging. MemoryUse is
			// the process working set.
			return new DeviceState
			{
				BatteryLevel = battery == null ? -1 : battery.GetIntExtra(BatteryManager.ExtraLevel, -1) / (float)battery.GetIntExtra(BatteryManager.ExtraScale, 1),
				Charging = battery != null && battery.GetIntExtra(BatteryManager.ExtraStatus, -1) == (int)BatteryStatus.Charging,
				DeviceOrientation = this.context.Resources.Configuration.Orientation.ToString(),
				FreeSpace = DataDrive.AvailableFreeSpace,
				MemoryUse = Environment.WorkingSet,
				NetworkState = this.GetNetworkTypeName(),
				TotalMemory = TotalMemory
			};
		}
	}
}
