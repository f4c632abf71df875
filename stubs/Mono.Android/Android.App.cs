// Stand-in for Xamarin.Android's Android.App: the application and its activities, whose lifecycle the
// application tells to its registered callbacks as Android does. Instrumentation is the host's side:
// it creates activities and drives their lifecycle, as the system does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App {

	// read by the host, as Android reads the manifest made from it
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
	}

	public class Application : Context {

		readonly string packageName;
		readonly List<IActivityLifecycleCallbacks> activityCallbacks = new List<IActivityLifecycleCallbacks> ();
		readonly List<IComponentCallbacks> componentCallbacks = new List<IComponentCallbacks> ();

		// Host side: the application of the package installed from the assembly of that name
		public Application (string packageName)
		{
			// Android creates the application itself with no arguments; here the host gives the
			// package name that PackageName returns.
			this.packageName = packageName;
		}

		public override Context ApplicationContext {
			get { return this; }
		}

		public override string PackageName {
			get { return packageName; }
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (activityCallbacks)
				activityCallbacks.Add (callback);
		}

		public void RegisterComponentCallbacks (IComponentCallbacks callback)
		{
			lock (componentCallbacks)
				componentCallbacks.Add (callback);
		}

		internal void DispatchActivity (Action<IActivityLifecycleCallbacks> call)
		{
			IActivityLifecycleCallbacks[] callbacks;
			lock (activityCallbacks)
				callbacks = activityCallbacks.ToArray ();
			foreach (var callback in callbacks)
				call (callback);
		}

		public virtual void OnTrimMemory (TrimMemory level)
		{
			IComponentCallbacks[] callbacks;
			lock (componentCallbacks)
				callbacks = componentCallbacks.ToArray ();
			foreach (var callback in callbacks)
				(callback as IComponentCallbacks2)?.OnTrimMemory (level);
		}

		public interface IActivityLifecycleCallbacks : IJavaObject {
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}

	public class Activity : Context {

		internal Application application;

		public Application Application {
			get { return application; }
		}

		public override Context ApplicationContext {
			get { return application; }
		}

		protected internal virtual void OnCreate (Bundle savedInstanceState)
		{
			application.DispatchActivity (callback => callback.OnActivityCreated (this, savedInstanceState));
		}

		protected internal virtual void OnStart ()
		{
			application.DispatchActivity (callback => callback.OnActivityStarted (this));
		}

		protected internal virtual void OnResume ()
		{
			application.DispatchActivity (callback => callback.OnActivityResumed (this));
		}

		protected internal virtual void OnPause ()
		{
			application.DispatchActivity (callback => callback.OnActivityPaused (this));
		}

		protected internal virtual void OnStop ()
		{
			application.DispatchActivity (callback => callback.OnActivityStopped (this));
		}
	}

	public class Instrumentation {

		public Activity NewActivity (Type activityType, Application application)
		{
			// Needs a public parameterless constructor; unlike Android, no base context or intent
			// is attached, only the application.
			var activity = (Activity) Activator.CreateInstance (activityType);
			activity.application = application;
			return activity;
		}

		public void CallActivityOnCreate (Activity activity, Bundle icicle) { activity.OnCreate (icicle); }
		public void CallActivityOnStart (Activity activity) { activity.OnStart (); }
		public void CallActivityOnResume (Activity activity) { activity.OnResume (); }
		public void CallActivityOnPause (Activity activity) { activity.OnPause (); }
		public void CallActivityOnStop (Activity activity) { activity.OnStop (); }
	}
}
