/*
 * Listens for Android connectivity-change broadcasts and raises NetworkChanged with null event
 * args for each one received. Register and UnRegister are serialized by a lock and do nothing when
 * already in the requested state. Any failure while registering is rethrown as
 * InvalidAndroidContext.
 */
namespace Xamarin.InsightsCore
{
	using System;
	using Android.Content;
	using Android.Net;

	internal class NetworkChangeReceiver : BroadcastReceiver
	{
		private readonly Context context;
		public event EventHandler<EventArgs> NetworkChanged;
		private bool isRegistered;
		private readonly object syncRoot = new Object();

		public NetworkChangeReceiver(Context context)
		{
			this.context = context;
		}

		public void Register()
		{
			lock (this.syncRoot)
			{
				if (this.isRegistered)
				{
					return;
				}

				try
				{
					this.context.RegisterReceiver(this, new IntentFilter(ConnectivityManager.ConnectivityAction));
					this.isRegistered = true;
				}
				catch (Exception)
				{
					// The original exception is replaced, so callers see only
					// InvalidAndroidContext.
					throw new InvalidAndroidContext();
				}
			}
		}

		public void UnRegister()
		{
			lock (this.syncRoot)
			{
				if (!this.isRegistered)
				{
					return;
				}

				this.context.UnregisterReceiver(this);
				this.isRegistered = false;
			}
		}

		public override void OnReceive(Context context, Intent intent)
		{
			if (this.NetworkChanged == null)
			{
				return;
			}

			try
			{
				// The args are null, so subscribers must not read them; a NullReferenceException
				// from a subscriber is swallowed.
				this.NetworkChanged(this, null);
			}
			catch (NullReferenceException)
			{
			}
		}
	}
}
