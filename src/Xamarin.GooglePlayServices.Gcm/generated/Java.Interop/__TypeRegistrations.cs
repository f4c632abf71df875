/*
 * Maps Java class names in the GCM and instance-ID packages to managed types. RegisterPackages
 * gives TypeManager the two package prefixes and their lookup delegates, listed in the same order.
 * Each delegate builds its table of "java/name:Managed.Name" strings on its first call and
 * resolves the class through Lookup.
 */
namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[] package_com_google_android_gms_gcm_mappings;
		static string[] package_com_google_android_gms_iid_mappings;

		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{"com/google/android/gms/gcm", "com/google/android/gms/iid"},
			new System.Converter<string, System.Type>[]{lookup_com_google_android_gms_gcm_package, lookup_com_google_android_gms_iid_package});
		}

		/// <summary>
		/// A null from LookupTypeMapping means the class is not in the table. A found name goes to
		/// Type.GetType, which also returns null if no loaded type has that name.
		/// </summary>
		static System.Type Lookup (string[] mappings, string javaType)
		{
			string  n = TypeManager.LookupTypeMapping (mappings, javaType);
			if (n == null)
				return null;
			return System.Type.GetType (n);
		}

		static System.Type lookup_com_google_android_gms_gcm_package (string klass)
		{
			// The table is built on the first lookup and kept in the static field for later calls.
			if (package_com_google_android_gms_gcm_mappings == null) {
				package_com_google_android_gms_gcm_mappings = new string[]{
					"com/google/android/gms/gcm/GcmListenerService:Android.Gms.Gcm.GcmListenerService",
					"com/google/android/gms/gcm/GcmNetworkManager:Android.Gms.Gcm.GcmNetworkManager",
					"com/google/android/gms/gcm/GcmPubSub:Android.Gms.Gcm.GcmPubSub",
					"com/google/android/gms/gcm/GcmReceiver:Android.Gms.Gcm.GcmReceiver",
					"com/google/android/gms/gcm/GcmTaskService:Android.Gms.Gcm.GcmTaskService",
					"com/google/android/gms/gcm/GoogleCloudMessaging:Android.Gms.Gcm.GoogleCloudMessaging",
					"com/google/android/gms/gcm/PendingCallback:Android.Gms.Gcm.PendingCallback",
					"com/google/android/gms/gcm/Task:Android.Gms.Gcm.Task",
					"com/google/android/gms/gcm/Task$Builder:Android.Gms.Gcm.Task/Builder",
					"com/google/android/gms/gcm/TaskParams:Android.Gms.Gcm.TaskParams",
				};
			}
			return Lookup (package_com_google_android_gms_gcm_mappings, klass);
		}

		static System.Type lookup_com_google_android_gms_iid_package (string klass)
		{
			// This follows the same lazy pattern, but the managed names here sit under
			// Android.Gms.Gcm.Iid, not Android.Gms.Iid.
			if (package_com_google_android_gms_iid_mappings == null) {
				package_com_google_android_gms_iid_mappings = new string[]{
					"com/google/android/gms/iid/InstanceID:Android.Gms.Gcm.Iid.InstanceID",
					"com/google/android/gms/iid/InstanceIDListenerService:Android.Gms.Gcm.Iid.InstanceIDListenerService",
					"com/google/android/gms/iid/MessengerCompat:Android.Gms.Gcm.Iid.MessengerCompat",
				};
			}
			return Lookup (package_com_google_android_gms_iid_mappings, klass);
		}
	}
}
