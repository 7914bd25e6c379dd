// Stand-in for the Notification Hubs SDK's RegistrationGoneException (com.microsoft.windowsazure.messaging): the hub's 410 answer to an update of a registration that it no longer holds.
package com.microsoft.windowsazure.messaging;

public class RegistrationGoneException extends Exception {
	RegistrationGoneException(String registrationId) {
		super("Gone: the hub no longer holds registration " + registrationId);
	}
}
