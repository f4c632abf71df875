/*
 * Tracks whether the Android app is in the foreground or background and raises BackgroundedChanged
 * only when that state flips. It becomes true when the system reports that the UI is hidden and
 * false when any activity starts or resumes. Callbacks are registered on the Application only
 * after a ten-second delay, then by polling every 100 ms until the context yields one. Process
 * exit raises Terminating.
 */
namespace Xamarin.InsightsCore
{
	using System;
	using System.Threading.Tasks;
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Java.Lang;
	using Application = Android.App.Application;

	class BackgroundManager
		: Java.Lang.Object, Application.IActivityLifecycleCallbacks, IComponentCallbacks2
	{
		private readonly Context context;
		public bool IsBackgrounded;

		public BackgroundManager(Context context)
		{
			// Below Ice Cream Sandwich the object stays inert: context is not stored and no exit
			// hook, polling or callback registration happens.
			if (Build.VERSION.SdkInt < BuildVersionCodes.IceCreamSandwich)
			{
				return;
			}

			this.context = context;
			this.IsBackgrounded = false;
			AppDomain.CurrentDomain.ProcessExit += (sender, args) => this.OnTerminating();
			// Registration is deferred and runs on a continuation thread, so lifecycle events
			// before it completes are not seen.
			Task.Delay(10000).ContinueWith(task => this.CheckForApplication());
		}

		public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
		{
		}

		public void OnActivityDestroyed(Activity activity)
		{
		}

		public void OnActivityPaused(Activity activity)
		{
		}

		public void OnActivityResumed(Activity activity)
		{
			this.EmitBackgroundChange(false);
		}

		public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
		{
		}

		public void OnActivityStarted(Activity activity)
		{
			this.EmitBackgroundChange(false);
		}

		public void OnActivityStopped(Activity activity)
		{
		}

		public event EventHandler<BackgroundedChangedEventArgs> BackgroundedChanged;

		public event EventHandler<EventArgs> Terminating;

		private void CheckForApplication()
		{
			var application = this.context.ApplicationContext as Application;
			if (application != null)
			{
				if (Build.VERSION.SdkInt >= BuildVersionCodes.IceCreamSandwich)
				{
					application.RegisterActivityLifecycleCallbacks(this);
					application.RegisterComponentCallbacks(this);
				}
			}
			else
			{
				// Retries every 100 ms, without limit, until ApplicationContext casts to
				// Application.
				Task.Delay(100).ContinueWith(task => this.CheckForApplication());
			}
		}

		private void EmitBackgroundChange(bool state)
		{
			// Only transitions are published, so repeated start and resume callbacks while already
			// in the foreground raise nothing.
			if (state == this.IsBackgrounded)
			{
				return;
			}

			this.IsBackgrounded = state;

			var handler = this.BackgroundedChanged;
			if (handler == null)
			{
				return;
			}

			try
			{
				// A NullReferenceException thrown by a subscriber is discarded, so it cannot
				// escape into the Android callback; other exception types still propagate.
				handler(this, new BackgroundedChangedEventArgs(this.IsBackgrounded));
			}
			catch (NullReferenceException)
			{
			}
		}

		public void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
		{
		}

		public void OnLowMemory()
		{
		}

		public void OnTrimMemory(TrimMemory level)
		{
			// Only UiHidden marks the app as backgrounded; every other trim level is ignored.
			if (level == TrimMemory.UiHidden)
			{
				this.EmitBackgroundChange(true);
			}
		}

		protected virtual void OnTerminating()
		{
			EventHandler<EventArgs> handler = this.Terminating;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
