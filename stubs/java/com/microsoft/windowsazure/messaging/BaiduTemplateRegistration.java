// Stand-in for the Notification Hubs SDK's BaiduTemplateRegistration (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
package com.microsoft.windowsazure.messaging;

import org.w3c.dom.Document;
import org.w3c.dom.Element;

public class BaiduTemplateRegistration extends TemplateRegistration {
	BaiduTemplateRegistration(String notificationHubPath) {
		super(notificationHubPath);
	}

	@Override
	protected String getSpecificPayloadNodeName() {
		return "BaiduTemplateRegistrationDescription";
	}

	@Override
	protected void appendCustomPayload(Document doc, Element templateRegistrationDescription) {
		appendNodeWithValue(doc, templateRegistrationDescription, BaiduNativeRegistration.PNS_HANDLE_NODE, mPNSHandle);
		super.appendCustomPayload(doc, templateRegistrationDescription);
	}

	@Override
	protected void loadCustomXmlData(Element payloadNode) {
		mPNSHandle = getNodeValue(payloadNode, BaiduNativeRegistration.PNS_HANDLE_NODE);
		super.loadCustomXmlData(payloadNode);
	}
}
