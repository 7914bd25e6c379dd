/*
 * Tests the shared PnsSpecificRegistrationFactory instance: switching its registration type
 * changes the handle field name, the API origin and the kind of registration every hub then makes.
 * The switching test restores Gcm in finally, so the other tests again see the default.
 */
using Xunit;

namespace WindowsAzure.Messaging.Tests
{
	public class PnsSpecificRegistrationFactoryTests
	{
		[Fact]
		public void TheRegistrationTypeChangesWhatIsMade ()
		{
			var factory = PnsSpecificRegistrationFactory.Instance;
			// Gcm is the default before any change.
			Assert.Equal ("GcmRegistrationId", factory.PNSHandleFieldName);
			try {
				factory.SetRegistrationType (Registration.RegistrationType.Adm);
				Assert.Equal ("AndroidSdk-adm", factory.APIOrigin);
				Assert.Equal ("AdmRegistrationId", factory.PNSHandleFieldName);
				var registration = NotificationHubTests.NewHub ("adm").Register ("handle");
				// An Adm registration is not a GcmNativeRegistration; it arrives through the
				// abstract type's Invoker.
				Assert.Equal ("RegistrationInvoker", registration.GetType ().Name);
				Assert.Contains ("<AdmRegistrationId>handle</AdmRegistrationId>", registration.ToString ());
				Assert.StartsWith ("<AdmRegistrationDescription>", factory.CreateNativeRegistration ("adm").ToString ());
				Assert.StartsWith ("<AdmTemplateRegistrationDescription>", factory.CreateTemplateRegistration ("adm").ToString ());
				factory.SetRegistrationType (Registration.RegistrationType.Baidu);
				Assert.Equal ("BaiduUserIdChannelId", factory.PNSHandleFieldName);
			} finally {
				// Restored even when an assertion fails, so a failure here cannot leave the shared
				// factory on Adm or Baidu for the other tests.
				factory.SetRegistrationType (Registration.RegistrationType.Gcm);
			}
			// With Gcm restored, the factory again makes the Gcm classes.
			Assert.IsType<GcmNativeRegistration> (factory.CreateNativeRegistration ("gcm"));
			Assert.IsType<GcmTemplateRegistration> (factory.CreateTemplateRegistration ("gcm"));
		}

		[Fact]
		public void IsTemplateRegistrationTellsATemplateDescriptionFromANativeOne ()
		{
			var factory = PnsSpecificRegistrationFactory.Instance;
			// Decides from the XML text alone, given a native and a template description made by
			// the factory.
			Assert.False (factory.IsTemplateRegistration (factory.CreateNativeRegistration ("hub").ToString ()));
			Assert.True (factory.IsTemplateRegistration (factory.CreateTemplateRegistration ("hub").ToString ()));
		}
	}
}
