// Stand-in for Xamarin.Android's runtime (Mono.Android): Java.Net.URI, the peer of java.net.URI.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Net {
	[Register ("java/net/URI", DoNotGenerateAcw=true)]
	public sealed class URI : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/URI", typeof (URI));

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe URI (string str) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				// Unlike Xamarin.Android's binding, FinishCreateInstance is not called after this.
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}
	}
}
