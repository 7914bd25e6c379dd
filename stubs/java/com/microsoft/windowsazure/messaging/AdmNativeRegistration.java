// Stand-in for the Notification Hubs SDK's AdmNativeRegistration (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
package com.microsoft.windowsazure.messaging;

import org.w3c.dom.Document;
import org.w3c.dom.Element;

public class AdmNativeRegistration extends Registration {
	// The element of the description that carries the PNS handle
	static final String PNS_HANDLE_NODE = "AdmRegistrationId";

	AdmNativeRegistration(String notificationHubPath) {
		super(notificationHubPath);
	}

	@Override
	protected String getSpecificPayloadNodeName() {
		return "AdmRegistrationDescription";
	}

	@Override
	protected void appendCustomPayload(Document doc, Element registrationDescription) {
		appendNodeWithValue(doc, registrationDescription, PNS_HANDLE_NODE, mPNSHandle);
	}

	@Override
	protected void loadCustomXmlData(Element payloadNode) {
		mPNSHandle = getNodeValue(payloadNode, PNS_HANDLE_NODE);
	}
}
