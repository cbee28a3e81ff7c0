// Stand-in for Java.Interop's peer members: the Java class of a bound type, looked up by its JNI name, and
// the instance calls that the binding makes with "name.signature" ids, run by the stand-in JNIEnv.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	public sealed class JniType
	{
		internal JniType (IntPtr handle) => PeerReference = new JniObjectReference (handle);
		public JniObjectReference PeerReference { get; }
	}

	/// <summary>
	/// Only object and float values fit here; Java.Interop's struct also carries the other JNI
	/// primitive types.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] IntPtr l;
		[FieldOffset (0)] float f;
		public JniArgumentValue (IntPtr value) : this () => l = value;
		public JniArgumentValue (float value) : this () => f = value;
	}

	public class JniPeerMembers
	{
		readonly string jniPeerTypeName;
		JniType jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
		}

		public JniType JniPeerType => jniPeerType ??= new JniType (JNIEnv.FindClass (jniPeerTypeName));
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed unsafe class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

		Type JavaClass => (Type) JNIEnv.Get (members.JniPeerType.PeerReference.Handle);

		object Invoke (string encodedMember, IJavaObject self, JniArgumentValue* parameters, bool @virtual)
		{
			int dot = encodedMember.IndexOf ('.');
			var method = new JNIEnv.Method (JavaClass, encodedMember [..dot], encodedMember [(dot + 1)..]);
			return JNIEnv.Call (self.Handle, method, (JValue*) parameters, @virtual);
		}

		// Allocates the Java object; FinishCreateInstance runs its constructor once the peer holds it.
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new (JNIEnv.NewLocal (RuntimeHelpers.GetUninitializedObject (JavaClass)));

		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters) =>
			Invoke ("<init>." + constructorSignature, self, parameters, false);

		// The binding calls these three from safe code, with null for no arguments.
		object Invoke (string encodedMember, IJavaObject self, JniArgumentValue [] parameters, bool @virtual)
		{
			fixed (JniArgumentValue* p = parameters)
				return Invoke (encodedMember, self, p, @virtual);
		}

		public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue [] parameters) =>
			new ((IntPtr) Invoke (encodedMember, self, parameters, true));

		public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue [] parameters) =>
			(bool) Invoke (encodedMember, self, parameters, true);

		public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			new ((IntPtr) Invoke (encodedMember, self, parameters, false));

		public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue [] parameters) =>
			Invoke (encodedMember, self, parameters, false);
	}
}
