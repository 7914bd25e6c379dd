// Stand-in for Xamarin.Android's runtime (Mono.Android): TypeManager, which gives a Java object the managed type of its class
// through the packages that bindings register. As on a device, the runtime itself calls each binding's
// Java.Interop.__TypeRegistrations.RegisterPackages().
using System;
using System.Collections.Generic;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime {
	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();
		static readonly JniPeerMembers class_members = new JniPeerMembers ("java/lang/Class", typeof (object));

		static TypeManager ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => RegisterAssembly (e.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				RegisterAssembly (assembly);
		}

		static void RegisterAssembly (Assembly assembly) =>
			assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
			}
		}

		// A mapping is "java/class/Name:Managed.Type/Nested"; Type.GetType names a nested type with '+'
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string mapping = Array.Find (mappings, m => m.StartsWith (javaType + ":", StringComparison.Ordinal));
			return mapping?.Substring (javaType.Length + 1).Replace ('/', '+');
		}

		static Type Lookup (string javaType)
		{
			Converter<string, Type> lookup;
			lock (packages) {
				if (!packages.TryGetValue (javaType.Substring (0, Math.Max (0, javaType.LastIndexOf ('/'))), out lookup))
					return null;
			}
			return lookup (javaType);
		}

		static unsafe string GetClassName (IntPtr type) =>
			JNIEnv.GetString (JNIEnv.CallObject (JNIEnv.CallObjectMethodAIndex, type, class_members.InstanceMethods.GetMemberID ("getName.()Ljava/lang/String;"), null), JniHandleOwnership.TransferLocalRef).Replace ('.', '/');

		// The managed peer of a Java object: the type of its class, else of its nearest superclass that has one, where that
		// fits the requested type, else the requested type; an abstract type is made through its Invoker
		internal static object CreateInstance (IntPtr handle, JniHandleOwnership transfer, Type requested)
		{
			if (handle == IntPtr.Zero)
				return null;
			Type type = null;
			for (IntPtr klass = JNIEnv.GetObjectClass (handle), super; klass != IntPtr.Zero; klass = super) {
				type = Lookup (GetClassName (klass));
				super = type == null ? JNIEnv.GetSuperclass (klass) : IntPtr.Zero;
				JNIEnv.DeleteLocalRef (klass);
			}
			if (type == null || !requested.IsAssignableFrom (type))
				type = requested;
			if (type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker", true);
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}
	}
}
