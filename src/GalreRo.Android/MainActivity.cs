/*
 * Starts Insights with a fixed key when the launcher activity is created, first hooking a handler
 * that purges any pending crash reports.
 */
using Android.App;
using Android.OS;
using Xamarin;

namespace GalreRo.Android
{
	[Activity (Label = "GalreRo", MainLauncher = true)]
	public class MainActivity : Activity
	{
		const string InsightsApiKey = "galrero-android";

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			Insights.HasPendingCrashReport += (sender, isStartupCrash) => Insights.PurgePendingCrashReports ();
			Insights.Initialize (InsightsApiKey, this);
		}
	}
}
