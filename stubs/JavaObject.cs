// Stand-in for Mono.Android's Java.Lang.Object: a peer bound to a Java object of the stand-in JNIEnv.
// One made in C# is its own Java object; GetObject finds or makes the peer of a Java object as the
// runtime does.
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		static readonly ConditionalWeakTable<object, Object> peers = new ();

		public Object () => SetHandle (JNIEnv.NewLocal (this), JniHandleOwnership.TransferLocalRef);

		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			peers.AddOrUpdate (JNIEnv.Get (Handle), this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);

		// The bound peer, else a new one: the type whose Register names the Java class, else the
		// interface's invoker.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			var java = JNIEnv.Get (handle);
			if (java == null)
				return null;
			if (peers.TryGetValue (java, out var peer)) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return (T) (object) peer;
			}
			var assembly = typeof (T).Assembly;
			string name = JNIEnv.Name (java.GetType ());
			var type = assembly.GetTypes ().FirstOrDefault (t => !t.IsInterface && typeof (T).IsAssignableFrom (t) && t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name)
				?? (typeof (T).IsInterface ? assembly.GetType (typeof (T).GetCustomAttribute<RegisterAttribute> (false).Connector) : typeof (T));
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
			return (T) Activator.CreateInstance (type, flags, null, new object [] { handle, transfer }, null);
		}

		// As Java's toString().
		public override string ToString ()
		{
			var java = JNIEnv.Get (Handle);
			return java == null || java == this ? base.ToString () : java.ToString ();
		}

		public void Dispose () => Dispose (true);

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			peers.Remove (JNIEnv.Get (Handle));
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}
	}
}
