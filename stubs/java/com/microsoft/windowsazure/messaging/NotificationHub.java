// Stand-in for the Notification Hubs SDK's NotificationHub (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
// Each object keeps the ids of the registrations that it made (as the SDK keeps them in an app's preferences), the native one
// under one name and each template under its name, so that registering again updates the same registration.
package com.microsoft.windowsazure.messaging;

import java.util.HashMap;
import java.util.Map;

import android.content.Context;

import com.microsoft.windowsazure.messaging.Registration.RegistrationType;

public class NotificationHub {
	private static final String NATIVE_REGISTRATION_NAME = "$Default";

	private String mNotificationHubPath;
	private String mConnectionString;
	private final Map<String, String> mRegistrationIds = new HashMap<String, String>();

	public NotificationHub(String notificationHubPath, String connectionString, Context context) {
		setNotificationHubPath(notificationHubPath);
		setConnectionString(connectionString);
		if (context == null) {
			throw new IllegalArgumentException("context is null");
		}
	}

	public String getConnectionString() {
		return mConnectionString;
	}

	public void setConnectionString(String connectionString) {
		if (connectionString == null || connectionString.isEmpty()) {
			throw new IllegalArgumentException("connectionString is null or empty");
		}
		if (!ConnectionString.parse(connectionString).containsKey("Endpoint")) {
			throw new IllegalArgumentException("connectionString has no Endpoint");
		}
		mConnectionString = connectionString;
	}

	public String getNotificationHubPath() {
		return mNotificationHubPath;
	}

	public void setNotificationHubPath(String notificationHubPath) {
		if (notificationHubPath == null || notificationHubPath.isEmpty()) {
			throw new IllegalArgumentException("notificationHubPath is null or empty");
		}
		mNotificationHubPath = notificationHubPath;
	}

	public Registration register(String pnsHandle, String... tags) throws Exception {
		Registration registration = PnsSpecificRegistrationFactory.getInstance().createNativeRegistration(mNotificationHubPath);
		return register(NATIVE_REGISTRATION_NAME, registration, pnsHandle, tags);
	}

	public TemplateRegistration registerTemplate(String pnsHandle, String templateName, String template, String... tags) throws Exception {
		TemplateRegistration registration = PnsSpecificRegistrationFactory.getInstance().createTemplateRegistration(mNotificationHubPath);
		return registerTemplate(registration, pnsHandle, templateName, template, tags);
	}

	public Registration registerBaidu(String userId, String channelId, String... tags) throws Exception {
		Registration registration = PnsSpecificRegistrationFactory.getInstance().createNativeRegistration(RegistrationType.baidu, mNotificationHubPath);
		return register(NATIVE_REGISTRATION_NAME, registration, getBaiduPnsHandle(userId, channelId), tags);
	}

	public TemplateRegistration registerBaiduTemplate(String userId, String channelId, String templateName, String template, String... tags) throws Exception {
		TemplateRegistration registration = PnsSpecificRegistrationFactory.getInstance().createTemplateRegistration(RegistrationType.baidu, mNotificationHubPath);
		return registerTemplate(registration, getBaiduPnsHandle(userId, channelId), templateName, template, tags);
	}

	// A Baidu registration's PNS handle: "userId-channelId"
	private static String getBaiduPnsHandle(String userId, String channelId) {
		if (userId == null || userId.isEmpty() || channelId == null || channelId.isEmpty()) {
			throw new IllegalArgumentException("userId or channelId is null or empty");
		}
		return userId + "-" + channelId;
	}

	private TemplateRegistration registerTemplate(TemplateRegistration registration, String pnsHandle, String templateName, String template, String[] tags) throws Exception {
		registration.mName = templateName;
		registration.mBodyTemplate = template;
		register(templateName, registration, pnsHandle, tags);
		return registration;
	}

	// Updates the registration kept under this name, or where there is none, or the hub no longer holds it, registers anew;
	// the registration comes back as the hub holds it
	private Registration register(String name, Registration registration, String pnsHandle, String[] tags) throws Exception {
		if (pnsHandle == null || pnsHandle.isEmpty()) {
			throw new IllegalArgumentException("pnsHandle is null or empty");
		}
		registration.mPNSHandle = pnsHandle;
		registration.addTags(tags);
		registration.mRegistrationId = mRegistrationIds.get(name);
		NotificationHubService hub = connect();
		String description = null;
		if (registration.mRegistrationId != null) {
			try {
				description = hub.update(registration);
			} catch (RegistrationGoneException e) {
				// registered anew below, once
			}
		}
		if (description == null) {
			description = hub.create(registration);
		}
		registration.loadXml(description);
		mRegistrationIds.put(name, registration.mRegistrationId);
		return registration;
	}

	public void unregister() throws Exception {
		unregister(NATIVE_REGISTRATION_NAME);
	}

	public void unregisterTemplate(String templateName) throws Exception {
		unregister(templateName);
	}

	private void unregister(String name) throws Exception {
		String registrationId = mRegistrationIds.get(name);
		if (registrationId != null) {
			NotificationHubService hub = connect();
			mRegistrationIds.remove(name);
			hub.delete(registrationId);
		}
	}

	// Deletes every registration of this handle on the hub, and forgets the kept ids
	public void unregisterAll(String pnsHandle) throws Exception {
		NotificationHubService hub = connect();
		for (String registrationId : hub.getRegistrationIds(pnsHandle)) {
			hub.delete(registrationId);
		}
		mRegistrationIds.clear();
	}

	private NotificationHubService connect() throws NotificationHubUnauthorizedException {
		return NotificationHubService.connect(ConnectionString.parse(mConnectionString), mNotificationHubPath);
	}
}
