// Stand-in for Xamarin.Android's Android.OS: the device's build values; memory and CPU time of this process
// from System.Diagnostics; the battery extras of the sticky battery broadcast.
using System;

namespace Android.OS {

	public enum BuildVersionCodes {
		IceCreamSandwich = 14,
		Lollipop = 21,
	}

	public static class Build {

		public static string Manufacturer = "unknown";
		public static string Model = "GalreRo stand-in device";

		public static class VERSION {
			public static string Release = "5.0";
			public static BuildVersionCodes SdkInt = BuildVersionCodes.Lollipop;
		}
	}

	public class Bundle : Java.Lang.Object {
	}

	public static class Debug {

		public class MemoryInfo {
			public int TotalPss;
		}

		// in kB
		public static void GetMemoryInfo (MemoryInfo memoryInfo)
		{
			memoryInfo.TotalPss = (int) (Environment.WorkingSet / 1024);
		}
	}

	public static class Process {

		// in ms
		public static long ElapsedCpuTime {
			get { return (long) System.Diagnostics.Process.GetCurrentProcess ().TotalProcessorTime.TotalMilliseconds; }
		}
	}

	public static class BatteryManager {
		public const string ExtraLevel = "level";
		public const string ExtraScale = "scale";
		public const string ExtraStatus = "status";
	}

	public enum BatteryStatus {
		Charging = 2,
		Discharging = 3,
	}
}
