// Stand-in for Xamarin.Android's Android.Content: contexts share one device, with its system services,
// content, resources, package manager and broadcasts (sent to the receivers registered for their action,
// and kept when sticky). Host side: SendBroadcast and SendStickyBroadcast deliver the device's broadcasts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.Runtime;
using Android.Telephony;
using Android.Util;

namespace Android.Content {

	public abstract class Context : Java.Lang.Object {

		public const string ConnectivityService = "connectivity";
		public const string TelephonyService = "phone";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> {
			{ ConnectivityService, new ConnectivityManager () },
			{ TelephonyService, new TelephonyManager () },
		};
		static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();
		static readonly List<Intent> stickyBroadcasts = new List<Intent> ();
		static readonly ContentResolver contentResolver = new ContentResolver ();
		static readonly Resources resources = new Resources ();
		static readonly PackageManager packageManager = new PackageManager ();

		public virtual Context ApplicationContext {
			get { return this; }
		}

		public virtual string PackageName {
			get { return ApplicationContext.PackageName; }
		}

		public PackageManager PackageManager {
			get { return packageManager; }
		}

		public ContentResolver ContentResolver {
			get { return contentResolver; }
		}

		public Resources Resources {
			get { return resources; }
		}

		public Java.Lang.Object GetSystemService (string name)
		{
			return services.TryGetValue (name, out var service) ? service : null;
		}

		// registers the receiver (none: only asks); gives the last sticky broadcast that the filter matches
		public Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers) {
				if (receiver != null)
					receivers.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (receiver, filter));
				return stickyBroadcasts.LastOrDefault (intent => filter.HasAction (intent.Action));
			}
		}

		public void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers)
				if (receivers.RemoveAll (registered => registered.Key == receiver) == 0)
					throw new ArgumentException ("Receiver not registered: " + receiver);
		}

		/// <summary>
		/// Delivers synchronously on the caller's thread before returning, unlike Android, which
		/// queues broadcasts and calls receivers later on the main thread.
		/// </summary>
		public void SendBroadcast (Intent intent)
		{
			BroadcastReceiver[] matching;
			lock (receivers)
				matching = receivers.Where (registered => registered.Value.HasAction (intent.Action)).Select (registered => registered.Key).ToArray ();
			foreach (var receiver in matching)
				receiver.OnReceive (this, intent);
		}

		public void SendStickyBroadcast (Intent intent)
		{
			lock (receivers) {
				stickyBroadcasts.RemoveAll (sticky => sticky.Action == intent.Action);
				stickyBroadcasts.Add (intent);
			}
			SendBroadcast (intent);
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object {
		public abstract void OnReceive (Context context, Intent intent);
	}

	public class Intent : Java.Lang.Object {

		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";

		/// <summary>
		/// Only int extras can be stored, unlike Android's Intent.
		/// </summary>
		readonly Dictionary<string, int> extras = new Dictionary<string, int> ();

		public Intent (string action)
		{
			Action = action;
		}

		public string Action { get; }

		public Intent PutExtra (string name, int value)
		{
			extras [name] = value;
			return this;
		}

		public int GetIntExtra (string name, int defaultValue)
		{
			return extras.TryGetValue (name, out var value) ? value : defaultValue;
		}
	}

	/// <summary>
	/// Holds a single action, unlike Android's IntentFilter, which can match several.
	/// </summary>
	public class IntentFilter : Java.Lang.Object {

		readonly string action;

		public IntentFilter (string action)
		{
			this.action = action;
		}

		public bool HasAction (string action)
		{
			return this.action == action;
		}
	}

	public class ContentResolver : Java.Lang.Object {
	}

	public enum TrimMemory {
		UiHidden = 20,
	}

	public interface IComponentCallbacks : IJavaObject {
		void OnConfigurationChanged (Configuration newConfig);
		void OnLowMemory ();
	}

	public interface IComponentCallbacks2 : IComponentCallbacks {
		void OnTrimMemory (TrimMemory level);
	}
}

namespace Android.Content.PM {

	public enum PackageInfoFlags {
	}

	public class PackageInfo : Java.Lang.Object {
		public string VersionName;
	}

	// the packages installed are the assemblies of their names; a package's version is its assembly's
	public class PackageManager : Java.Lang.Object {

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			return new PackageInfo { VersionName = Assembly.Load (new AssemblyName (packageName)).GetName ().Version.ToString (2) };
		}
	}
}

namespace Android.Content.Res {

	public enum Orientation {
		Undefined,
		Portrait,
		Landscape,
	}

	public class Configuration : Java.Lang.Object {
		public Orientation Orientation = Orientation.Portrait;
	}

	// the device's screen
	public class Resources : Java.Lang.Object {
		/// <summary>
		/// Fixed values, not read from any real screen.
		/// </summary>
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Xdpi = 420, Ydpi = 420 };
		public Configuration Configuration { get; } = new Configuration ();
	}
}
