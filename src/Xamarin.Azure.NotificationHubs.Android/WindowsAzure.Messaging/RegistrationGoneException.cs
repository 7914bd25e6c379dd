/*
 * Managed peer for the Java RegistrationGoneException, so a Java exception of that class can be
 * caught as this typed managed exception. Every JNI lookup goes through the static _members, which
 * names the Java class. The only constructor wraps an existing Java object, and DoNotGenerateAcw
 * means no Java-side wrapper class is generated for this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace WindowsAzure.Messaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='RegistrationGoneException']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/RegistrationGoneException", DoNotGenerateAcw=true)]
	public class RegistrationGoneException : global::Java.Lang.Exception {
		/// <summary>
		/// The JNI handle of the Java class, taken from _members; new hides the base class's
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/microsoft/windowsazure/messaging/RegistrationGoneException", typeof (RegistrationGoneException));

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
		/// Wraps an existing Java exception object; transfer says whether ownership of the handle
		/// passes to this wrapper.
		/// </summary>
		protected RegistrationGoneException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
