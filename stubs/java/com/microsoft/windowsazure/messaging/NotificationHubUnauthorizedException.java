// Stand-in for the Notification Hubs SDK's NotificationHubUnauthorizedException (com.microsoft.windowsazure.messaging): the hub's 401 answer.
package com.microsoft.windowsazure.messaging;

public class NotificationHubUnauthorizedException extends NotificationHubException {
	NotificationHubUnauthorizedException() {
		super("Unauthorized: the hub has no rule for this key name, or the request has no key", 401);
	}
}
