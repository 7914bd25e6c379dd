/*
 * Wraps the Java class com/microsoft/windowsazure/messaging/NotificationHub and two Java exception
 * classes as managed peers, so C# code can create and call Java objects through JNI. Each public
 * member converts its managed arguments into JNI local references, calls the Java method through
 * the class's shared _members table using a "name.signature" id, converts the result back, and
 * frees the local references in a finally block. The static n_* methods run the other way: when
 * Java calls one of these methods on an object whose managed type overrides it, they find the
 * managed peer and call the virtual member. Each Get*Handler method builds its n_* delegate once
 * and caches it in a static field. The Register attribute on a member names that handler as the
 * connector.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace WindowsAzure.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHub", DoNotGenerateAcw=true)]
	public class NotificationHub : global::Java.Lang.Object {
		/// <summary>
		/// One table per bound class, keyed by the JNI class name; it holds the Java class
		/// reference and caches method IDs, and every call below resolves its "name.signature" id
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/NotificationHub", typeof (NotificationHub));

		/// <summary>
		/// Raw jclass handle for the Java class this type binds, read from the same table the
		/// instance members use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes the base Java.Lang.Object machinery resolve
		/// members against NotificationHub rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle the runtime pairs with ThresholdType to know which Java class this
		/// binding level corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; a managed subclass has a GetType() different
		/// from this value.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference when the runtime surfaces a Java object to managed
		/// code; transfer says whether this peer takes ownership of that reference or leaves it
		/// with the caller.
		/// </summary>
		protected NotificationHub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/constructor[@name='NotificationHub' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", "")]
		public unsafe NotificationHub (string notificationHubPath, string connectionString, global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this peer, the constructor stops here so a
			// second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a new JNI local reference that must be freed in the finally
			// block below, whether the Java constructor succeeds or throws.
			IntPtr native_notificationHubPath = JNIEnv.NewString (notificationHubPath);
			IntPtr native_connectionString = JNIEnv.NewString (connectionString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_notificationHubPath);
				__args [1] = new JniArgumentValue (native_connectionString);
				// A null context is passed to Java as a null reference instead of dereferencing
				// it; the two strings are passed through as returned by NewString.
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// Passing GetType() lets the call create an instance suited to the actual managed
				// type, which matters when a subclass is being constructed; it returns a local
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", GetType (), __args);
				// The peer takes over the local reference here, so the Java object stays reachable
				// from this instance after the method returns; this happens between the start and
				// finish calls so the peer is already bound when construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", this, __args);
			} finally {
				// Java has received its own references to the string arguments by now, so these
				// local references can go; leaving them would fill the thread's local reference
				// table.
				JNIEnv.DeleteLocalRef (native_notificationHubPath);
				JNIEnv.DeleteLocalRef (native_connectionString);
				// Only context's raw handle was placed in the argument buffer, so this keeps the
				// managed wrapper reachable until the Java call has finished.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getConnectionString callback; null until the
		/// handler is first requested.
		/// </summary>
		static Delegate cb_getConnectionString;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request and returns the cached one afterwards,
		/// so the same delegate object is handed out on later calls.
		/// </summary>
		static Delegate GetGetConnectionStringHandler ()
		{
			if (cb_getConnectionString == null)
				cb_getConnectionString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectionString);
			return cb_getConnectionString;
		}

		/// <summary>
		/// Runs when Java calls getConnectionString on this object; DoNotTransfer leaves ownership
		/// of native__this with the Java caller, and the virtual property is read so a managed
		/// override answers the call.
		/// </summary>
		static IntPtr n_GetConnectionString (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference, which the Java caller
			// then owns.
			return JNIEnv.NewString (__this.ConnectionString);
		}
#pragma warning restore 0169

		static Delegate cb_setConnectionString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConnectionString_Ljava_lang_String_Handler ()
		{
			if (cb_setConnectionString_Ljava_lang_String_ == null)
				cb_setConnectionString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnectionString_Ljava_lang_String_);
			return cb_setConnectionString_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse of the getter callback: the incoming Java string is only read, not freed here,
		/// because the Java caller owns it; the value is then applied through the virtual setter.
		/// </summary>
		static void n_SetConnectionString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connectionString)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_connectionString, JniHandleOwnership.DoNotTransfer);
			__this.ConnectionString = value;
		}
#pragma warning restore 0169

		public virtual unsafe string ConnectionString {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='getConnectionString' and count(parameter)=0]"
			[Register ("getConnectionString", "()Ljava/lang/String;", "GetGetConnectionStringHandler")]
			get {
				// The id joins the Java method name and JNI signature; the table uses it to find
				// and cache the method ID.
				const string __id = "getConnectionString.()Ljava/lang/String;";
				
				// Virtual dispatch means a Java subclass override of getConnectionString is the
				// one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString free the returned local reference once it has
				// copied the characters, so nothing is left to delete afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='setConnectionString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConnectionString", "(Ljava/lang/String;)V", "GetSetConnectionString_Ljava_lang_String_Handler")]
			set {
				const string __id = "setConnectionString.(Ljava/lang/String;)V";
				
				// The new local reference lives only for this call; the finally block frees it
				// even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getNotificationHubPath;
#pragma warning disable 0169
		static Delegate GetGetNotificationHubPathHandler ()
		{
			if (cb_getNotificationHubPath == null)
				cb_getNotificationHubPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationHubPath);
			return cb_getNotificationHubPath;
		}

		/// <summary>
		/// Same shape as n_GetConnectionString, but it reads NotificationHubPath so a managed
		/// override of that property answers Java.
		/// </summary>
		static IntPtr n_GetNotificationHubPath (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NotificationHubPath);
		}
#pragma warning restore 0169

		static Delegate cb_setNotificationHubPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNotificationHubPath_Ljava_lang_String_Handler ()
		{
			if (cb_setNotificationHubPath_Ljava_lang_String_ == null)
				cb_setNotificationHubPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNotificationHubPath_Ljava_lang_String_);
			return cb_setNotificationHubPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument without taking ownership, then assigns it through the virtual
		/// NotificationHubPath setter.
		/// </summary>
		static void n_SetNotificationHubPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationHubPath)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_notificationHubPath, JniHandleOwnership.DoNotTransfer);
			__this.NotificationHubPath = value;
		}
#pragma warning restore 0169

		public virtual unsafe string NotificationHubPath {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='getNotificationHubPath' and count(parameter)=0]"
			[Register ("getNotificationHubPath", "()Ljava/lang/String;", "GetGetNotificationHubPathHandler")]
			get {
				const string __id = "getNotificationHubPath.()Ljava/lang/String;";
				
				// Returns a local reference that GetString frees on the next line after converting
				// it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='setNotificationHubPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNotificationHubPath", "(Ljava/lang/String;)V", "GetSetNotificationHubPath_Ljava_lang_String_Handler")]
			set {
				const string __id = "setNotificationHubPath.(Ljava/lang/String;)V";
				
				// Local reference freed in the finally block whether or not setNotificationHubPath
				// succeeds.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the register callback, filled on first use by the handler below.
		/// </summary>
		static Delegate cb_register_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegister_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_register_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_register_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Register_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_register_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java passes the varargs as one String[]; it is copied into a managed array before the
		/// virtual Register runs, so an override sees ordinary managed values.
		/// </summary>
		static IntPtr n_Register_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pnsHandle, IntPtr native_tags)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pnsHandle = JNIEnv.GetString (native_pnsHandle, JniHandleOwnership.DoNotTransfer);
			string[] tags = (string[]) JNIEnv.GetArray (native_tags, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The returned managed Registration is turned into a local reference for the Java
			// caller before tags is copied back.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Register (pnsHandle, tags));
			// Element changes an override makes to the managed tags array are written back into
			// the Java array the caller passed; a null Java array yields null tags and skips the
			// copy.
			if (tags != null)
				JNIEnv.CopyArray (tags, native_tags);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='register' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String...']]"
		[Register ("register", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;", "GetRegister_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::WindowsAzure.Messaging.Registration Register (string pnsHandle, params string[] tags)
		{
			// With params, Register("h") passes an empty array rather than null, so the Java side
			// receives a String[] of length 0; Register("h", "a", "b") sends a length-2 array.
			const string __id = "register.(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;";
			IntPtr native_pnsHandle = JNIEnv.NewString (pnsHandle);
			// Builds a Java String[] holding copies of the tag strings; it is a local reference
			// freed in the finally block.
			IntPtr native_tags = JNIEnv.NewArray (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pnsHandle);
				__args [1] = new JniArgumentValue (native_tags);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object as a managed Registration and takes over its
				// local reference.
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pnsHandle);
				// Tags is null only when a caller passes null explicitly; the copy-back and delete
				// are then skipped.
				if (tags != null) {
					// Copies the Java array's elements back into the caller's array, so any change
					// Java made to the varargs array shows up in managed code before the reference
					// is freed.
					JNIEnv.CopyArray (native_tags, tags);
					JNIEnv.DeleteLocalRef (native_tags);
				}
				// Keeps the managed tags array reachable until the Java call and the copy-back are
				// finished.
				GC.KeepAlive (tags);
			}
		}

		static Delegate cb_registerBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_registerBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_registerBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_registerBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Same pattern as the register callback, with two leading strings instead of one before
		/// the tags array.
		/// </summary>
		static IntPtr n_RegisterBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_channelId, IntPtr native_tags)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			string channelId = JNIEnv.GetString (native_channelId, JniHandleOwnership.DoNotTransfer);
			string[] tags = (string[]) JNIEnv.GetArray (native_tags, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Result converted before tags is copied back into the caller's Java array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RegisterBaidu (userId, channelId, tags));
			if (tags != null)
				JNIEnv.CopyArray (tags, native_tags);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='registerBaidu' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String...']]"
		[Register ("registerBaidu", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;", "GetRegisterBaidu_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::WindowsAzure.Messaging.Registration RegisterBaidu (string userId, string channelId, params string[] tags)
		{
			// Signature lists two strings, then the String[] that carries the params tags.
			const string __id = "registerBaidu.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;";
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_channelId = JNIEnv.NewString (channelId);
			// Empty params becomes a zero-length Java array; an explicit null skips the cleanup
			// below.
			IntPtr native_tags = JNIEnv.NewArray (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_channelId);
				__args [2] = new JniArgumentValue (native_tags);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java method returns a Registration, wrapped here with ownership of the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three local references are freed here on success and on exception alike;
				// tags is freed only when it was created from a non-null array.
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_channelId);
				if (tags != null) {
					JNIEnv.CopyArray (native_tags, tags);
					JNIEnv.DeleteLocalRef (native_tags);
				}
				GC.KeepAlive (tags);
			}
		}

		static Delegate cb_registerBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_registerBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_registerBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_registerBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Converts four strings and the tag array from Java, calls the virtual
		/// RegisterBaiduTemplate, and writes any tag changes back to the Java array.
		/// </summary>
		static IntPtr n_RegisterBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_channelId, IntPtr native_templateName, IntPtr native_template, IntPtr native_tags)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			string channelId = JNIEnv.GetString (native_channelId, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			string @template = JNIEnv.GetString (native_template, JniHandleOwnership.DoNotTransfer);
			string[] tags = (string[]) JNIEnv.GetArray (native_tags, JniHandleOwnership.DoNotTransfer, typeof (string));
			// template is a C# keyword, so the local is written as @template; the value passed is
			// unchanged.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RegisterBaiduTemplate (userId, channelId, templateName, @template, tags));
			if (tags != null)
				JNIEnv.CopyArray (tags, native_tags);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='registerBaiduTemplate' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String...']]"
		[Register ("registerBaiduTemplate", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;", "GetRegisterBaiduTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::WindowsAzure.Messaging.TemplateRegistration RegisterBaiduTemplate (string userId, string channelId, string templateName, string template, params string[] tags)
		{
			// This call's result type is TemplateRegistration, unlike the plain register calls,
			// which return Registration.
			const string __id = "registerBaiduTemplate.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;";
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_channelId = JNIEnv.NewString (channelId);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			IntPtr native_template = JNIEnv.NewString (template);
			// Four string references and one array reference are all live at once until the
			// finally block runs.
			IntPtr native_tags = JNIEnv.NewArray (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_channelId);
				__args [2] = new JniArgumentValue (native_templateName);
				__args [3] = new JniArgumentValue (native_template);
				__args [4] = new JniArgumentValue (native_tags);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java result as TemplateRegistration and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The four string references are freed unconditionally; the array is handled
				// separately because it is absent when tags is null.
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_channelId);
				JNIEnv.DeleteLocalRef (native_templateName);
				JNIEnv.DeleteLocalRef (native_template);
				if (tags != null) {
					JNIEnv.CopyArray (native_tags, tags);
					JNIEnv.DeleteLocalRef (native_tags);
				}
				GC.KeepAlive (tags);
			}
		}

		static Delegate cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Callback for registerTemplate: a handle, a template name and a template, then the tags
		/// array, all read without taking ownership.
		/// </summary>
		static IntPtr n_RegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pnsHandle, IntPtr native_templateName, IntPtr native_template, IntPtr native_tags)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pnsHandle = JNIEnv.GetString (native_pnsHandle, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			string @template = JNIEnv.GetString (native_template, JniHandleOwnership.DoNotTransfer);
			string[] tags = (string[]) JNIEnv.GetArray (native_tags, JniHandleOwnership.DoNotTransfer, typeof (string));
			// As in the other callbacks, the return value is converted before tag changes are
			// copied back.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RegisterTemplate (pnsHandle, templateName, @template, tags));
			if (tags != null)
				JNIEnv.CopyArray (tags, native_tags);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='registerTemplate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String...']]"
		[Register ("registerTemplate", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;", "GetRegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::WindowsAzure.Messaging.TemplateRegistration RegisterTemplate (string pnsHandle, string templateName, string template, params string[] tags)
		{
			// Signature has three strings followed by String[] for the params tags and returns
			// TemplateRegistration.
			const string __id = "registerTemplate.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;";
			IntPtr native_pnsHandle = JNIEnv.NewString (pnsHandle);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			IntPtr native_template = JNIEnv.NewString (template);
			IntPtr native_tags = JNIEnv.NewArray (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_pnsHandle);
				__args [1] = new JniArgumentValue (native_templateName);
				__args [2] = new JniArgumentValue (native_template);
				__args [3] = new JniArgumentValue (native_tags);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference while wrapping it.
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pnsHandle);
				JNIEnv.DeleteLocalRef (native_templateName);
				JNIEnv.DeleteLocalRef (native_template);
				// Writes Java-side changes to tags back into the managed array and then frees the
				// Java array.
				if (tags != null) {
					JNIEnv.CopyArray (native_tags, tags);
					JNIEnv.DeleteLocalRef (native_tags);
				}
				GC.KeepAlive (tags);
			}
		}

		/// <summary>
		/// Cached delegate for the parameterless unregister callback.
		/// </summary>
		static Delegate cb_unregister;
#pragma warning disable 0169
		static Delegate GetUnregisterHandler ()
		{
			if (cb_unregister == null)
				cb_unregister = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unregister);
			return cb_unregister;
		}

		/// <summary>
		/// No arguments to convert; the peer lookup is all that is needed before the virtual call.
		/// </summary>
		static void n_Unregister (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unregister ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='unregister' and count(parameter)=0]"
		[Register ("unregister", "()V", "GetUnregisterHandler")]
		public virtual unsafe void Unregister ()
		{
			const string __id = "unregister.()V";
			
			// Null is passed as the argument buffer because unregister takes no parameters;
			// nothing is allocated, so there is no finally block.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_unregisterAll_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterAll_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterAll_Ljava_lang_String_ == null)
				cb_unregisterAll_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterAll_Ljava_lang_String_);
			return cb_unregisterAll_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single handle string from Java and forwards it to the virtual
		/// UnregisterAll.
		/// </summary>
		static void n_UnregisterAll_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pnsHandle)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pnsHandle = JNIEnv.GetString (native_pnsHandle, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterAll (pnsHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='unregisterAll' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("unregisterAll", "(Ljava/lang/String;)V", "GetUnregisterAll_Ljava_lang_String_Handler")]
		public virtual unsafe void UnregisterAll (string pnsHandle)
		{
			const string __id = "unregisterAll.(Ljava/lang/String;)V";
			// Local reference freed in the finally block after the call, even if it throws.
			IntPtr native_pnsHandle = JNIEnv.NewString (pnsHandle);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pnsHandle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pnsHandle);
			}
		}

		static Delegate cb_unregisterTemplate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterTemplate_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterTemplate_Ljava_lang_String_ == null)
				cb_unregisterTemplate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterTemplate_Ljava_lang_String_);
			return cb_unregisterTemplate_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the template name from Java to the virtual UnregisterTemplate.
		/// </summary>
		static void n_UnregisterTemplate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_templateName)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterTemplate (templateName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='unregisterTemplate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("unregisterTemplate", "(Ljava/lang/String;)V", "GetUnregisterTemplate_Ljava_lang_String_Handler")]
		public virtual unsafe void UnregisterTemplate (string templateName)
		{
			const string __id = "unregisterTemplate.(Ljava/lang/String;)V";
			// Freed in the finally block whether unregisterTemplate returns or throws.
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_templateName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_templateName);
			}
		}

	}
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubException']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubException", DoNotGenerateAcw=true)]
	public class NotificationHubException : global::Java.Lang.Exception {
		/// <summary>
		/// Separate table for the exception class, so its members resolve against its own Java
		/// class rather than NotificationHub's.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/NotificationHubException", typeof (NotificationHubException));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Only this wrapping constructor is exposed, so managed code gets instances from Java
		/// rather than creating them here.
		/// </summary>
		protected NotificationHubException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// The int status code crosses JNI as a primitive, so there is no reference to create or
		/// free.
		/// </summary>
		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.NotificationHubException __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHubException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusCode;
		}
#pragma warning restore 0169

		public virtual unsafe int StatusCode {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubException']/method[@name='getStatusCode' and count(parameter)=0]"
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				const string __id = "getStatusCode.()I";
				
				// Primitive return value, so unlike the string getters there is no local reference
				// to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

	}
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubResourceNotFoundException']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubResourceNotFoundException", DoNotGenerateAcw=true)]
	public class NotificationHubResourceNotFoundException : global::WindowsAzure.Messaging.NotificationHubException {
		/// <summary>
		/// new hides the base exception's _members so this subclass keeps its own table for its own
		/// Java class.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/NotificationHubResourceNotFoundException", typeof (NotificationHubResourceNotFoundException));

		/// <summary>
		/// Also hides the base member, so this returns the subclass's Java class rather than
		/// NotificationHubException's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding with the subclass table makes inherited members such as StatusCode resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java exception reference of this subclass when it is surfaced to managed code.
		/// </summary>
		protected NotificationHubResourceNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
