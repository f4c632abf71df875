// Stand-in for Xamarin.Android's Android.Util: the log writes to standard error; the display metrics.
using System;

namespace Android.Util {

	public static class Log {

		static int Write (char level, string tag, string msg)
		{
			Console.Error.WriteLine ("{0}/{1}: {2}", level, tag, msg);
			// Returns 0, where Android's Log returns the bytes written.
			return 0;
		}

		public static int Error (string tag, string msg) { return Write ('E', tag, msg); }
		public static int Info (string tag, string msg) { return Write ('I', tag, msg); }
		public static int Verbose (string tag, string msg) { return Write ('V', tag, msg); }
		public static int Warn (string tag, string msg) { return Write ('W', tag, msg); }
	}
}

namespace Android.Util {

	public class DisplayMetrics : Java.Lang.Object {
		public int WidthPixels;
		public int HeightPixels;
		public float Xdpi;
		public float Ydpi;
	}
}
