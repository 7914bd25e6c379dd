// Stand-in for Xamarin.Android's runtime (Mono.Android): Android.App.Application, whose Context is the app's context, as
// Xamarin.Android gives it to an app; here one android.app.Application, made on first use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.App {
	[Register ("android/app/Application", DoNotGenerateAcw=true)]
	public class Application : global::Android.Content.Context {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/app/Application", typeof (Application));

		static readonly unsafe Lazy<global::Android.Content.Context> context = new Lazy<global::Android.Content.Context> (() =>
			new Application (_members.InstanceMethods.StartCreateInstance ("()V", typeof (Application), null).Handle, JniHandleOwnership.TransferLocalRef));

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static global::Android.Content.Context Context => context.Value;
	}
}
