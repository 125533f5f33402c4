/*
 * Registers the "bolts" Java package with the type manager so Java class names can be mapped to
 * managed binding types. A lookup searches a table of "javaName:ManagedName" strings, which is
 * built on first use. The managed name it finds is then resolved with Type.GetType.
 */
using System;

namespace Java.Interop {

	class __TypeRegistrations {
		static string[] package_bolts_mappings = null;

		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			// The package prefix and its lookup function are paired by their position in the two
			// arrays.
			TypeManager.RegisterPackages (
					new string [] { "bolts" },
					new Converter<string, Type> [] { lookup_bolts_package }
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Returns null when the Java name has no entry, so unmapped classes produce no Type.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_bolts_package (string klass)
		{
			// The table is built on the first lookup and kept in the static field for later calls;
			// inner classes use "$" on the Java side, as in bolts/Task$TaskCompletionSource.
			if (package_bolts_mappings == null)
				package_bolts_mappings = new string[] {
					"bolts/AggregateException:BoltsSdk.AggregateException",
					"bolts/AppLink:BoltsSdk.AppLink",
					"bolts/AppLink$Target:BoltsSdk.AppLink/Target",
					"bolts/AppLinkNavigation:BoltsSdk.AppLinkNavigation",
					"bolts/AppLinkNavigation$NavigationResult:BoltsSdk.AppLinkNavigation/NavigationResult",
					"bolts/AppLinks:BoltsSdk.AppLinks",
					"bolts/Bolts:BoltsSdk.Bolts",
					"bolts/BuildConfig:BoltsSdk.BuildConfig",
					"bolts/CancellationToken:BoltsSdk.CancellationToken",
					"bolts/CancellationTokenRegistration:BoltsSdk.CancellationTokenRegistration",
					"bolts/CancellationTokenSource:BoltsSdk.CancellationTokenSource",
					"bolts/Capture:BoltsSdk.Capture",
					"bolts/MeasurementEvent:BoltsSdk.MeasurementEvent",
					"bolts/Task:BoltsSdk.Task",
					"bolts/Task$TaskCompletionSource:BoltsSdk.Task/TaskCompletionSource",
					"bolts/WebViewAppLinkResolver:BoltsSdk.WebViewAppLinkResolver",
				};
			return Lookup (package_bolts_mappings, klass);
		}
	}
}
