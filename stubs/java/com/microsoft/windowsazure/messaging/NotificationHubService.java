// Stand-in for the Azure Notification Hubs service, which the SDK's requests reach: a plain in-memory hub per endpoint and
// hub path, made on first use, holding registration descriptions by id. Not a class of the SDK.
package com.microsoft.windowsazure.messaging;

import java.util.ArrayList;
import java.util.HashMap;
import java.util.List;
import java.util.Map;
import java.util.concurrent.atomic.AtomicInteger;

import org.w3c.dom.Element;

import com.microsoft.windowsazure.messaging.Registration.RegistrationType;

final class NotificationHubService {
	private static final Map<String, NotificationHubService> sHubs = new HashMap<String, NotificationHubService>();

	private final Map<String, String> mDescriptions = new HashMap<String, String>();
	// Registration ids are unique across hubs, as the service's are, so that a kept id is never another hub's
	private static final AtomicInteger sLastRegistrationId = new AtomicInteger();

	// A request is refused with 401 unless its key name is one of the hub's two default rules and it has a key
	static NotificationHubService connect(Map<String, String> connection, String hubPath) throws NotificationHubUnauthorizedException {
		String keyName = connection.get("SharedAccessKeyName");
		String key = connection.get("SharedAccessKey");
		if (!(ConnectionString.FULL_ACCESS_RULE_NAME.equals(keyName) || ConnectionString.LISTEN_ACCESS_RULE_NAME.equals(keyName)) || key == null || key.isEmpty()) {
			throw new NotificationHubUnauthorizedException();
		}
		synchronized (sHubs) {
			return sHubs.computeIfAbsent(connection.get("Endpoint") + "|" + hubPath, endpointAndPath -> new NotificationHubService());
		}
	}

	// Holds the registration under a new id
	synchronized String create(Registration registration) throws Exception {
		registration.mRegistrationId = String.valueOf(sLastRegistrationId.incrementAndGet());
		return store(registration);
	}

	synchronized String update(Registration registration) throws Exception {
		if (!mDescriptions.containsKey(registration.mRegistrationId)) {
			throw new RegistrationGoneException(registration.mRegistrationId);
		}
		return store(registration);
	}

	private String store(Registration registration) throws Exception {
		String description = registration.toXml();
		mDescriptions.put(registration.mRegistrationId, description);
		return description;
	}

	synchronized void delete(String registrationId) throws NotificationHubResourceNotFoundException {
		if (mDescriptions.remove(registrationId) == null) {
			throw new NotificationHubResourceNotFoundException(registrationId);
		}
	}

	// The ids of the registrations whose description carries this PNS handle
	synchronized List<String> getRegistrationIds(String pnsHandle) throws Exception {
		List<String> registrationIds = new ArrayList<String>();
		for (Map.Entry<String, String> entry : mDescriptions.entrySet()) {
			Element description = Registration.parse(entry.getValue());
			for (RegistrationType type : RegistrationType.values()) {
				if (pnsHandle.equals(Registration.getNodeValue(description, PnsSpecificRegistrationFactory.getPNSHandleFieldName(type)))) {
					registrationIds.add(entry.getKey());
					break;
				}
			}
		}
		return registrationIds;
	}
}
