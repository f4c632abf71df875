/*
 * Connects Java class names from five Google Play Services packages to managed binding types for
 * the Android runtime. RegisterPackages hands TypeManager two parallel arrays, so the i-th package
 * prefix is served by the i-th converter delegate. Each converter fills its static mapping array
 * on its first call and reuses it on later calls. Each converter then hands that array to Lookup,
 * which turns the matching entry into a Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		/// <summary>
		/// Registers the converters with TypeManager; the class lookups below only happen through
		/// the delegates passed here.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Both arrays must keep the same length and order, because a package at one index is
			// paired only with the converter at that same index.
			TypeManager.RegisterPackages (
					new string[]{
						"com/google/android/gms/ads/identifier",
						"com/google/android/gms/analytics",
						"com/google/android/gms/analytics/ecommerce",
						"com/google/android/gms/analytics/internal",
						"com/google/android/gms/tagmanager",
					},
					new Converter<string, Type>[]{
						lookup_com_google_android_gms_ads_identifier_package,
						lookup_com_google_android_gms_analytics_package,
						lookup_com_google_android_gms_analytics_ecommerce_package,
						lookup_com_google_android_gms_analytics_internal_package,
						lookup_com_google_android_gms_tagmanager_package,
					}
			);
		}
		
		/// <summary>
		/// Shared by every per-package converter. It returns null when the Java name has no entry,
		/// or when the managed name cannot be resolved.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// The mapping strings have the form "java/ClassName:Managed.TypeName", with the Java
			// name on the left of the colon and the managed name on the right.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType is given a name with no assembly qualifier, so it only searches the
			// calling assembly and mscorlib. It returns null instead of throwing when nothing
			// matches.
			return t == null ? null : Type.GetType (t);
		}
		
		/// <summary>
		/// Stays null until the first lookup in this package, then holds the entries for the rest
		/// of the process.
		/// </summary>
		static string[] package_com_google_android_gms_ads_identifier_mappings;

		static Type lookup_com_google_android_gms_ads_identifier_package (string klass)
		{
			// The array is built lazily, so packages whose classes are never looked up never
			// allocate their tables.
			if (package_com_google_android_gms_ads_identifier_mappings == null) {
				package_com_google_android_gms_ads_identifier_mappings = new string[]{
					"com/google/android/gms/ads/identifier/AdvertisingIdClient:Android.Gms.Ads.Identifier.AdvertisingIdClient",
					"com/google/android/gms/ads/identifier/AdvertisingIdClient$Info:Android.Gms.Ads.Identifier.AdvertisingIdClient/Info",
				};
			}
			return Lookup (package_com_google_android_gms_ads_identifier_mappings, klass);
		}

		/// <summary>
		/// This is the largest table. Nested Java classes such as HitBuilders$EventBuilder get
		/// their own entries alongside their outer class.
		/// </summary>
		static string[] package_com_google_android_gms_analytics_mappings;

		/// <summary>
		/// For example, klass "com/google/android/gms/analytics/Tracker" matches the Tracker entry,
		/// so Lookup receives "Android.Gms.Analytics.Tracker" and resolves it through Type.GetType.
		/// </summary>
		static Type lookup_com_google_android_gms_analytics_package (string klass)
		{
			if (package_com_google_android_gms_analytics_mappings == null) {
				package_com_google_android_gms_analytics_mappings = new string[]{
					"com/google/android/gms/analytics/AnalyticsReceiver:Android.Gms.Analytics.AnalyticsReceiver",
					"com/google/android/gms/analytics/AnalyticsService:Android.Gms.Analytics.AnalyticsService",
					"com/google/android/gms/analytics/CampaignTrackingReceiver:Android.Gms.Analytics.CampaignTrackingReceiver",
					"com/google/android/gms/analytics/CampaignTrackingService:Android.Gms.Analytics.CampaignTrackingService",
					"com/google/android/gms/analytics/ExceptionReporter:Android.Gms.Analytics.ExceptionReporter",
					"com/google/android/gms/analytics/GoogleAnalytics:Android.Gms.Analytics.GoogleAnalytics",
					"com/google/android/gms/analytics/HitBuilders:Android.Gms.Analytics.HitBuilders",
					"com/google/android/gms/analytics/HitBuilders$AppViewBuilder:Android.Gms.Analytics.HitBuilders/AppViewBuilder",
					"com/google/android/gms/analytics/HitBuilders$EventBuilder:Android.Gms.Analytics.HitBuilders/EventBuilder",
					"com/google/android/gms/analytics/HitBuilders$ExceptionBuilder:Android.Gms.Analytics.HitBuilders/ExceptionBuilder",
					"com/google/android/gms/analytics/HitBuilders$HitBuilder:Android.Gms.Analytics.HitBuilders/HitBuilder",
					"com/google/android/gms/analytics/HitBuilders$ItemBuilder:Android.Gms.Analytics.HitBuilders/ItemBuilder",
					"com/google/android/gms/analytics/HitBuilders$ScreenViewBuilder:Android.Gms.Analytics.HitBuilders/ScreenViewBuilder",
					"com/google/android/gms/analytics/HitBuilders$SocialBuilder:Android.Gms.Analytics.HitBuilders/SocialBuilder",
					"com/google/android/gms/analytics/HitBuilders$TimingBuilder:Android.Gms.Analytics.HitBuilders/TimingBuilder",
					"com/google/android/gms/analytics/HitBuilders$TransactionBuilder:Android.Gms.Analytics.HitBuilders/TransactionBuilder",
					"com/google/android/gms/analytics/Logger$LogLevel:Android.Gms.Analytics.LoggerLogLevel",
					"com/google/android/gms/analytics/StandardExceptionParser:Android.Gms.Analytics.StandardExceptionParser",
					"com/google/android/gms/analytics/Tracker:Android.Gms.Analytics.Tracker",
				};
			}
			return Lookup (package_com_google_android_gms_analytics_mappings, klass);
		}

		static string[] package_com_google_android_gms_analytics_ecommerce_mappings;

		static Type lookup_com_google_android_gms_analytics_ecommerce_package (string klass)
		{
			if (package_com_google_android_gms_analytics_ecommerce_mappings == null) {
				package_com_google_android_gms_analytics_ecommerce_mappings = new string[]{
					"com/google/android/gms/analytics/ecommerce/Product:Android.Gms.Analytics.Ecommerce.Product",
					"com/google/android/gms/analytics/ecommerce/ProductAction:Android.Gms.Analytics.Ecommerce.ProductAction",
					"com/google/android/gms/analytics/ecommerce/Promotion:Android.Gms.Analytics.Ecommerce.Promotion",
				};
			}
			return Lookup (package_com_google_android_gms_analytics_ecommerce_mappings, klass);
		}

		static string[] package_com_google_android_gms_analytics_internal_mappings;

		/// <summary>
		/// Covers a single class; a klass that does not match it makes Lookup return null.
		/// </summary>
		static Type lookup_com_google_android_gms_analytics_internal_package (string klass)
		{
			if (package_com_google_android_gms_analytics_internal_mappings == null) {
				package_com_google_android_gms_analytics_internal_mappings = new string[]{
					"com/google/android/gms/analytics/internal/Command:Android.Gms.Analytics.Internal.Command",
				};
			}
			return Lookup (package_com_google_android_gms_analytics_internal_mappings, klass);
		}

		static string[] package_com_google_android_gms_tagmanager_mappings;

		static Type lookup_com_google_android_gms_tagmanager_package (string klass)
		{
			if (package_com_google_android_gms_tagmanager_mappings == null) {
				package_com_google_android_gms_tagmanager_mappings = new string[]{
					"com/google/android/gms/tagmanager/Container:Android.Gms.Tagmanager.Container",
					"com/google/android/gms/tagmanager/DataLayer:Android.Gms.Tagmanager.DataLayer",
					"com/google/android/gms/tagmanager/InstallReferrerReceiver:Android.Gms.Tagmanager.InstallReferrerReceiver",
					"com/google/android/gms/tagmanager/InstallReferrerService:Android.Gms.Tagmanager.InstallReferrerService",
					"com/google/android/gms/tagmanager/PreviewActivity:Android.Gms.Tagmanager.PreviewActivity",
					"com/google/android/gms/tagmanager/TagManager:Android.Gms.Tagmanager.TagManagerClass",
				};
			}
			return Lookup (package_com_google_android_gms_tagmanager_mappings, klass);
		}
	}
}
