// Stand-in for Xamarin.Android's Android.Provider: the device's secure settings, its Android ID among them.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Provider {

	public static class Settings {

		public static class Secure {

			public const string AndroidId = "android_id";

			// the Android ID is made when the device first starts: 64 random bits in hex
			static readonly Dictionary<string, string> values = new Dictionary<string, string> {
				{ AndroidId, ((ulong) Random.Shared.NextInt64 ()).ToString ("x16") },
			};

			public static string GetString (ContentResolver resolver, string name)
			{
				lock (values)
					return values.TryGetValue (name, out var value) ? value : null;
			}
		}
	}
}
