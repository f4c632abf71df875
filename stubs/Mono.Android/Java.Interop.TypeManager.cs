// Stand-in for Xamarin.Android's Java.Interop.TypeManager: keeps the Java package lookups that each
// binding assembly registers at start-up and resolves Java class names to managed types through them.
using System;
using System.Collections.Generic;

namespace Java.Interop {

	public static class TypeManager {

		static readonly Dictionary<string, List<Converter<string, Type>>> packageLookups = new Dictionary<string, List<Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (packageLookups) {
				for (int i = 0; i < packages.Length; i++) {
					if (!packageLookups.TryGetValue (packages [i], out var list))
						packageLookups [packages [i]] = list = new List<Converter<string, Type>> ();
					list.Add (lookups [i]);
				}
			}
		}

		// mappings are "java/Name:Managed.Name" entries; a nested "/" in the managed name is given in CLR form "+"
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			foreach (string mapping in mappings)
				if (mapping.StartsWith (prefix, StringComparison.Ordinal))
					return mapping.Substring (prefix.Length).Replace ('/', '+');
			return null;
		}

		// Host side: the managed type of a Java class name, through the lookups registered for its package
		public static Type GetJavaToManagedType (string javaClassName)
		{
			int slash = javaClassName.LastIndexOf ('/');
			Converter<string, Type>[] lookups;
			lock (packageLookups) {
				if (slash < 0 || !packageLookups.TryGetValue (javaClassName.Substring (0, slash), out var list))
					return null;
				lookups = list.ToArray ();
			}
			foreach (var lookup in lookups) {
				Type type = lookup (javaClassName);
				if (type != null)
					return type;
			}
			return null;
		}
	}
}
