/*
 * Exposes an existing Java registration class to managed code as a subclass of Registration,
 * overriding three members: the payload node name getter, appendCustomPayload and
 * loadCustomXmlData. Each managed override calls the Java method through _members by its JNI
 * name-and-signature string. Each Register attribute ties a Java method to a handler getter, which
 * builds a delegate for an n_ method once and caches it. That n_ method runs when Java calls into
 * managed code: it wraps the raw handles as managed peers and calls the managed override.
 */
using Android.Runtime;
using Java.Interop;
using Org.W3c.Dom;
using System;

namespace WindowsAzure.Messaging
{
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is generated, so the named Java class is bound
	/// as it stands.
	/// </summary>
	[Register("com/microsoft/windowsazure/messaging/GcmNativeRegistration", DoNotGenerateAcw = true)]
	public class GcmNativeRegistration : Registration
	{
		/// <summary>
		/// Left null until GetGetSpecificPayloadNodeNameHandler first runs, then reused for every
		/// later request.
		/// </summary>
		static Delegate cb_getSpecificPayloadNodeName;

		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object, and transfer tells whether this wrapper takes over the
		/// given JNI reference.
		/// </summary>
		protected GcmNativeRegistration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

#pragma warning disable 0169
		static Delegate GetGetSpecificPayloadNodeNameHandler()
		{
			// The null check creates the delegate only once. CreateDelegate wraps
			// n_GetSpecificPayloadNodeName in a form that can be handed to JNI.
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		static IntPtr n_GetSpecificPayloadNodeName(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle still belongs to the Java caller, so the
			// wrapper must not release it.
			var __this = Java.Lang.Object.GetObject<GcmNativeRegistration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string from the managed value, and its handle goes back
			// to Java as the method result.
			return JNIEnv.NewString(__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		protected override unsafe string SpecificPayloadNodeName {
			[Register("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				// The returned local reference is passed with TransferLocalRef, so GetString
				// releases it after reading the string.
				return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getSpecificPayloadNodeName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler()
		{
			if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
				cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
			return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		}

		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_(IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_registrationDescription)
		{
			var __this = Java.Lang.Object.GetObject<GcmNativeRegistration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var doc = Java.Lang.Object.GetObject<Org.W3c.Dom.IDocument>(native_doc, JniHandleOwnership.DoNotTransfer);
			var registrationDescription = Java.Lang.Object.GetObject<Org.W3c.Dom.IElement>(native_registrationDescription, JniHandleOwnership.DoNotTransfer);
			__this.AppendCustomPayload(doc, registrationDescription);
		}
#pragma warning restore 0169

		[Register("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload(IDocument doc, IElement registrationDescription)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			// A null DOM argument is sent as a zero handle, which the Java method receives as
			// null.
			__args[0] = new JniArgumentValue((doc == null) ? IntPtr.Zero : ((Java.Lang.Object)doc).Handle);
			__args[1] = new JniArgumentValue((registrationDescription == null) ? IntPtr.Zero : ((Java.Lang.Object)registrationDescription).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("appendCustomPayload.(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", this, __args);
			// Keeps the managed wrappers reachable until the Java call has returned, so their
			// handles stay valid during the call.
			GC.KeepAlive(doc);
			GC.KeepAlive(registrationDescription);
		}

		static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler()
		{
			if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
				cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
			return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		}

		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_(IntPtr jnienv, IntPtr native__this, IntPtr native_payloadNode)
		{
			var __this = Java.Lang.Object.GetObject<GcmNativeRegistration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var payloadNode = Java.Lang.Object.GetObject<Org.W3c.Dom.IElement>(native_payloadNode, JniHandleOwnership.DoNotTransfer);
			__this.LoadCustomXmlData(payloadNode);
		}
#pragma warning restore 0169

		[Register("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData(IElement payloadNode)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue((payloadNode == null) ? IntPtr.Zero : ((Java.Lang.Object)payloadNode).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("loadCustomXmlData.(Lorg/w3c/dom/Element;)V", this, __args);
			GC.KeepAlive(payloadNode);
		}

		/// <summary>
		/// Describes the Java class by its JNI name. class_ref, both threshold members and every
		/// Invoke call above resolve against it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers("com/microsoft/windowsazure/messaging/GcmNativeRegistration", typeof(GcmNativeRegistration));
	}
}
