using System.Text.RegularExpressions;
using Android.App;
using Java.Net;
using Xunit;

// The factory's registration type is shared by every hub: the tests that change it must not run beside those that rely on it
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace WindowsAzure.Messaging.Tests
{
	public class NotificationHubTests
	{
		internal static readonly string ListenAccess = ConnectionString.CreateUsingSharedAccessKeyWithListenAccess (new URI ("sb://localhost/"), "secret");

		/// <summary>
		/// Each call makes a separate hub object; objects with the same path reach the same
		/// registrations, but each keeps its own last registration, as the RegisteringAgain test
		/// shows.
		/// </summary>
		internal static NotificationHub NewHub (string path) => new NotificationHub (path, ListenAccess, Application.Context);

		/// <summary>
		/// The lazy group stops at the first closing tag, so
		/// "&lt;RegistrationId&gt;abc&lt;/RegistrationId&gt;" gives "abc".
		/// </summary>
		static string RegistrationId (Registration registration) =>
			Regex.Match (registration.ToString (), "<RegistrationId>(.+?)</RegistrationId>").Groups [1].Value;

		[Fact]
		public void ConnectionStringsNameTheEndpointKeyNameAndSecret ()
		{
			var endpoint = new URI ("sb://localhost/");
			// The key name is passed through as given; the two helpers below only fix it to
			// DefaultFullSharedAccessSignature or DefaultListenSharedAccessSignature.
			Assert.Equal ("Endpoint=sb://localhost/;SharedAccessKeyName=Rule;SharedAccessKey=secret", ConnectionString.CreateUsingSharedAccessKey (endpoint, "Rule", "secret"));
			Assert.Equal ("Endpoint=sb://localhost/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=full", ConnectionString.CreateUsingSharedAccessKeyWithFullAccess (endpoint, "full"));
			Assert.Equal ("Endpoint=sb://localhost/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=listen", ConnectionString.CreateUsingSharedAccessKeyWithListenAccess (endpoint, "listen"));
		}

		[Fact]
		public void PathAndConnectionStringReadBackAndChange ()
		{
			var hub = NewHub ("properties");
			Assert.Equal ("properties", hub.NotificationHubPath);
			Assert.Equal (ListenAccess, hub.ConnectionString);
			var fullAccess = ConnectionString.CreateUsingSharedAccessKeyWithFullAccess (new URI ("sb://localhost/"), "secret");
			// Both properties are settable after construction, and the getters return the new
			// values.
			hub.NotificationHubPath = "renamed";
			hub.ConnectionString = fullAccess;
			Assert.Equal ("renamed", hub.NotificationHubPath);
			Assert.Equal (fullAccess, hub.ConnectionString);
		}

		[Fact]
		public void NullOrEmptyArgumentsAreRefused ()
		{
			// Each refusal's message names the argument at fault; Java exceptions arrive as
			// Java.Lang.Exception.
			Assert.Contains ("notificationHubPath", Assert.Throws<Java.Lang.Exception> (() => new NotificationHub ("", ListenAccess, Application.Context)).Message);
			Assert.Contains ("connectionString", Assert.Throws<Java.Lang.Exception> (() => new NotificationHub ("hub", null, Application.Context)).Message);
			var noEndpoint = Assert.Throws<Java.Lang.Exception> (() => new NotificationHub ("hub", "SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=secret", Application.Context));
			// A string with a key but no Endpoint part is refused as an IllegalArgumentException,
			// whose Java class name starts ToString.
			Assert.StartsWith ("java.lang.IllegalArgumentException: connectionString has no Endpoint", noEndpoint.ToString ());
			Assert.Contains ("context", Assert.Throws<Java.Lang.Exception> (() => new NotificationHub ("hub", ListenAccess, null)).Message);
		}

		[Fact]
		public void RegisterGivesANativeRegistrationWithTheHandleAndTags ()
		{
			var registration = Assert.IsType<GcmNativeRegistration> (NewHub ("native").Register ("handle", "a", "b"));
			// Under the default Gcm type the XML carries the id first, then the tags joined with
			// commas ("a,b"), then the handle as GcmRegistrationId.
			Assert.Matches ("^<GcmRegistrationDescription><RegistrationId>.+</RegistrationId>.*<Tags>a,b</Tags><GcmRegistrationId>handle</GcmRegistrationId>", registration.ToString ());
			// A registration without a PNS handle could never be reached: it is refused, not made
			Assert.Contains ("pnsHandle", Assert.Throws<Java.Lang.Exception> (() => NewHub ("native").Register ("")).Message);
		}

		[Fact]
		public void RegisteringAgainUpdatesTheKeptRegistration ()
		{
			var hub = NewHub ("again");
			var first = hub.Register ("handle", "a");
			var second = hub.Register ("new-handle", "b");
			// The second Register updates the kept registration, so the id stays the same.
			Assert.Equal (RegistrationId (first), RegistrationId (second));
			// The new tags replace the old ones, so only "b" is left, next to the new handle.
			Assert.Contains ("<Tags>b</Tags><GcmRegistrationId>new-handle</GcmRegistrationId>", second.ToString ());
			// A fresh hub object has no kept registration for this path, so it creates one with a
			// new id.
			Assert.NotEqual (RegistrationId (first), RegistrationId (NewHub ("again").Register ("handle")));
			// Moved to another hub, the kept id is not that hub's: registering there must not take over another device's registration
			var other = NewHub ("again-elsewhere").Register ("other-handle");
			hub.NotificationHubPath = "again-elsewhere";
			// After the path changes, Register must create a registration of its own on the new
			// hub rather than reuse the id of "other".
			Assert.NotEqual (RegistrationId (other), RegistrationId (hub.Register ("handle")));
		}

		[Fact]
		public void RegisteringAgainAfterTheHubDroppedTheRegistrationRegistersAnew ()
		{
			var hub = NewHub ("gone");
			var first = hub.Register ("handle");
			// UnregisterAll from another object deletes the server's registration behind the id
			// that hub still keeps.
			NewHub ("gone").UnregisterAll ("handle");
			// Register must notice that the kept id is gone and create a new registration instead
			// of updating it.
			Assert.NotEqual (RegistrationId (first), RegistrationId (hub.Register ("handle")));
			// Cleanup, so this registration does not remain on the hub.
			hub.Unregister ();
		}

		[Fact]
		public void RegisterTemplateGivesATemplateRegistration ()
		{
			// The body template's $(message) placeholder is passed through unchanged, as
			// TemplateName and BodyTemplate read back.
			var registration = Assert.IsType<GcmTemplateRegistration> (NewHub ("template").RegisterTemplate ("handle", "greeting", "{\"message\":\"$(message)\"}", "a"));
			Assert.Equal ("greeting", registration.TemplateName);
			Assert.Equal ("{\"message\":\"$(message)\"}", registration.BodyTemplate);
			Assert.Contains ("<Tags>a</Tags><GcmRegistrationId>handle</GcmRegistrationId>", registration.ToString ());
		}

		[Fact]
		public void BaiduRegistrationsAreTypedThroughTheInvokers ()
		{
			var hub = NewHub ("baidu");
			var registration = hub.RegisterBaidu ("user", "channel", "a");
			// The declared return type is the abstract Registration, so the object is made through
			// its Invoker.
			Assert.Equal ("RegistrationInvoker", registration.GetType ().Name);
			// The Baidu handle is the user id and the channel id joined by '-', as in
			// "user-channel".
			Assert.Contains ("<Tags>a</Tags><BaiduUserIdChannelId>user-channel</BaiduUserIdChannelId>", registration.ToString ());
			// A null channelId is refused, and the message names it.
			Assert.Contains ("channelId", Assert.Throws<Java.Lang.Exception> (() => hub.RegisterBaidu ("user", null)).Message);
			var template = hub.RegisterBaiduTemplate ("user", "channel", "greeting", "body");
			Assert.Equal ("TemplateRegistrationInvoker", template.GetType ().Name);
			Assert.Equal ("greeting", template.TemplateName);
			Assert.StartsWith ("<BaiduTemplateRegistrationDescription>", template.ToString ());
		}

		[Fact]
		public void UnregisterDropsOnlyTheNamedRegistration ()
		{
			var hub = NewHub ("unregister");
			var native = hub.Register ("handle");
			var template = hub.RegisterTemplate ("handle", "greeting", "body");
			hub.UnregisterTemplate ("greeting");
			// UnregisterTemplate drops only the template named "greeting"; the native registration
			// keeps its id.
			Assert.Equal (RegistrationId (native), RegistrationId (hub.Register ("handle")));
			// The template is gone, so registering it again gives a new id.
			Assert.NotEqual (RegistrationId (template), RegistrationId (hub.RegisterTemplate ("handle", "greeting", "body")));
			hub.Unregister ();
			// Unregister drops the native registration, so the next Register creates a new one.
			Assert.NotEqual (RegistrationId (native), RegistrationId (hub.Register ("handle")));
		}

		[Fact]
		public void UnregisterAllDeletesTheHandlesRegistrationsLeavingAnotherHubObjectsKeptOneToA404 ()
		{
			var other = NewHub ("unregister-all");
			var otherHandle = NewHub ("unregister-all");
			// Two objects on one path: "other" uses the same handle as hub, and otherHandle uses a
			// different handle.
			other.Register ("handle");
			otherHandle.Register ("other-handle");
			var hub = NewHub ("unregister-all");
			hub.Register ("handle");
			// Deletes every registration on the server for "handle", including the one "other"
			// keeps; hub's own Unregister afterwards does not throw.
			hub.UnregisterAll ("handle");
			hub.Unregister ();
			// The registration for "other-handle" survived UnregisterAll, so this succeeds.
			otherHandle.Unregister ();
			// The id "other" kept no longer exists on the server, which answers with 404, surfaced
			// as the not-found subclass.
			NotificationHubException e = Assert.Throws<NotificationHubResourceNotFoundException> (() => other.Unregister ());
			Assert.Equal (404, e.StatusCode);
		}

		[Fact]
		public void AKeyNameWithoutARuleOrNoKeyIsRefusedWith401 ()
		{
			var endpoint = new URI ("sb://localhost/");
			// Two refused cases: a key name with no matching rule, and full access with an empty
			// key.
			foreach (var connectionString in new [] { ConnectionString.CreateUsingSharedAccessKey (endpoint, "NoSuchRule", "secret"), ConnectionString.CreateUsingSharedAccessKeyWithFullAccess (endpoint, "") }) {
				var hub = new NotificationHub ("unauthorized", connectionString, Application.Context);
				// ThrowsAny accepts any NotificationHubException; the next line then pins the
				// exact subclass.
				var e = Assert.ThrowsAny<NotificationHubException> (() => hub.Register ("handle"));
				Assert.IsType<NotificationHubUnauthorizedException> (e);
				Assert.Equal (401, e.StatusCode);
			}
		}
	}
}
