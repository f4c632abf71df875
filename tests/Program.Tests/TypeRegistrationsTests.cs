/*
 * Checks, for each assembly, that running its registration type's RegisterPackages and lookup
 * methods lets TypeManager map every listed Java name to its managed type, while names outside the
 * lists map to null.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;
using Xunit;

namespace Program.Tests
{
	public class TypeRegistrationsTests
	{
		// Runs the part's registrations as the runtime does, then resolves every Java name that its mappings hold.
		[Theory]
		[InlineData ("Xamarin.Android.Support.v7.CardView", "android/support/v7/cardview/CardView")]
		[InlineData ("GalreRo.Android", "android/support/v7/gridlayout/GridLayout")]
		[InlineData ("Xamarin.GooglePlayServices.Analytics", "com/google/android/gms/analytics/Logger")]
		[InlineData ("Xamarin.GooglePlayServices.Gcm", "com/google/android/gms/gcm/Unknown")]
		public void MappedJavaNamesResolveToTheirManagedTypes (string assemblyName, string unmappedName)
		{
			// Passing true makes GetType throw if the type is missing.
			var registrations = Assembly.Load (assemblyName).GetType ("Java.Interop.__TypeRegistrations", true);
			registrations.GetMethod ("RegisterPackages").Invoke (null, null);

			var flags = BindingFlags.Static | BindingFlags.NonPublic;
			// Each lookup is invoked only to run it. Its result is discarded.
			foreach (var lookup in registrations.GetMethods (flags).Where (m => m.Name.StartsWith ("lookup_")))
				lookup.Invoke (null, new object[] { "" });
			// Every static non-public field is cast to string[], and a field of any other type
			// throws.
			var mappings = registrations.GetFields (flags).SelectMany (f => (string[]) f.GetValue (null)).ToList ();

			Assert.NotEmpty (mappings);
			foreach (var mapping in mappings) {
				// An entry reads Java:managed; "a/B:N.C/D" splits into a/B and N.C/D.
				var names = mapping.Split (':');
				var type = TypeManager.GetJavaToManagedType (names [0]);
				// '/' becomes '+' so N.C/D matches the FullName N.C+D.
				Assert.Equal (names [1].Replace ('/', '+'), type?.FullName);
				Assert.Equal (names [0], type.GetCustomAttribute<RegisterAttribute> ().Name);
			}
			Assert.Null (TypeManager.GetJavaToManagedType (unmappedName));
			Assert.Null (TypeManager.GetJavaToManagedType ("org/example/nobody/Registered"));
		}
	}
}
