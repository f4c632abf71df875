// Plays Android's part for GalreRo: loads the app and its parts, runs their type registrations, creates the
// application, starts the main launcher activity, then delivers the lines typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Xamarin;

namespace AndroidHost
{
	public static class Program
	{
		/// <summary>
		/// Printed at start and when a line matches no case, including a known word with the wrong
		/// count, such as "network" alone.
		/// </summary>
		const string Commands = "background | resume | network wifi|mobile|roaming|none | identify UID KEY VALUE | report MESSAGE | crash | quit";

		/// <summary>
		/// The first name is the app's assembly: Start uses it as the package name and searches it
		/// for the launcher activity.
		/// </summary>
		static readonly string[] Assemblies = { "GalreRo.Android", "Xamarin.Android.Support.v7.CardView", "Xamarin.Insights", "Xamarin.GooglePlayServices.Analytics", "Xamarin.GooglePlayServices.Gcm" };

		static readonly Dictionary<string, NetworkInfo> Networks = new Dictionary<string, NetworkInfo> {
			{ "wifi", new NetworkInfo (ConnectivityType.Wifi, "", false) },
			{ "mobile", new NetworkInfo (ConnectivityType.Mobile, "LTE", false) },
			{ "roaming", new NetworkInfo (ConnectivityType.Mobile, "LTE", true) },
			{ "none", null },
		};

		static readonly Instrumentation instrumentation = new Instrumentation ();

		public static Activity Start ()
		{
			var assemblies = Assemblies.Select (Assembly.Load).ToArray ();
			// Assemblies without the registration type are skipped.
			foreach (var assembly in assemblies)
				assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages").Invoke (null, null);

			var application = new Application (Assemblies [0]);
			// Kept as sticky, so a receiver registered later gets it back from RegisterReceiver:
			// level 80 of scale 100, which is 80%, discharging.
			application.SendStickyBroadcast (new Intent (Intent.ActionBatteryChanged).PutExtra (BatteryManager.ExtraLevel, 80)
				.PutExtra (BatteryManager.ExtraScale, 100).PutExtra (BatteryManager.ExtraStatus, (int) BatteryStatus.Discharging));

			// Single throws unless exactly one type in the app's assembly is marked MainLauncher.
			var launcher = assemblies [0].GetTypes ().Single (type => type.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			var activity = instrumentation.NewActivity (launcher, application);
			// Android's order is create, start, resume; the null bundle means no saved state.
			instrumentation.CallActivityOnCreate (activity, null);
			instrumentation.CallActivityOnStart (activity);
			instrumentation.CallActivityOnResume (activity);
			return activity;
		}

		static void Main ()
		{
			var activity = Start ();
			Console.WriteLine ("GalreRo started. " + Commands);
			string line;
			// Stops at end of input or at a line that is exactly "quit".
			while ((line = Console.ReadLine ()) != null && line != "quit")
				Deliver (activity, line.Split (' '), line);
		}

		/// <summary>
		/// Splitting on single spaces makes doubled spaces give empty words, which changes the
		/// counts that the cases test.
		/// </summary>
		static void Deliver (Activity activity, string[] words, string line)
		{
			switch (words [0]) {
			case "background":
				// The trim reaches only component callbacks that implement IComponentCallbacks2.
				instrumentation.CallActivityOnPause (activity);
				instrumentation.CallActivityOnStop (activity);
				activity.Application.OnTrimMemory (TrimMemory.UiHidden);
				break;
			case "resume":
				instrumentation.CallActivityOnStart (activity);
				instrumentation.CallActivityOnResume (activity);
				break;
			// The connectivity manager is one object shared by every context, so the change is
			// seen across the app.
			case "network" when words.Length == 2 && Networks.ContainsKey (words [1]):
				((ConnectivityManager) activity.GetSystemService (Context.ConnectivityService)).ActiveNetworkInfo = Networks [words [1]];
				activity.SendBroadcast (new Intent (ConnectivityManager.ConnectivityAction));
				break;
			case "identify" when words.Length == 4:
				Insights.Identify (words [1], words [2], words [3]);
				break;
			case "report" when words.Length > 1:
				// The message keeps everything after "report ", spaces included: "report disk
				// full" gives "disk full".
				Insights.Report (new Exception (line.Substring ("report ".Length)), null);
				break;
			case "crash":
				// Nothing catches the exception on the new thread, so it ends the .NET process.
				new Thread (() => throw new InvalidOperationException ("GalreRo crashed")).Start ();
				break;
			default:
				Console.WriteLine (Commands);
				break;
			}
		}
	}
}
