/*
 * Resolves Java class names in the messaging package to managed types on demand. RegisterPackages
 * hands the runtime's TypeManager one package prefix together with one lookup delegate. When a
 * managed type is needed for a Java class under that prefix, the delegate builds the mapping table
 * on first use and passes it, with the class name, to Lookup. Lookup asks TypeManager for the
 * managed type name and loads that type by name, returning null when the class has no mapping.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// The two arrays each hold one entry: the package prefix in the first and the delegate
		/// that resolves classes under it in the second.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{"com/microsoft/windowsazure/messaging"},
					new System.Converter<String, System.Type>[]{lookup_com_microsoft_windowsazure_messaging_package}
				);
		}

		/// <summary>
		/// Null until the first lookup, then filled once and reused. Each entry reads
		/// "javaName:managedName"; a nested Java class written with $ maps to a nested managed type
		/// written with /, as Registration$RegistrationType maps to
		/// WindowsAzure.Messaging.Registration/RegistrationType.
		/// </summary>
		static string[] package_com_microsoft_windowsazure_messaging_mappings;

		static System.Type Lookup (string[] mappings, string javaType)
		{
			// A Java class with no entry in the table gives null, which is passed straight back to
			// the caller.
			string t  = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			// The managed name has no assembly part, so Type.GetType searches only the calling
			// assembly and the core library, and returns null if the type is in neither.
			return System.Type.GetType (t);
		}

		static System.Type lookup_com_microsoft_windowsazure_messaging_package (string klass)
		{
			// The table is built on the first call only; later calls reuse the same array.
			if (package_com_microsoft_windowsazure_messaging_mappings == null) {
				package_com_microsoft_windowsazure_messaging_mappings	= new string[] {
					"com/microsoft/windowsazure/messaging/AdmNativeRegistration:WindowsAzure.Messaging.AdmNativeRegistration",
					"com/microsoft/windowsazure/messaging/AdmTemplateRegistration:WindowsAzure.Messaging.AdmTemplateRegistration",
					"com/microsoft/windowsazure/messaging/BaiduNativeRegistration:WindowsAzure.Messaging.BaiduNativeRegistration",
					"com/microsoft/windowsazure/messaging/BaiduTemplateRegistration:WindowsAzure.Messaging.BaiduTemplateRegistration",
					"com/microsoft/windowsazure/messaging/BuildConfig:WindowsAzure.Messaging.BuildConfig",
					"com/microsoft/windowsazure/messaging/ConnectionString:WindowsAzure.Messaging.ConnectionString",
					"com/microsoft/windowsazure/messaging/GcmNativeRegistration:WindowsAzure.Messaging.GcmNativeRegistration",
					"com/microsoft/windowsazure/messaging/GcmTemplateRegistration:WindowsAzure.Messaging.GcmTemplateRegistration",
					"com/microsoft/windowsazure/messaging/NotificationHub:WindowsAzure.Messaging.NotificationHub",
					"com/microsoft/windowsazure/messaging/NotificationHubException:WindowsAzure.Messaging.NotificationHubException",
					"com/microsoft/windowsazure/messaging/NotificationHubResourceNotFoundException:WindowsAzure.Messaging.NotificationHubResourceNotFoundException",
					"com/microsoft/windowsazure/messaging/NotificationHubUnauthorizedException:WindowsAzure.Messaging.NotificationHubUnauthorizedException",
					"com/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory:WindowsAzure.Messaging.PnsSpecificRegistrationFactory",
					"com/microsoft/windowsazure/messaging/Registration:WindowsAzure.Messaging.Registration",
					"com/microsoft/windowsazure/messaging/Registration$RegistrationType:WindowsAzure.Messaging.Registration/RegistrationType",
					"com/microsoft/windowsazure/messaging/RegistrationGoneException:WindowsAzure.Messaging.RegistrationGoneException",
					"com/microsoft/windowsazure/messaging/TemplateRegistration:WindowsAzure.Messaging.TemplateRegistration",
				};
			}
			return Lookup (package_com_microsoft_windowsazure_messaging_mappings, klass);
			}
		}
}
