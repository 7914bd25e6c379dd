// Stand-in for the Notification Hubs SDK's PnsSpecificRegistrationFactory (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
// Makes the registrations of its registration type: gcm until setRegistrationType changes it.
package com.microsoft.windowsazure.messaging;

import com.microsoft.windowsazure.messaging.Registration.RegistrationType;

public final class PnsSpecificRegistrationFactory {
	private static final PnsSpecificRegistrationFactory sInstance = new PnsSpecificRegistrationFactory();

	private volatile RegistrationType mRegistrationType = RegistrationType.gcm;

	private PnsSpecificRegistrationFactory() {
	}

	public static PnsSpecificRegistrationFactory getInstance() {
		return sInstance;
	}

	public void setRegistrationType(RegistrationType type) {
		mRegistrationType = type;
	}

	public Registration createNativeRegistration(String notificationHubPath) {
		return createNativeRegistration(mRegistrationType, notificationHubPath);
	}

	Registration createNativeRegistration(RegistrationType type, String notificationHubPath) {
		switch (type) {
		case adm:
			return new AdmNativeRegistration(notificationHubPath);
		case baidu:
			return new BaiduNativeRegistration(notificationHubPath);
		default:
			return new GcmNativeRegistration(notificationHubPath);
		}
	}

	public TemplateRegistration createTemplateRegistration(String notificationHubPath) {
		return createTemplateRegistration(mRegistrationType, notificationHubPath);
	}

	TemplateRegistration createTemplateRegistration(RegistrationType type, String notificationHubPath) {
		switch (type) {
		case adm:
			return new AdmTemplateRegistration(notificationHubPath);
		case baidu:
			return new BaiduTemplateRegistration(notificationHubPath);
		default:
			return new GcmTemplateRegistration(notificationHubPath);
		}
	}

	// A template's description element is its PNS's ...TemplateRegistrationDescription
	public boolean isTemplateRegistration(String xml) throws Exception {
		return Registration.parse(xml).getTagName().endsWith("TemplateRegistrationDescription");
	}

	public String getPNSHandleFieldName() {
		return getPNSHandleFieldName(mRegistrationType);
	}

	static String getPNSHandleFieldName(RegistrationType type) {
		switch (type) {
		case adm:
			return AdmNativeRegistration.PNS_HANDLE_NODE;
		case baidu:
			return BaiduNativeRegistration.PNS_HANDLE_NODE;
		default:
			return GcmNativeRegistration.PNS_HANDLE_NODE;
		}
	}

	// Names this client and its PNS to the service
	public String getAPIOrigin() {
		return "AndroidSdk-" + mRegistrationType;
	}
}
