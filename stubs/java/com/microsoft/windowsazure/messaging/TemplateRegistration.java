// Stand-in for the Notification Hubs SDK's TemplateRegistration (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
package com.microsoft.windowsazure.messaging;

import org.w3c.dom.Document;
import org.w3c.dom.Element;

public abstract class TemplateRegistration extends Registration {
	protected String mName;
	protected String mBodyTemplate;

	TemplateRegistration(String notificationHubPath) {
		super(notificationHubPath);
	}

	public String getTemplateName() {
		return mName;
	}

	public String getBodyTemplate() {
		return mBodyTemplate;
	}

	@Override
	protected void appendCustomPayload(Document doc, Element templateRegistrationDescription) {
		appendNodeWithValue(doc, templateRegistrationDescription, "BodyTemplate", mBodyTemplate);
		appendNodeWithValue(doc, templateRegistrationDescription, "TemplateName", mName);
	}

	@Override
	protected void loadCustomXmlData(Element payloadNode) {
		mBodyTemplate = getNodeValue(payloadNode, "BodyTemplate");
		mName = getNodeValue(payloadNode, "TemplateName");
	}
}
