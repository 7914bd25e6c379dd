// Stand-in for the Notification Hubs SDK's ConnectionString (com.microsoft.windowsazure.messaging), written from the binding's JNI signatures.
package com.microsoft.windowsazure.messaging;

import java.net.URI;
import java.util.HashMap;
import java.util.Map;

public class ConnectionString {
	// The two rules that every hub has by default
	static final String FULL_ACCESS_RULE_NAME = "DefaultFullSharedAccessSignature";
	static final String LISTEN_ACCESS_RULE_NAME = "DefaultListenSharedAccessSignature";

	public static String createUsingSharedAccessKey(URI endPoint, String keyName, String accessSecret) {
		return "Endpoint=" + endPoint + ";SharedAccessKeyName=" + keyName + ";SharedAccessKey=" + accessSecret;
	}

	public static String createUsingSharedAccessKeyWithFullAccess(URI endPoint, String fullAccessSecret) {
		return createUsingSharedAccessKey(endPoint, FULL_ACCESS_RULE_NAME, fullAccessSecret);
	}

	public static String createUsingSharedAccessKeyWithListenAccess(URI endPoint, String listenAccessSecret) {
		return createUsingSharedAccessKey(endPoint, LISTEN_ACCESS_RULE_NAME, listenAccessSecret);
	}

	// Splits "Key=value;Key=value" into its parts; a value may itself hold '='
	static Map<String, String> parse(String connectionString) {
		Map<String, String> parts = new HashMap<String, String>();
		for (String part : connectionString.split(";")) {
			int equals = part.indexOf('=');
			if (equals > 0) {
				parts.put(part.substring(0, equals).trim(), part.substring(equals + 1).trim());
			}
		}
		return parts;
	}
}
