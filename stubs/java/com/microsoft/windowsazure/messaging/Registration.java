// Stand-in for the Notification Hubs SDK's Registration (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
// A registration is written to its XML description and read back from it: the common part here, the PNS-specific part
// in each subclass's appendCustomPayload and loadCustomXmlData.
package com.microsoft.windowsazure.messaging;

import java.io.StringReader;
import java.io.StringWriter;
import java.util.Arrays;
import java.util.LinkedHashSet;
import java.util.Set;

import javax.xml.parsers.DocumentBuilderFactory;
import javax.xml.transform.OutputKeys;
import javax.xml.transform.Transformer;
import javax.xml.transform.TransformerFactory;
import javax.xml.transform.dom.DOMSource;
import javax.xml.transform.stream.StreamResult;

import org.w3c.dom.Document;
import org.w3c.dom.Element;
import org.w3c.dom.NodeList;
import org.xml.sax.InputSource;

public abstract class Registration {
	public enum RegistrationType {
		gcm, adm, baidu
	}

	protected String mRegistrationId;
	protected String mNotificationHubPath;
	protected Set<String> mTags = new LinkedHashSet<String>();
	protected String mPNSHandle;

	Registration(String notificationHubPath) {
		mNotificationHubPath = notificationHubPath;
	}

	protected abstract String getSpecificPayloadNodeName();

	protected abstract void appendCustomPayload(Document doc, Element registrationDescription);

	protected abstract void loadCustomXmlData(Element payloadNode);

	void addTags(String[] tags) {
		if (tags != null) {
			mTags.addAll(Arrays.asList(tags));
		}
	}

	String toXml() throws Exception {
		Document doc = DocumentBuilderFactory.newInstance().newDocumentBuilder().newDocument();
		Element registrationDescription = doc.createElement(getSpecificPayloadNodeName());
		doc.appendChild(registrationDescription);
		appendNodeWithValue(doc, registrationDescription, "RegistrationId", mRegistrationId);
		appendNodeWithValue(doc, registrationDescription, "NotificationHubPath", mNotificationHubPath);
		appendNodeWithValue(doc, registrationDescription, "Tags", String.join(",", mTags));
		appendCustomPayload(doc, registrationDescription);

		Transformer transformer = TransformerFactory.newInstance().newTransformer();
		transformer.setOutputProperty(OutputKeys.OMIT_XML_DECLARATION, "yes");
		StringWriter writer = new StringWriter();
		transformer.transform(new DOMSource(doc), new StreamResult(writer));
		return writer.toString();
	}

	void loadXml(String xml) throws Exception {
		Element registrationDescription = parse(xml);
		mRegistrationId = getNodeValue(registrationDescription, "RegistrationId");
		mNotificationHubPath = getNodeValue(registrationDescription, "NotificationHubPath");
		mTags.clear();
		String tags = getNodeValue(registrationDescription, "Tags");
		if (tags != null && !tags.isEmpty()) {
			addTags(tags.split(","));
		}
		loadCustomXmlData(registrationDescription);
	}

	static Element parse(String xml) throws Exception {
		return DocumentBuilderFactory.newInstance().newDocumentBuilder().parse(new InputSource(new StringReader(xml))).getDocumentElement();
	}

	protected static void appendNodeWithValue(Document doc, Element parent, String name, String value) {
		if (value != null) {
			Element node = doc.createElement(name);
			node.appendChild(doc.createTextNode(value));
			parent.appendChild(node);
		}
	}

	protected static String getNodeValue(Element parent, String name) {
		NodeList nodes = parent.getElementsByTagName(name);
		return nodes.getLength() == 0 ? null : nodes.item(0).getTextContent();
	}

	// The registration's description, so that it can be read
	@Override
	public String toString() {
		try {
			return toXml();
		} catch (Exception e) {
			throw new RuntimeException(e);
		}
	}
}
