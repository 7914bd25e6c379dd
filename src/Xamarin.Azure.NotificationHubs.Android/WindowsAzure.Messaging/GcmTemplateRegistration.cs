/*
 * Binds an existing Java template registration class as a subclass of TemplateRegistration and
 * overrides only the payload node name. The managed getter calls the Java
 * getSpecificPayloadNodeName through _members and turns the returned local reference into a
 * string. The handler getter creates and caches a delegate for n_GetSpecificPayloadNodeName. That
 * method answers Java calls by wrapping the caller as a managed peer and returning the property's
 * value as a new Java string.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace WindowsAzure.Messaging
{
	[Register("com/microsoft/windowsazure/messaging/GcmTemplateRegistration", DoNotGenerateAcw = true)]
	public class GcmTemplateRegistration : TemplateRegistration
	{
		static Delegate cb_getSpecificPayloadNodeName;

		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected GcmTemplateRegistration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

#pragma warning disable 0169
		static Delegate GetGetSpecificPayloadNodeNameHandler()
		{
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		static IntPtr n_GetSpecificPayloadNodeName(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<GcmTemplateRegistration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		protected override unsafe string SpecificPayloadNodeName {
			[Register("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getSpecificPayloadNodeName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the JNI class name that class_ref, the threshold members and the getter call
		/// resolve against.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers("com/microsoft/windowsazure/messaging/GcmTemplateRegistration", typeof(GcmTemplateRegistration));
	}
}
