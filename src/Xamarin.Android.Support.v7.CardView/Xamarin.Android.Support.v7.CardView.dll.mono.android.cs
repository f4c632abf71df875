/*
 * Registers the "android/support/v7/cardview" Java package with TypeManager, so Java class names
 * in it resolve to .NET types through a table of "javaName:ManagedName" entries that is built on
 * first use.
 */
namespace Java.Interop {
	
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			Java.Interop.TypeManager.RegisterPackages (
					new string[] { "android/support/v7/cardview" },
					new System.Converter<string, System.Type>[] { lookup_android_support_v7_cardview_package });
		}
		
		private static System.Type Lookup (string[] mappings, string javaType)
		{
			string name = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no mapping yields null instead of a Type lookup.
			if (name == null)
				return null;
			return System.Type.GetType (name);
		}

		static string[] package_android_support_v7_cardview_mappings;
		
		static System.Type lookup_android_support_v7_cardview_package
				(string klass)
		{
			// The table is built once and reused on later lookups.
			if (package_android_support_v7_cardview_mappings == null) {
				package_android_support_v7_cardview_mappings = new string[]{
				"android/support/v7/cardview/BuildConfig:Android.Support.V7.CardView.BuildConfig",
				};
			}
			return Lookup (package_android_support_v7_cardview_mappings, klass);
		}
	}
}
