/*
 * Maps Java class names in the gridlayout support package to managed types: RegisterPackages hands
 * TypeManager a per-package lookup delegate, which lazily builds a "java:managed" mapping table
 * and resolves a match by name.
 */
using Java.Interop;
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_android_support_v7_gridlayout_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] {"android/support/v7/gridlayout"},
					new Converter<string,Type>[] {lookup_android_support_v7_gridlayout_package}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no mapping entry yields null rather than an exception.
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_android_support_v7_gridlayout_package (string klass)
		{
			// The table is built on the first lookup only.
			if (package_android_support_v7_gridlayout_mappings == null)
				package_android_support_v7_gridlayout_mappings = new string [] {
					"android/support/v7/gridlayout/BuildConfig:Android.Support.V7.GridLayout.BuildConfig",
				};

			return Lookup (package_android_support_v7_gridlayout_mappings, klass);
		}
	}
}
