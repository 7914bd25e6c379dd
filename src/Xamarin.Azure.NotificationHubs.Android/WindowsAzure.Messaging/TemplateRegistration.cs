/*
 * Binds the abstract Java TemplateRegistration class in both directions. Managed reads of
 * BodyTemplate and TemplateName, and calls to AppendCustomPayload and LoadCustomXmlData, are
 * forwarded to the Java object by name and JNI signature. In the other direction, each Register
 * attribute names a Get...Handler method that hands out a cached delegate. Behind that delegate
 * sits an n_ callback that turns raw JNI handles back into managed wrappers and calls the managed
 * member, so a managed override also answers calls made from Java. TemplateRegistrationInvoker
 * gives this abstract class a concrete type for wrapping Java objects and adds
 * SpecificPayloadNodeName, which this class does not implement.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace WindowsAzure.Messaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/TemplateRegistration", DoNotGenerateAcw=true)]
	public abstract class TemplateRegistration : global::WindowsAzure.Messaging.Registration {
		/// <summary>
		/// JNI handle of the Java TemplateRegistration class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Keyed on the Java TemplateRegistration class; every outgoing call in this class finds
		/// its Java method through it.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/microsoft/windowsazure/messaging/TemplateRegistration", typeof (TemplateRegistration));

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
		/// Wraps an existing Java object; transfer says whether ownership of the handle passes to
		/// this wrapper.
		/// </summary>
		protected TemplateRegistration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Null until GetGetBodyTemplateHandler first runs; after that, every request gets the same
		/// delegate, and this static field keeps it from being collected.
		/// </summary>
		static Delegate cb_getBodyTemplate;
#pragma warning disable 0169
		static Delegate GetGetBodyTemplateHandler ()
		{
			// The wrapper created here is what runs when Java calls getBodyTemplate on a
			// managed-backed object.
			if (cb_getBodyTemplate == null)
				cb_getBodyTemplate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBodyTemplate);
			return cb_getBodyTemplate;
		}

		static IntPtr n_GetBodyTemplate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with Java; the call returns the
			// managed peer for that Java object instead of taking the handle over.
			global::WindowsAzure.Messaging.TemplateRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed value becomes a new Java string, and its handle is the method's return
			// value to Java.
			return JNIEnv.NewString (__this.BodyTemplate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='getBodyTemplate' and count(parameter)=0]"
		public virtual unsafe string BodyTemplate {
			[global::Android.Runtime.Register ("getBodyTemplate", "()Ljava/lang/String;", "GetGetBodyTemplateHandler")]
			get {
				// Same key scheme as getTemplateName: the method name, a dot, then
				// "()Ljava/lang/String;" for no parameters returning a String. The returned local
				// reference is released after conversion.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBodyTemplate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached in the same way as cb_getBodyTemplate, so repeated requests get one delegate.
		/// </summary>
		static Delegate cb_getTemplateName;
#pragma warning disable 0169
		static Delegate GetGetTemplateNameHandler ()
		{
			if (cb_getTemplateName == null)
				cb_getTemplateName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTemplateName);
			return cb_getTemplateName;
		}

		static IntPtr n_GetTemplateName (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this; only the managed peer is looked up.
			global::WindowsAzure.Messaging.TemplateRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, so an override in a managed subclass decides the value
			// Java receives.
			return JNIEnv.NewString (__this.TemplateName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='getTemplateName' and count(parameter)=0]"
		public virtual unsafe string TemplateName {
			[global::Android.Runtime.Register ("getTemplateName", "()Ljava/lang/String;", "GetGetTemplateNameHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTemplateName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to appendCustomPayload; null until its handler method
		/// first runs.
		/// </summary>
		static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
				cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
			return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		}

		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_templateRegistrationDescription)
		{
			global::WindowsAzure.Messaging.TemplateRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both DOM arguments are wrapped with DoNotTransfer, so the Java caller keeps
			// ownership of their references.
			global::Org.W3c.Dom.IDocument doc = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_doc, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IElement templateRegistrationDescription = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_templateRegistrationDescription, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass's override handles the call coming from Java.
			__this.AppendCustomPayload (doc, templateRegistrationDescription);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='appendCustomPayload' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Document'] and parameter[2][@type='org.w3c.dom.Element']]"
		[global::Android.Runtime.Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload (global::Org.W3c.Dom.IDocument doc, global::Org.W3c.Dom.IElement templateRegistrationDescription)
		{
			const string __id = "appendCustomPayload.(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments go to Java as IntPtr.Zero; non-null ones must be Java.Lang.Object
			// instances or the cast throws.
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((templateRegistrationDescription == null) ? IntPtr.Zero : ((global::Java.Lang.Object) templateRegistrationDescription).Handle);
			// Looked up by name and JNI signature:
			// "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V" takes a Document and an Element and
			// returns void.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to loadCustomXmlData, built on first request.
		/// </summary>
		static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
				cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
			return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		}

		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payloadNode)
		{
			global::WindowsAzure.Messaging.TemplateRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The payload element stays owned by the Java caller; only a managed wrapper is
			// obtained.
			global::Org.W3c.Dom.IElement payloadNode = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_payloadNode, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual managed method, so a managed override sees the element Java
			// passed in.
			__this.LoadCustomXmlData (payloadNode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='loadCustomXmlData' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Element']]"
		[global::Android.Runtime.Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData (global::Org.W3c.Dom.IElement payloadNode)
		{
			const string __id = "loadCustomXmlData.(Lorg/w3c/dom/Element;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null payload node reaches Java as a null reference.
			__args [0] = new JniArgumentValue ((payloadNode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payloadNode).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
	/// <summary>
	/// Concrete type that wraps Java TemplateRegistration objects, because the abstract class
	/// cannot be instantiated itself. It inherits the forwarding members above and adds only
	/// SpecificPayloadNodeName.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/TemplateRegistration", DoNotGenerateAcw=true)]
	internal class TemplateRegistrationInvoker : global::WindowsAzure.Messaging.TemplateRegistration {
		public TemplateRegistrationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Separate from the base class's _members, but keyed on the same Java class and built with
		/// JniPeerMembers.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new JniPeerMembers ("com/microsoft/windowsazure/messaging/TemplateRegistration", typeof (TemplateRegistrationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string SpecificPayloadNodeName {
			[global::Android.Runtime.Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				// Java supplies the only implementation, so the call always goes to the Java
				// object. The returned local reference is released once the string is converted.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSpecificPayloadNodeName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
