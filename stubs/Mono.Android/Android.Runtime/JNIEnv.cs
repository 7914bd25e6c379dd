// Stand-in for Xamarin.Android's runtime (Mono.Android): JNIEnv, which carries the binding's calls to Java. Here the JVM is
// the JDK's, started once in this process from its libjvm with the compiled Java stand-ins on its class path, and each
// thread that calls is attached to it. JNI's functions are called through its function table, in the order of jni.h.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Java.Interop;

namespace Android.Runtime {
	public static unsafe class JNIEnv {
		// Indices into the JNI function table
		const int FindClassIndex = 6, GetSuperclassIndex = 10, ExceptionOccurredIndex = 15, ExceptionClearIndex = 17, NewGlobalRefIndex = 21,
			DeleteLocalRefIndex = 23, NewLocalRefIndex = 25, GetObjectClassIndex = 31, GetStaticObjectFieldIndex = 145, NewStringIndex = 163,
			GetStringLengthIndex = 164, GetArrayLengthIndex = 171, NewObjectArrayIndex = 172, GetObjectArrayElementIndex = 173,
			SetObjectArrayElementIndex = 174, GetStringRegionIndex = 220;
		internal const int NewObjectAIndex = 30, GetMethodIDIndex = 33, CallObjectMethodAIndex = 36, CallBooleanMethodAIndex = 39,
			CallIntMethodAIndex = 51, CallVoidMethodAIndex = 63, GetStaticMethodIDIndex = 113, CallStaticObjectMethodAIndex = 116,
			GetStaticFieldIDIndex = 144;
		// Index of AttachCurrentThreadAsDaemon in the JavaVM's invoke table
		const int AttachCurrentThreadAsDaemonIndex = 7;
		const int JNI_VERSION_1_8 = 0x00010008;

		static readonly object vm_lock = new object ();
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;

		static readonly JniType string_type = new JniType ("java/lang/String");

		struct JavaVMOption {
			public IntPtr optionString, extraInfo;
		}

		struct JavaVMInitArgs {
			public int version, nOptions;
			public JavaVMOption* options;
			public byte ignoreUnrecognized;
		}

