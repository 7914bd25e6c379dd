/*
 * Exposes a Java factory class to C# through JNI. Each member builds a method id from the Java
 * name plus its JNI signature, converts its arguments to JNI values and calls the Java method
 * through the shared static _members table. The returned handle is then turned back into a managed
 * string, bool or wrapper object. Callers get an object from the static Instance getter and then
 * use its instance members, which dispatch on that Java object. Every string argument becomes a
 * JNI local reference released in a finally block, so it is freed even when the Java call throws.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace WindowsAzure.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory", DoNotGenerateAcw=true)]
	public sealed class PnsSpecificRegistrationFactory : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class itself, read from the peer members table that is built once for
		/// this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type own
		/// the calls made here, so they resolve against this type rather than Java.Lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference or makes its own.
		/// </summary>
		internal PnsSpecificRegistrationFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='getAPIOrigin' and count(parameter)=0]"
		public unsafe string APIOrigin {
			[global::Android.Runtime.Register ("getAPIOrigin", "()Ljava/lang/String;", "GetGetAPIOriginHandler")]
			get {
				const string __id = "getAPIOrigin.()Ljava/lang/String;";
				// InvokeAbstractObjectMethod looks the method up on the object's actual Java
				// class, so an override there is called; null means no arguments.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString delete the returned local reference after
				// copying the text; a null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::WindowsAzure.Messaging.PnsSpecificRegistrationFactory Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject finds or creates the managed wrapper for the returned reference and
				// takes ownership of it; a null handle yields null.
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.PnsSpecificRegistrationFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='getPNSHandleFieldName' and count(parameter)=0]"
		public unsafe string PNSHandleFieldName {
			[global::Android.Runtime.Register ("getPNSHandleFieldName", "()Ljava/lang/String;", "GetGetPNSHandleFieldNameHandler")]
			get {
				const string __id = "getPNSHandleFieldName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("createNativeRegistration", "(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;", "")]
		public unsafe global::WindowsAzure.Messaging.Registration CreateNativeRegistration (string notificationHubPath)
		{
			const string __id = "createNativeRegistration.(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;";
			IntPtr native_notificationHubPath = JNIEnv.NewString (notificationHubPath);
			try {
				// The one-element argument array lives on the stack, so it needs no freeing but
				// must not be used after this call returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_notificationHubPath);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference here keeps references from piling up when these
				// methods are called many times on one thread.
				JNIEnv.DeleteLocalRef (native_notificationHubPath);
			}
		}

		[global::Android.Runtime.Register ("createTemplateRegistration", "(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;", "")]
		public unsafe global::WindowsAzure.Messaging.TemplateRegistration CreateTemplateRegistration (string notificationHubPath)
		{
			const string __id = "createTemplateRegistration.(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;";
			IntPtr native_notificationHubPath = JNIEnv.NewString (notificationHubPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_notificationHubPath);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_notificationHubPath);
			}
		}

		[global::Android.Runtime.Register ("isTemplateRegistration", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsTemplateRegistration (string xml)
		{
			const string __id = "isTemplateRegistration.(Ljava/lang/String;)Z";
			IntPtr native_xml = JNIEnv.NewString (xml);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_xml);
				// The boolean comes back directly, so only the argument string has to be released.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_xml);
			}
		}

		[global::Android.Runtime.Register ("setRegistrationType", "(Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;)V", "")]
		public unsafe void SetRegistrationType (global::WindowsAzure.Messaging.Registration.RegistrationType type)
		{
			const string __id = "setRegistrationType.(Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null type is sent as IntPtr.Zero, so the Java method receives null.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : type.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// KeepAlive keeps the wrapper reachable until the Java call returns, so a finalizer
			// cannot release its handle while Java still uses it.
			global::System.GC.KeepAlive (type);
		}

		/// <summary>
		/// Every member above resolves its method ids and the class handle through this table,
		/// keyed by the Java class name and managed type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory", typeof (PnsSpecificRegistrationFactory));
	}
}
