/*
 * Binds the Java abstract class com.microsoft.windowsazure.messaging.Registration to managed code,
 * and nests the peer of its RegistrationType enum. Each get of an enum value reads the Java static
 * field again. That read goes through a per-type JniPeerMembers, which resolves ids written as
 * "name.signature". The three abstract members run the other way, with Java calling into managed
 * code. Each carries a Register attribute naming a JNI signature and a connector method. The
 * connector hands back a cached delegate to a static n_ callback, which turns raw JNI handles into
 * managed peers before calling the subclass's override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace WindowsAzure.Messaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw=true)]
	public abstract class Registration : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration.RegistrationType']"
		[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration$RegistrationType", DoNotGenerateAcw=true)]
		public sealed class RegistrationType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration.RegistrationType']/field[@name='adm']"
			[Register ("adm")]
			public static global::WindowsAzure.Messaging.Registration.RegistrationType Adm {
				get {
					// The id is the field name, a dot, then the field's JNI type signature;
					// GetMemberID splits it at the first dot, so "adm" is the field and
					// "Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;" is
					// its type.
					const string __id = "adm.Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObjectValue yields a local reference, and TransferLocalRef passes its
					// ownership to the new peer, so the getter must not delete it as well.
					return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration.RegistrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration.RegistrationType']/field[@name='baidu']"
			[Register ("baidu")]
			public static global::WindowsAzure.Messaging.Registration.RegistrationType Baidu {
				get {
					// Same pattern as Adm, for the "baidu" static field.
					const string __id = "baidu.Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration.RegistrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration.RegistrationType']/field[@name='gcm']"
			[Register ("gcm")]
			public static global::WindowsAzure.Messaging.Registration.RegistrationType Gcm {
				get {
					// Same pattern again, for "gcm", the value the factory tests restore as the
					// default.
					const string __id = "gcm.Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration.RegistrationType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					// Raw JNI class handle of Registration$RegistrationType, taken from the peer
					// type held in _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Static, so every RegistrationType value shares one set of resolved field ids; it is
			/// initialised before any getter above reads it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/Registration$RegistrationType", typeof (RegistrationType));

			/// <summary>
			/// These three overrides report this class's members, Java class and managed type
			/// instead of java/lang/Object's, so code going through the base class's virtual
			/// members sees the enum type.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference rather than creating a Java object; GetObject
			/// reaches it by reflection with the handle and its ownership, which the base
			/// constructor turns into the peer's own reference.
			/// </summary>
			internal RegistrationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		internal static IntPtr class_ref {
			get {
				// Same as the nested class_ref, for Registration itself.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by all Registration peers; each member id is resolved on first use and then kept.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/Registration", typeof (Registration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only ever given an existing Java reference; because Registration is abstract, a peer
		/// requested as Registration is made as RegistrationInvoker, as the Baidu and Adm tests
		/// observe.
		/// </summary>
		protected Registration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate handed to the runtime for getSpecificPayloadNodeName, built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getSpecificPayloadNodeName;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute, so it is reached by that name
		/// rather than by a direct call.
		/// </summary>
		static Delegate GetGetSpecificPayloadNodeNameHandler ()
		{
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		static IntPtr n_GetSpecificPayloadNodeName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns this reference; the peer must not
			// take it over.
			global::WindowsAzure.Messaging.Registration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned to Java as a new Java string.
			return JNIEnv.NewString (__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']/method[@name='getSpecificPayloadNodeName' and count(parameter)=0]"
		protected abstract string SpecificPayloadNodeName {
			// Signature "()Ljava/lang/String;" means no arguments and a Java String result; the
			// third argument names the connector above.
			[global::Android.Runtime.Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get;
		}

		static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for appendCustomPayload, caching its delegate the same way as the one above.
		/// </summary>
		static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
				cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
			return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		}

		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_registrationDescription)
		{
			// Wraps this, the document and the registrationDescription element as managed peers
			// without taking their references, then lets the subclass add its own nodes to the
			// description.
			global::WindowsAzure.Messaging.Registration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument doc = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_doc, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IElement registrationDescription = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_registrationDescription, JniHandleOwnership.DoNotTransfer);
			__this.AppendCustomPayload (doc, registrationDescription);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']/method[@name='appendCustomPayload' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Document'] and parameter[2][@type='org.w3c.dom.Element']]"
		[global::Android.Runtime.Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected abstract void AppendCustomPayload (global::Org.W3c.Dom.IDocument doc, global::Org.W3c.Dom.IElement registrationDescription);

		static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for loadCustomXmlData, cached the same way.
		/// </summary>
		static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
				cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
			return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		}

		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payloadNode)
		{
			// Wraps the payload element without owning its reference and passes it to the
			// subclass, which reads its own data back out of the XML.
			global::WindowsAzure.Messaging.Registration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IElement payloadNode = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_payloadNode, JniHandleOwnership.DoNotTransfer);
			__this.LoadCustomXmlData (payloadNode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']/method[@name='loadCustomXmlData' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Element']]"
		[global::Android.Runtime.Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected abstract void LoadCustomXmlData (global::Org.W3c.Dom.IElement payloadNode);
	}
}
