// Stand-in for the Xamarin.Android runtime's Android.Runtime members: JNIEnv as a small in-process Java VM.
// A Java object is a C# object held in a table under handles: an object of a Java class of BlurView.cs or
// of an app's own, a Java.Lang.Object made in C# (its own Java side), or a System.Type (a Java class).
// Java methods run by reflection, their arguments read from the JNI signature; on an object made in C#
// they run the native methods registered from the Register connectors of its interfaces.
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.All, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal IntPtr l;
		public JValue (bool value) : this () => z = value;
		public JValue (int value) : this () => i = value;
		public JValue (float value) : this () => f = value;
		public JValue (IntPtr value) : this () => l = value;
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		internal record Method (Type Class, string Name, string Signature);

		static readonly ConcurrentDictionary<IntPtr, object> refs = new ();
		static readonly ConcurrentDictionary<Type, Dictionary<string, Delegate>> natives = new ();
		static long last;

		internal static object Get (IntPtr handle) => handle == IntPtr.Zero ? null : refs [handle];

		internal static IntPtr NewLocal (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = (IntPtr) Interlocked.Increment (ref last);
			refs [handle] = value;
			return handle;
		}

		// Java's name of a class: its Register name, else its C# name.
		internal static string Name (Type type) =>
			type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? type.FullName.Replace ('.', '/').Replace ('+', '$');

		// The class, all that it extends and all that it implements.
		static IEnumerable<string> Names (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				yield return Name (t);
			foreach (var i in type.GetInterfaces ())
				yield return Name (i);
		}

		public static IntPtr FindClass (string classname) =>
			NewLocal (AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (classname.Replace ('/', '.').Replace ('$', '+'))).First (t => t != null));

		public static IntPtr GetObjectClass (IntPtr jobject) => NewLocal (Get (jobject).GetType ());

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Names (Get (obj).GetType ()).Contains (Name ((Type) Get (clazz)));

		public static string GetClassNameFromInstance (IntPtr jobject) => Name (Get (jobject).GetType ()).Replace ('/', '.');

		public static IntPtr NewGlobalRef (IntPtr jobject) => NewLocal (Get (jobject));

		public static void DeleteLocalRef (IntPtr jobject) => refs.TryRemove (jobject, out _);

		public static void DeleteGlobalRef (IntPtr jobject) => refs.TryRemove (jobject, out _);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewLocal (Get (value.Handle));

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => NewLocal (new Method ((Type) Get (kls), name, signature));

		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, JValue* parms = null)
		{
			var handle = NewLocal (RuntimeHelpers.GetUninitializedObject ((Type) Get (jclass)));
			Call (handle, (Method) Get (jmethod), parms, false);
			return handle;
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => (IntPtr) Call (jobject, (Method) Get (jmethod), parms, true);

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => (bool) Call (jobject, (Method) Get (jmethod), parms, true);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => Call (jobject, (Method) Get (jmethod), parms, true);

		// Runs a method, or with "<init>" a constructor on an allocated object. The result is a new local
		// reference for an object, else the value.
		internal static object Call (IntPtr self, Method method, JValue* parms, bool @virtual)
		{
			object target = Get (self);
			bool managed = target is Java.Lang.Object;
			string sig = method.Signature;
			var args = new List<object> ();
			for (int i = 1; sig [i] != ')'; i++) {
				var p = parms [args.Count];
				args.Add (sig [i] switch { 'Z' => p.z, 'I' => p.i, 'F' => p.f, _ => managed ? p.l : Get (p.l) });
				if (sig [i] == 'L')
					i = sig.IndexOf (';', i);
			}
			MethodBase code;
			if (managed) {
				var native = natives.GetOrAdd (target.GetType (), RegisterNatives) [method.Name + sig];
				args.InsertRange (0, new object [] { IntPtr.Zero, self });
				(code, target) = (native.Method, native.Target);
			} else if (method.Name == "<init>")
				code = method.Class.GetConstructors ().First (c => c.GetParameters ().Length == args.Count);
			else
				code = (@virtual ? target.GetType () : method.Class).GetMethod (method.Name);
			var result = code.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args.ToArray (), null);
			return !managed && sig.EndsWith (';') ? NewLocal (result) : result;
		}

		// As the runtime registers the natives of a class made in C#: each member of its interfaces whose
		// Register connector names "handler:type, assembly" gets the delegate that the handler returns.
		static Dictionary<string, Delegate> RegisterNatives (Type type)
		{
			var methods = new Dictionary<string, Delegate> ();
			foreach (var member in type.GetInterfaces ().SelectMany (i => i.GetMethods ())) {
				var register = member.GetCustomAttribute<RegisterAttribute> ();
				var connector = register?.Connector?.Split (':');
				if (connector?.Length == 2)
					methods [register.Name + register.Signature] = (Delegate) Type.GetType (connector [1], true)
						.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			}
			return methods;
		}
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}
}
