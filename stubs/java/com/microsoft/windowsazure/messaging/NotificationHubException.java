// Stand-in for the Notification Hubs SDK's NotificationHubException (com.microsoft.windowsazure.messaging): an error answer of the hub, with its HTTP status code.
package com.microsoft.windowsazure.messaging;

public class NotificationHubException extends Exception {
	private final int mStatusCode;

	NotificationHubException(String message, int statusCode) {
		super(message);
		mStatusCode = statusCode;
	}

	public int getStatusCode() {
		return mStatusCode;
	}
}
