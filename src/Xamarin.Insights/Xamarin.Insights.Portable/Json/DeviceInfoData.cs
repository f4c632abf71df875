namespace Xamarin.InsightsCore.Json
{
	using System;

	using static Xamarin.Insights;

	using Xamarin.InsightsCore.Attributes;

	/// <summary>
	/// Device info data representing fields we want to upload that don't change during our runtime.
	/// </summary>
	internal class DeviceInfoData
	{
		/// <summary>
		/// ApplicationID and PlatformID carry no JsonFieldType, so no collection setting applies to
		/// them.
		/// </summary>
		public string ApplicationID;
		public string PlatformID;

		/// <summary>
		/// Drive names, free space and size
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public Drive[] Drives;

		/// <summary>
		/// iOS Only - Indication that device is jailbroken
		/// </summary>
		[JsonFieldType(CollectionTypes.Jailbroken)]
		public Boolean Jailbroken;

		/// <summary>
		/// Device manufacturer
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public string Manufacturer;

		/// <summary>
		/// Mobile operator, if any
		/// </summary>
		[JsonFieldType(CollectionTypes.NetworkInfo)]
		public string MobileOperator;

		/// <summary>
		/// Device model
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public string Model;

		/// <summary>
		/// Operating system
		/// </summary>
		public string OS;

		/// <summary>
		/// Device size in meters
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public DeviceResolution PhysicalSize;

		/// <summary>
		/// Screen resolution
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public DeviceResolution Resolution;

		/// <summary>
		/// Device total memory (not free)
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public long TotalMemory;

		#region internal
		/// <summary>
		/// Number of CPUs
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public int CpuCount;

		/// <summary>
		/// The current culture's name, such as en-US.
		/// </summary>
		[JsonFieldType(CollectionTypes.Locale)]
		public string Locale;

		/// <summary>
		/// Version of Xamarin SDK on device
		/// </summary>
		[JsonFieldType(CollectionTypes.HardwareInfo)]
		public string Version;
		#endregion
	}

	/// <summary>
	/// Android fills in only one entry: the drive that holds the app's base directory.
	/// </summary>
	internal class Drive
	{
		public string Name;
		/// <summary>
		/// Total bytes of the drive, not free space; DeviceState carries free space.
		/// </summary>
		public long Size;
	}
}
