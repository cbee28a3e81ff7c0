/*
 * Lets C# call a Java object that implements BlurAlgorithm through IBlurAlgorithm, and also
 * carries the static n_ callbacks that forward Java calls to a C# implementation. The constructor
 * checks the handle against the Java interface, then keeps a global reference to the object's own
 * runtime class. Each outgoing member looks its method ID up on that class on first use, caches it
 * in a per-instance field, and calls through JNIEnv. Each n_ method goes the other way: it finds
 * the managed peer of Java's "this", forwards the call and turns an object result into a local
 * reference. Dispose frees the class reference before the base class releases the handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.TalreLio.BlurViewBinding {

	// Metadata.xml XPath interface reference: path="/api/package[@name='talrelio.com.blurview']/interface[@name='BlurAlgorithm']"
	[global::Android.Runtime.Register ("talrelio/com/blurview/BlurAlgorithm", DoNotGenerateAcw=true)]
	internal class IBlurAlgorithmInvoker : global::Java.Lang.Object, global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm {
		/// <summary>
		/// Names the Java interface, not an implementing class, so java_class_ref and Validate
		/// check against BlurAlgorithm itself.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("talrelio/com/blurview/BlurAlgorithm", typeof (IBlurAlgorithmInvoker));

		/// <summary>
		/// Resolved lazily through JniPeerType, so the first Validate call triggers the class
		/// lookup.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the concrete runtime class held in class_ref, not the interface class from
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it and
		/// Dispose deletes it. All method IDs are looked up on it, so calls resolve on the actual
		/// implementation.
		/// </summary>
		IntPtr class_ref;

		public static IBlurAlgorithm GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so an object that does not implement
		/// BlurAlgorithm is refused with InvalidCastException before this peer takes the handle;
		/// the message gives the Java class name with dots.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "talrelio.com.blurview.BlurAlgorithm"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from deleting the same reference
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBlurAlgorithmInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one and then
			// freed, so class_ref outlives the current JNI call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getSupportedBitmapConfig;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one afterwards; the
		/// other Get…Handler methods follow the same pattern.
		/// </summary>
		static Delegate GetGetSupportedBitmapConfigHandler ()
		{
			if (cb_getSupportedBitmapConfig == null)
				cb_getSupportedBitmapConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportedBitmapConfig);
			return cb_getSupportedBitmapConfig;
		}

		/// <summary>
		/// DoNotTransfer because Java keeps its own reference to "this". The config goes back as a
		/// new local reference, or zero when it is null.
		/// </summary>
		static IntPtr n_GetSupportedBitmapConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SupportedBitmapConfig);
		}
#pragma warning restore 0169

		IntPtr id_getSupportedBitmapConfig;
		public unsafe global::Android.Graphics.Bitmap.Config SupportedBitmapConfig {
			get {
				// A zero field means the ID has not been looked up yet; every later call reuses
				// it.
				if (id_getSupportedBitmapConfig == IntPtr.Zero)
					id_getSupportedBitmapConfig = JNIEnv.GetMethodID (class_ref, "getSupportedBitmapConfig", "()Landroid/graphics/Bitmap$Config;");
				// TransferLocalRef lets the peer lookup take over and free the local reference
				// that the call returned.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap.Config> (JNIEnv.CallObjectMethod  (Handle, id_getSupportedBitmapConfig), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_blur_Landroid_graphics_Bitmap_F;
#pragma warning disable 0169
		static Delegate GetBlur_Landroid_graphics_Bitmap_FHandler ()
		{
			if (cb_blur_Landroid_graphics_Bitmap_F == null)
				cb_blur_Landroid_graphics_Bitmap_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_L) n_Blur_Landroid_graphics_Bitmap_F);
			return cb_blur_Landroid_graphics_Bitmap_F;
		}

		static IntPtr n_Blur_Landroid_graphics_Bitmap_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bitmap argument belongs to the Java caller, so it is wrapped with DoNotTransfer;
			// a zero handle gives a null p0.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Blur (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_blur_Landroid_graphics_Bitmap_F;
		public unsafe global::Android.Graphics.Bitmap Blur (global::Android.Graphics.Bitmap p0, float p1)
		{
			if (id_blur_Landroid_graphics_Bitmap_F == IntPtr.Zero)
				id_blur_Landroid_graphics_Bitmap_F = JNIEnv.GetMethodID (class_ref, "blur", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;");
			// Arguments are packed in signature order, (Bitmap;F): a null bitmap becomes a zero
			// handle, and the radius goes in as a float.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_blur_Landroid_graphics_Bitmap_F, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_canModifyBitmap;
#pragma warning disable 0169
		static Delegate GetCanModifyBitmapHandler ()
		{
			if (cb_canModifyBitmap == null)
				cb_canModifyBitmap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanModifyBitmap);
			return cb_canModifyBitmap;
		}

		/// <summary>
		/// A boolean result needs no reference handling and goes straight back to Java.
		/// </summary>
		static bool n_CanModifyBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanModifyBitmap ();
		}
#pragma warning restore 0169

		IntPtr id_canModifyBitmap;
		public unsafe bool CanModifyBitmap ()
		{
			if (id_canModifyBitmap == IntPtr.Zero)
				id_canModifyBitmap = JNIEnv.GetMethodID (class_ref, "canModifyBitmap", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_canModifyBitmap);
		}

		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		IntPtr id_destroy;
		public unsafe void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_destroy);
		}

	}

}
