// Stand-in for Xamarin.Android's runtime (Java.Interop): a peer type's Java class, and its members looked up by the
// binding's "name.signature" ids, each once, and called through JNI.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {
	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (JniPeerType);
			StaticMethods = new JniStaticMethods (JniPeerType);
			StaticFields = new JniStaticFields (JniPeerType);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }
	}

	public sealed class JniType {
		readonly Lazy<JniObjectReference> peer_reference;

		public JniType (string name)
		{
			// Finds the class only on the first read of PeerReference; Java.Interop's JniType
			// looks the class up in its constructor.
			peer_reference = new Lazy<JniObjectReference> (() => new JniObjectReference (JNIEnv.FindClass (name)));
		}

		public JniObjectReference PeerReference => peer_reference.Value;
	}

	public abstract class JniMembers {
		readonly JniType type;
		readonly int get_id_function;
		readonly ConcurrentDictionary<string, IntPtr> ids = new ConcurrentDictionary<string, IntPtr> ();

		private protected JniMembers (JniType type, int getIdFunction)
		{
			this.type = type;
			get_id_function = getIdFunction;
		}

		internal IntPtr Class => type.PeerReference.Handle;

		internal IntPtr GetMemberID (string encodedMember) => ids.GetOrAdd (encodedMember, member => {
			int dot = member.IndexOf ('.');
			return JNIEnv.GetMemberID (get_id_function, Class, member.Substring (0, dot), member.Substring (dot + 1));
		});
	}

	public sealed unsafe class JniInstanceMethods : JniMembers {
		internal JniInstanceMethods (JniType type) : base (type, JNIEnv.GetMethodIDIndex)
		{
		}

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.CallObject (JNIEnv.NewObjectAIndex, Class, GetMemberID ("<init>." + constructorSignature), parameters));

		// The Java object is whole once StartCreateInstance has made it
		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
		{
		}

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.CallObject (JNIEnv.CallObjectMethodAIndex, self.Handle, GetMemberID (encodedMember), parameters));

		public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			InvokeVirtualObjectMethod (encodedMember, self, parameters);

		public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			JNIEnv.CallBoolean (JNIEnv.CallBooleanMethodAIndex, self.Handle, GetMemberID (encodedMember), parameters);

		public int InvokeVirtualInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			JNIEnv.CallInt32 (JNIEnv.CallIntMethodAIndex, self.Handle, GetMemberID (encodedMember), parameters);

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			JNIEnv.CallVoid (JNIEnv.CallVoidMethodAIndex, self.Handle, GetMemberID (encodedMember), parameters);

		public void InvokeAbstractVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			InvokeVirtualVoidMethod (encodedMember, self, parameters);
	}

	public sealed unsafe class JniStaticMethods : JniMembers {
		internal JniStaticMethods (JniType type) : base (type, JNIEnv.GetStaticMethodIDIndex)
		{
		}

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.CallObject (JNIEnv.CallStaticObjectMethodAIndex, Class, GetMemberID (encodedMember), parameters));
	}

	public sealed class JniStaticFields : JniMembers {
		internal JniStaticFields (JniType type) : base (type, JNIEnv.GetStaticFieldIDIndex)
		{
		}

		public JniObjectReference GetObjectValue (string encodedMember) =>
			new JniObjectReference (JNIEnv.GetStaticObjectField (Class, GetMemberID (encodedMember)));
	}

	/// <summary>
	/// Holds only the handle; Java.Interop's JniObjectReference also records whether the reference
	/// is local, global or weak global.
	/// </summary>
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	// Laid out as JNI's jvalue: 8 bytes, a reference in its first field
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly IntPtr l;

		/// <summary>
		/// Only a reference can be passed in this stub; Java.Interop's JniArgumentValue also has a
		/// constructor for each primitive type.
		/// </summary>
		public JniArgumentValue (IntPtr value)
		{
			l = value;
		}
	}
}