		// This thread's JNIEnv*: the JVM is started on first use, and the thread attached to it
		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					lock (vm_lock) {
						if (vm == IntPtr.Zero)
							vm = CreateJavaVM ();
					}
					IntPtr e;
					Check (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) Function (vm, AttachCurrentThreadAsDaemonIndex)) (vm, &e, IntPtr.Zero), "AttachCurrentThreadAsDaemon");
					env = e;
				}
				return env;
			}
		}

		static IntPtr CreateJavaVM ()
		{
			string classPath = typeof (JNIEnv).Assembly.GetCustomAttributes<AssemblyMetadataAttribute> ().First (a => a.Key == "JavaClassPath").Value;
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (FindLibJvm ()), "JNI_CreateJavaVM");
			var option = new JavaVMOption { optionString = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath) };
			var args = new JavaVMInitArgs { version = JNI_VERSION_1_8, nOptions = 1, options = &option };
			IntPtr javaVM, e;
			Check (create (&javaVM, &e, &args), "JNI_CreateJavaVM");
			return javaVM;
		}

		// The libjvm of the JDK that JAVA_HOME, else `java` on PATH, belongs to
		static string FindLibJvm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (Path.PathSeparator)
					.Select (dir => Path.Combine (dir, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("No JDK: set JAVA_HOME, or put java on PATH");
				java = new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java;
				home = Path.GetDirectoryName (Path.GetDirectoryName (java));
			}
			return Path.Combine (home, "lib", "server", "libjvm.so");
		}

		static void Check (int result, string function)
		{
			if (result != 0)
				throw new InvalidOperationException (function + " failed: " + result);
		}

		// JNIEnv* and JavaVM* both point to a pointer to their function table
		static IntPtr Function (IntPtr table, int index) => (*(IntPtr**) table) [index];

		static byte[] Utf8 (string value) => Encoding.UTF8.GetBytes (value + "\0");

		// A Java exception that a call left pending is cleared, and thrown as its managed type
		static void ThrowPendingException (IntPtr e)
		{
			IntPtr throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Function (e, ExceptionOccurredIndex)) (e);
			if (throwable == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Function (e, ExceptionClearIndex)) (e);
			throw (System.Exception) TypeManager.CreateInstance (throwable, JniHandleOwnership.TransferLocalRef, typeof (Java.Lang.Exception));
		}

		// The functions that take one reference and give a reference or a length
		static IntPtr CallObject (int function, IntPtr value)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (e, function)) (e, value);
		}

		static int CallInt32 (int function, IntPtr value)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, int>) Function (e, function)) (e, value);
		}

		// NewObjectA, Call…MethodA and CallStatic…MethodA: a class or object, a member id and the arguments as jvalues
		internal static IntPtr CallObject (int function, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Function (e, function)) (e, target, id, args);
			ThrowPendingException (e);
			return result;
		}

		internal static bool CallBoolean (int function, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			byte result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Function (e, function)) (e, target, id, args);
			ThrowPendingException (e);
			return result != 0;
		}

		internal static int CallInt32 (int function, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			int result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Function (e, function)) (e, target, id, args);
			ThrowPendingException (e);
			return result;
		}

		internal static void CallVoid (int function, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Function (e, function)) (e, target, id, args);
			ThrowPendingException (e);
		}

		// GetMethodID, GetStaticMethodID and GetStaticFieldID
		internal static IntPtr GetMemberID (int function, IntPtr type, string name, string signature)
		{
			IntPtr e = Env;
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Function (e, function)) (e, type, n, s);
				ThrowPendingException (e);
				return id;
			}
		}

		// A global reference to the class
		internal static IntPtr FindClass (string name)
		{
			IntPtr e = Env;
			fixed (byte* n = Utf8 (name)) {
				IntPtr type = ((delegate* unmanaged<IntPtr, byte*, IntPtr>) Function (e, FindClassIndex)) (e, n);
				ThrowPendingException (e);
				return ToGlobalRef (type, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr GetObjectClass (IntPtr value) => CallObject (GetObjectClassIndex, value);

		internal static IntPtr GetSuperclass (IntPtr type) => CallObject (GetSuperclassIndex, type);

		internal static IntPtr GetStaticObjectField (IntPtr type, IntPtr id)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Function (e, GetStaticObjectFieldIndex)) (e, type, id);
		}

		internal static IntPtr ToGlobalRef (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero || transfer == JniHandleOwnership.TransferGlobalRef)
				return value;
			IntPtr global = CallObject (NewGlobalRefIndex, value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return global;
		}

		public static void DeleteLocalRef (IntPtr value)
		{
			if (value == IntPtr.Zero)
				return;
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Function (e, DeleteLocalRefIndex)) (e, value);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : CallObject (NewLocalRefIndex, value.Handle);

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			IntPtr e = Env;
			fixed (char* chars = text) {
				IntPtr result = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Function (e, NewStringIndex)) (e, chars, text.Length);
				ThrowPendingException (e);
				return result;
			}
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			IntPtr e = Env;
			var chars = new char [CallInt32 (GetStringLengthIndex, value)];
			fixed (char* c = chars)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) Function (e, GetStringRegionIndex)) (e, value, 0, chars.Length, c);
			// Only a TransferLocalRef handle is deleted. A TransferGlobalRef handle stays alive
			// here, unlike Xamarin.Android, whose GetString also deletes the global reference it
			// is given.
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return new string (chars);
		}

		// The binding's arrays are all arrays of strings
		public static IntPtr NewArray (string[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr e = Env;
			IntPtr result = ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Function (e, NewObjectArrayIndex)) (e, array.Length, string_type.PeerReference.Handle, IntPtr.Zero);
			ThrowPendingException (e);
			CopyArray (array, result);
			return result;
		}

		/// <summary>
		/// element_type is ignored and a string[] is always built, unlike Xamarin.Android, which
		/// creates an array of element_type and converts each element to that type.
		/// </summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var result = new string [CallInt32 (GetArrayLengthIndex, array_ptr)];
			CopyArray (array_ptr, result);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (array_ptr);
			return result;
		}

		public static void CopyArray (IntPtr src, string[] dest)
		{
			IntPtr e = Env;
			for (int i = 0; i < dest.Length; i++)
				dest [i] = GetString (((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Function (e, GetObjectArrayElementIndex)) (e, src, i), JniHandleOwnership.TransferLocalRef);
		}

		public static void CopyArray (string[] src, IntPtr dest)
		{
			IntPtr e = Env;
			for (int i = 0; i < src.Length; i++) {
				IntPtr element = NewString (src [i]);
				((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Function (e, SetObjectArrayElementIndex)) (e, dest, i, element);
				DeleteLocalRef (element);
			}
		}
	}
}
