/*
 * Binds the Java RenderScriptBlur class as an IBlurAlgorithm that can be passed to
 * IBlurViewFacade.SetBlurAlgorithm. The public constructor creates the Java object from a Context,
 * and the wrapper then owns its reference. Each member forwards to the Java method named in its
 * __id string through the shared _members table. Blur and Destroy use nonvirtual invocation, while
 * the config getter and CanModifyBitmap use abstract invocation. The class is sealed and marked
 * DoNotGenerateAcw, so no Java subclass is generated; it only proxies the existing Java class.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Renderscripts;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.TalreLio.BlurViewBinding
{
    [global::Android.Runtime.Register("talrelio/com/blurview/RenderScriptBlur", DoNotGenerateAcw = true)]
    public sealed class RenderScriptBlur : global::Java.Lang.Object, IBlurAlgorithm
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("talrelio/com/blurview/RenderScriptBlur", typeof(RenderScriptBlur));

        /// <summary>
        /// Class reference taken from the static peer metadata, not a per-instance lookup as in
        /// IBlurViewFacadeInvoker.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java RenderScriptBlur reference; transfer says whether this wrapper
        /// takes ownership of it.
        /// </summary>
        internal RenderScriptBlur(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe RenderScriptBlur(Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object already exists and creation is skipped.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null context is passed to Java as a null reference.
            __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
            // StartCreateInstance produces the Java instance, and SetHandle binds this wrapper to
            // the returned local reference and takes it over. FinishCreateInstance then completes
            // construction with the same signature and arguments.
            var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", ((object)this).GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            // Keeps the context wrapper reachable until the Java calls above have used its handle.
            GC.KeepAlive(context);
        }

        public Bitmap.Config SupportedBitmapConfig
        {
            [global::Android.Runtime.Register("getSupportedBitmapConfig", "()Landroid/graphics/Bitmap$Config;", "")]
            get
            {
                const string __id = "getSupportedBitmapConfig.()Landroid/graphics/Bitmap$Config;";
                // The returned wrapper takes over the result's local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap.Config>(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("blur", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", "")]
        public unsafe Bitmap Blur(global::Android.Graphics.Bitmap bitmap, float blurRadius)
        {
            const string __id = "blur.(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)bitmap).Handle);
            __args[1] = new JniArgumentValue(blurRadius);
            // The nonvirtual call runs RenderScriptBlur's own blur method directly.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);

            var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the bitmap wrapper reachable until Java has finished with its handle.
            GC.KeepAlive(bitmap);
            return __r;
        }

        [global::Android.Runtime.Register("canModifyBitmap", "()Z", "")]
        public bool CanModifyBitmap()
        {
            const string __id = "canModifyBitmap.()Z";
            // The null argument array means the Java method takes no arguments.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("destroy", "()V", "")]
        public void Destroy()
        {
            const string __id = "destroy.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }
    }
}
