namespace Xamarin.InsightsCore.Json
{
	using System;

	using static Xamarin.Insights;

	using Xamarin.InsightsCore.Attributes;

	/// <summary>
	/// Device state data that may change during our runtime.
	/// </summary>
	internal class DeviceState
	{
		/// <summary>
		/// Battery level from 0 to 1. -1 on Simulator
		/// </summary>
		[JsonFieldType(CollectionTypes.OSInfo)]
		public float BatteryLevel;

		/// <summary>
		/// True if battery is charging (iOS Simulator is always true)
		/// </summary>
		[JsonFieldType(CollectionTypes.OSInfo)]
		public Boolean Charging;

		/// <summary>
		/// Portrait, LandscapeLeft, etc.,
		/// </summary>
		[JsonFieldType(CollectionTypes.OSInfo)]
		public string DeviceOrientation;

		/// <summary>
		/// Amount of free space in the file system
		/// </summary>
		[JsonFieldType(CollectionTypes.OSInfo)]
		public long FreeSpace;

		/// <summary>
		/// Memory usage of the application
		/// </summary>
		[JsonFieldType(CollectionTypes.OSInfo)]
		public long MemoryUse;

		/// <summary>
		/// None, Slow2g, 2g, 3g etc
		/// </summary>
		[JsonFieldType(CollectionTypes.NetworkInfo)]
		public string NetworkState;

		/// <summary>
		/// Total memory available total
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public long TotalMemory;
	}
}
