// Stand-in for the Notification Hubs SDK's NotificationHubResourceNotFoundException (com.microsoft.windowsazure.messaging): the hub's 404 answer.
package com.microsoft.windowsazure.messaging;

public class NotificationHubResourceNotFoundException extends NotificationHubException {
	NotificationHubResourceNotFoundException(String registrationId) {
		super("Not found: the hub holds no registration " + registrationId, 404);
	}
}
