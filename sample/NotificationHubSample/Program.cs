/*
 * Runs a notification hub client through one session on the app context, in order: it registers
 * natively with two tags, registers a named template, and unregisters both. It then builds a
 * second hub on a connection string whose rule name is NoSuchRule and registers inside a try,
 * printing the status code of any NotificationHubException.
 */
using System;
using Android.App;
using Java.Net;
using WindowsAzure.Messaging;

namespace NotificationHubSample
{
	// An app's part: its context, a listen connection string, a hub, a native and a template registration, then unregistering
	static class Program
	{
		static void Main ()
		{
			var context = Application.Context;
			var connectionString = ConnectionString.CreateUsingSharedAccessKeyWithListenAccess (new URI ("sb://sample.servicebus.windows.net/"), "listen-secret");
			Console.WriteLine ($"Connection string: {connectionString}");

			var hub = new NotificationHub ("sample-hub", connectionString, context);
			var registration = hub.Register ("device-token", "news", "sports");
			Console.WriteLine ($"{registration.GetType ().Name}: {registration}");

			// The template's $(message) placeholder is filled by the hub from the message property
			// of each notification sent to the template.
			var template = hub.RegisterTemplate ("device-token", "greeting", "{\"data\":{\"message\":\"$(message)\"}}", "news");
			Console.WriteLine ($"Template registration: {template.TemplateName}, body {template.BodyTemplate}");

			hub.UnregisterTemplate ("greeting");
			hub.Unregister ();
			Console.WriteLine ("Unregistered both");

			try {
				var wrongKey = ConnectionString.CreateUsingSharedAccessKey (new URI ("sb://sample.servicebus.windows.net/"), "NoSuchRule", "secret");
				new NotificationHub ("sample-hub", wrongKey, context).Register ("device-token");
			} catch (NotificationHubException e) {
				Console.WriteLine ($"Hub error {e.StatusCode}: {e.Message}");
			}
		}
	}
}
