/*
 * Wraps a Java object that implements BlurViewFacade so managed code can call it through
 * IBlurViewFacade. The constructor first checks the handle against the interface class, then keeps
 * a global reference to the object's own runtime class in class_ref. Each outgoing setter looks up
 * its method ID on that class on first use, places its one argument in a stack-allocated JValue
 * and wraps the facade reference that comes back. The static Get...Handler methods, which the
 * interface's connector strings name, build and cache delegates to the n_ methods. Those delegates
 * carry calls arriving from Java onto the managed interface. Dispose releases class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.TalreLio.BlurViewBinding {

	// Metadata.xml XPath interface reference: path="/api/package[@name='talrelio.com.blurview']/interface[@name='BlurViewFacade']"
	[global::Android.Runtime.Register ("talrelio/com/blurview/BlurViewFacade", DoNotGenerateAcw=true)]
	internal class IBlurViewFacadeInvoker : global::Java.Lang.Object, global::Com.TalreLio.BlurViewBinding.IBlurViewFacade {
		/// <summary>
		/// Peer metadata for the interface's Java type, shared by all instances; java_class_ref,
		/// JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("talrelio/com/blurview/BlurViewFacade", typeof (IBlurViewFacadeInvoker));

		/// <summary>
		/// Class reference of the BlurViewFacade interface itself, used by Validate for the
		/// instance-of check; it differs from class_ref, which holds the wrapped object's concrete
		/// class.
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
		/// Reports the concrete class from class_ref, not the interface class held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose. Every method ID below is looked up on it, and it is IntPtr.Zero
		/// after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for handle. transfer decides whether that wrapper takes over
		/// the JNI reference; for example, TransferLocalRef suits a freshly returned local
		/// reference.
		/// </summary>
		public static IBlurViewFacade GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base(...) argument, so a handle whose object is not a
		/// BlurViewFacade is rejected with InvalidCastException before any wrapper state exists.
		/// The message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "talrelio.com.blurview.BlurViewFacade"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check together with the zeroing lets Dispose run more than once without deleting
			// the same global reference twice; base.Dispose then runs only after class_ref is
			// gone.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor takes ownership of the handle, so a bad handle
		/// never becomes a live wrapper.
		/// </summary>
		public IBlurViewFacadeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that stops being valid once the current JNI
			// frame ends. It is therefore promoted to a global reference, and the local one is
			// freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setBlurAlgorithm path; it stays null until its
		/// handler method first runs.
		/// </summary>
		static Delegate cb_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the connector string on IBlurViewFacade.SetBlurAlgorithm. On first call it
		/// builds the delegate with JNINativeWrapper.CreateDelegate, cast to _JniMarshal_PPL_L to
		/// match (env, this, object) in and object out. Every later call returns that same
		/// instance.
		/// </summary>
		static Delegate GetSetBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_Handler ()
		{
			if (cb_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_ == null)
				cb_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_);
			return cb_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_;
		}

		/// <summary>
		/// Entry point for calls arriving from Java. Both the target handle and the argument handle
		/// are borrowed with DoNotTransfer, so the Java caller keeps ownership of them. The call
		/// then goes through the managed interface.
		/// </summary>
		static IntPtr n_SetBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm p0 = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned facade goes back to Java as a new local reference, which the JNI return
			// path takes over.
			return JNIEnv.ToLocalJniHandle (__this.SetBlurAlgorithm (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache, kept per instance because the lookup is made on this object's
		/// class_ref; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_;
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetBlurAlgorithm (global::Com.TalreLio.BlurViewBinding.IBlurAlgorithm p0)
		{
			// The lookup happens only on the first call; later calls reuse the stored ID.
			if (id_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_ == IntPtr.Zero)
				id_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_ = JNIEnv.GetMethodID (class_ref, "setBlurAlgorithm", "(Ltalrelio/com/blurview/BlurAlgorithm;)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			// A null algorithm is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's existing handle is passed as is.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
			// returned wrapper, which then owns it and frees it.
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setBlurAutoUpdate_Z;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the handler above. _JniMarshal_PPZ_L fits a single boolean
		/// argument.
		/// </summary>
		static Delegate GetSetBlurAutoUpdate_ZHandler ()
		{
			if (cb_setBlurAutoUpdate_Z == null)
				cb_setBlurAutoUpdate_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetBlurAutoUpdate_Z);
			return cb_setBlurAutoUpdate_Z;
		}

		/// <summary>
		/// Same borrowing and return path as n_SetBlurAlgorithm. The bool arrives already
		/// converted, so only the target needs a lookup.
		/// </summary>
		static IntPtr n_SetBlurAutoUpdate_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetBlurAutoUpdate (p0));
		}
#pragma warning restore 0169

		IntPtr id_setBlurAutoUpdate_Z;
		/// <summary>
		/// Same lookup, call and wrapping steps as SetBlurAlgorithm, with a bool in place of an
		/// object handle.
		/// </summary>
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetBlurAutoUpdate (bool p0)
		{
			if (id_setBlurAutoUpdate_Z == IntPtr.Zero)
				id_setBlurAutoUpdate_Z = JNIEnv.GetMethodID (class_ref, "setBlurAutoUpdate", "(Z)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			// The bool goes into the JValue as a Java boolean, matching the Z in the signature.
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setBlurAutoUpdate_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setBlurEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for setBlurEnabled, with the same (env, this,
		/// bool) shape as setBlurAutoUpdate.
		/// </summary>
		static Delegate GetSetBlurEnabled_ZHandler ()
		{
			if (cb_setBlurEnabled_Z == null)
				cb_setBlurEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetBlurEnabled_Z);
			return cb_setBlurEnabled_Z;
		}

		static IntPtr n_SetBlurEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetBlurEnabled (p0));
		}
#pragma warning restore 0169

		IntPtr id_setBlurEnabled_Z;
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetBlurEnabled (bool p0)
		{
			if (id_setBlurEnabled_Z == IntPtr.Zero)
				id_setBlurEnabled_Z = JNIEnv.GetMethodID (class_ref, "setBlurEnabled", "(Z)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setBlurEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setBlurRadius_F;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPF_L so the float argument reaches n_SetBlurRadius_F unconverted.
		/// </summary>
		static Delegate GetSetBlurRadius_FHandler ()
		{
			if (cb_setBlurRadius_F == null)
				cb_setBlurRadius_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_SetBlurRadius_F);
			return cb_setBlurRadius_F;
		}

		static IntPtr n_SetBlurRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetBlurRadius (p0));
		}
#pragma warning restore 0169

		IntPtr id_setBlurRadius_F;
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetBlurRadius (float p0)
		{
			if (id_setBlurRadius_F == IntPtr.Zero)
				id_setBlurRadius_F = JNIEnv.GetMethodID (class_ref, "setBlurRadius", "(F)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			// The float is passed through unchanged, matching the F in the signature; no range is
			// checked on this side.
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setBlurRadius_F, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		/// <summary>
		/// Shares the _JniMarshal_PPL_L shape with setBlurAlgorithm, because both take one object
		/// reference.
		/// </summary>
		static Delegate GetSetFrameClearDrawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetFrameClearDrawable_Landroid_graphics_drawable_Drawable_);
			return cb_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_;
		}

		static IntPtr n_SetFrameClearDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Drawable is borrowed like the target, so no reference is released here.
			global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFrameClearDrawable (p0));
		}
#pragma warning restore 0169

		IntPtr id_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_;
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetFrameClearDrawable (global::Android.Graphics.Drawables.Drawable p0)
		{
			if (id_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
				id_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setFrameClearDrawable", "(Landroid/graphics/drawable/Drawable;)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			// A null drawable is sent to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setFrameClearDrawable_Landroid_graphics_drawable_Drawable_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setHasFixedTransformationMatrix_Z;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the boolean-argument delegate for
		/// setHasFixedTransformationMatrix.
		/// </summary>
		static Delegate GetSetHasFixedTransformationMatrix_ZHandler ()
		{
			if (cb_setHasFixedTransformationMatrix_Z == null)
				cb_setHasFixedTransformationMatrix_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetHasFixedTransformationMatrix_Z);
			return cb_setHasFixedTransformationMatrix_Z;
		}

		static IntPtr n_SetHasFixedTransformationMatrix_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetHasFixedTransformationMatrix (p0));
		}
#pragma warning restore 0169

		IntPtr id_setHasFixedTransformationMatrix_Z;
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetHasFixedTransformationMatrix (bool p0)
		{
			if (id_setHasFixedTransformationMatrix_Z == IntPtr.Zero)
				id_setHasFixedTransformationMatrix_Z = JNIEnv.GetMethodID (class_ref, "setHasFixedTransformationMatrix", "(Z)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setHasFixedTransformationMatrix_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setOverlayColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPI_L, the only int-argument shape in use here.
		/// </summary>
		static Delegate GetSetOverlayColor_IHandler ()
		{
			if (cb_setOverlayColor_I == null)
				cb_setOverlayColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetOverlayColor_I);
			return cb_setOverlayColor_I;
		}

		static IntPtr n_SetOverlayColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.TalreLio.BlurViewBinding.IBlurViewFacade __this = global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetOverlayColor (p0));
		}
#pragma warning restore 0169

		IntPtr id_setOverlayColor_I;
		public unsafe global::Com.TalreLio.BlurViewBinding.IBlurViewFacade SetOverlayColor (int p0)
		{
			if (id_setOverlayColor_I == IntPtr.Zero)
				id_setOverlayColor_I = JNIEnv.GetMethodID (class_ref, "setOverlayColor", "(I)Ltalrelio/com/blurview/BlurViewFacade;");
			JValue* __args = stackalloc JValue [1];
			// The int is passed bit-for-bit as a Java int; nothing is converted or range-checked
			// here.
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.TalreLio.BlurViewBinding.IBlurViewFacade> (JNIEnv.CallObjectMethod  (Handle, id_setOverlayColor_I, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

}
