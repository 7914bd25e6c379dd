/*
 * Exposes a Java class that builds connection strings to managed code through JNI. Each static
 * method turns its string arguments into local Java string references, puts them with the URI's
 * handle into a stack-allocated argument array, and calls the matching Java static method by its
 * JNI signature. It then turns the returned Java string back into a managed string. The shared
 * _members table, keyed by the Java class path, resolves every constructor and method call.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;
using System;

namespace WindowsAzure.Messaging
{
	[Register("com/microsoft/windowsazure/messaging/ConnectionString", DoNotGenerateAcw = true)]
	public class ConnectionString : Java.Lang.Object
	{
		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected ConnectionString(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe ConnectionString() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists, so a second Java instance is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// The wrapper takes ownership of the new object's local reference.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register("createUsingSharedAccessKey", "(Ljava/net/URI;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessKey(URI endPoint, string keyName, string accessSecret)
		{
			// These local references are created before the try so that the finally block can
			// delete both of them after the call.
			IntPtr native_keyName = JNIEnv.NewString(keyName);
			IntPtr native_accessSecret = JNIEnv.NewString(accessSecret);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				// A null URI is sent as a null Java reference and is not rejected here.
				__args[0] = new JniArgumentValue((endPoint == null) ? IntPtr.Zero : endPoint.Handle);
				__args[1] = new JniArgumentValue(native_keyName);
				__args[2] = new JniArgumentValue(native_accessSecret);
				var __rm = _members.StaticMethods.InvokeObjectMethod("createUsingSharedAccessKey.(Ljava/net/URI;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				// TransferLocalRef lets GetString release the returned local reference after
				// copying the text.
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_keyName);
				JNIEnv.DeleteLocalRef(native_accessSecret);
				// Keeps the URI wrapper reachable until the call ends, so its handle stays valid
				// while Java uses it.
				GC.KeepAlive(endPoint);
			}
		}

		[Register("createUsingSharedAccessKeyWithFullAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessKeyWithFullAccess(URI endPoint, string fullAccessSecret)
		{
			IntPtr native_fullAccessSecret = JNIEnv.NewString(fullAccessSecret);
			try
			{
				// Uses the same pattern with two arguments: the endpoint handle and the secret.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue((endPoint == null) ? IntPtr.Zero : endPoint.Handle);
				__args[1] = new JniArgumentValue(native_fullAccessSecret);
				var __rm = _members.StaticMethods.InvokeObjectMethod("createUsingSharedAccessKeyWithFullAccess.(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_fullAccessSecret);
				GC.KeepAlive(endPoint);
			}
		}

		[Register("createUsingSharedAccessKeyWithListenAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessKeyWithListenAccess(URI endPoint, string listenAccessSecret)
		{
			IntPtr native_listenAccessSecret = JNIEnv.NewString(listenAccessSecret);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue((endPoint == null) ? IntPtr.Zero : endPoint.Handle);
				__args[1] = new JniArgumentValue(native_listenAccessSecret);
				var __rm = _members.StaticMethods.InvokeObjectMethod("createUsingSharedAccessKeyWithListenAccess.(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_listenAccessSecret);
				GC.KeepAlive(endPoint);
			}
		}

		/// <summary>
		/// Binds the Java class path to this type; the wrapper's members and every call above go
		/// through it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers("com/microsoft/windowsazure/messaging/ConnectionString", typeof(ConnectionString));
	}
}
