/*
 * Gives the abstract managed Registration a concrete type that can wrap an existing Java
 * Registration object. Each abstract member is forwarded to that Java object over JNI, found by
 * method name and JNI signature, so the Java implementation does the work. The two XML methods
 * pass their DOM arguments as raw Java handles and keep the managed wrappers reachable until the
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace WindowsAzure.Messaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw=true)]
	internal class RegistrationInvoker : global::WindowsAzure.Messaging.Registration {
		public RegistrationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Built with JniPeerMembers keyed on the Java Registration class; every forwarded call in
		/// this class looks up its method through it.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new JniPeerMembers ("com/microsoft/windowsazure/messaging/Registration", typeof (RegistrationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string SpecificPayloadNodeName {
			[global::Android.Runtime.Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				// The key is method name, a dot, then the JNI signature: "()Ljava/lang/String;"
				// means no parameters, returning java.lang.String. TransferLocalRef lets GetString
				// take over the returned local reference and release it once the string is
				// converted.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSpecificPayloadNodeName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload (global::Org.W3c.Dom.IDocument doc, global::Org.W3c.Dom.IElement registrationDescription)
		{
			const string __id = "appendCustomPayload.(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V";
			// The two argument slots live on the stack, so nothing is allocated on the heap, and
			// they are valid only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument becomes a null Java reference (IntPtr.Zero); a non-null argument
			// must be a Java.Lang.Object or the cast throws.
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((registrationDescription == null) ? IntPtr.Zero : ((global::Java.Lang.Object) registrationDescription).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps both managed wrappers reachable until the JNI call has returned, so their Java
			// handles are not released while Java still uses them.
			global::System.GC.KeepAlive (doc);
			global::System.GC.KeepAlive (registrationDescription);
		}

		[global::Android.Runtime.Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData (global::Org.W3c.Dom.IElement payloadNode)
		{
			const string __id = "loadCustomXmlData.(Lorg/w3c/dom/Element;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As in AppendCustomPayload, a null node is passed to Java as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((payloadNode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payloadNode).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (payloadNode);
		}
	}
}
