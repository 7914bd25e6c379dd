/*
 * Binds a Java exception class to a managed type derived from NotificationHubException, so the
 * Android runtime can wrap a Java instance as this type. All JNI lookups go through the shared
 * _members table, which is built from the Java class name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace WindowsAzure.Messaging {
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubUnauthorizedException", DoNotGenerateAcw=true)]
	public class NotificationHubUnauthorizedException : global::WindowsAzure.Messaging.NotificationHubException {
		/// <summary>
		/// The new modifier hides the base class_ref, so JNI lookups resolve against this Java
		/// class rather than its parent.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// The runtime uses this constructor to wrap an existing Java object. The transfer argument
		/// tells it how to handle ownership of the JNI reference.
		/// </summary>
		protected NotificationHubUnauthorizedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/microsoft/windowsazure/messaging/NotificationHubUnauthorizedException", typeof (NotificationHubUnauthorizedException));
	}
}
