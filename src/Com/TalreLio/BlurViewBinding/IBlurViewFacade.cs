/*
 * Declares the managed view of the Java BlurViewFacade interface. Its JNI signatures give every
 * setter the facade itself as its return value, so calls can be chained, as in
 * facade.SetBlurRadius(r).SetOverlayColor(c). When Java hands over a facade object that has no
 * managed class of its own, the Register attribute sends the runtime to IBlurViewFacadeInvoker.
 * Each member's connector string names the handler method on that invoker that carries calls from
 * Java back to managed code.
 */
using Android.Graphics.Drawables;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.TalreLio.BlurViewBinding
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='talrelio.com.blurview']/interface[@name='BlurViewFacade']"
    [Register("talrelio/com/blurview/BlurViewFacade", "", "Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker")]
    public interface IBlurViewFacade : IJavaObject
    {

        /// <summary>
        /// Accepts any IBlurAlgorithm, for example RenderScriptBlur. The invoker sends a null
        /// argument to Java as a null reference.
        /// </summary>
        [global::Android.Runtime.Register("setBlurAlgorithm", "(Ltalrelio/com/blurview/BlurAlgorithm;)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetBlurAlgorithm_Ltalrelio_com_blurview_BlurAlgorithm_Handler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetBlurAlgorithm(IBlurAlgorithm p0);

        [global::Android.Runtime.Register("setBlurAutoUpdate", "(Z)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetBlurAutoUpdate_ZHandler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetBlurAutoUpdate(bool p0);

        [global::Android.Runtime.Register("setBlurEnabled", "(Z)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetBlurEnabled_ZHandler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetBlurEnabled(bool p0);

        [global::Android.Runtime.Register("setBlurRadius", "(F)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetBlurRadius_FHandler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetBlurRadius(float p0);

        /// <summary>
        /// As with SetBlurAlgorithm, a null Drawable crosses to Java as a null reference.
        /// </summary>
        [global::Android.Runtime.Register("setFrameClearDrawable", "(Landroid/graphics/drawable/Drawable;)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetFrameClearDrawable_Landroid_graphics_drawable_Drawable_Handler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetFrameClearDrawable(Drawable p0);

        [global::Android.Runtime.Register("setHasFixedTransformationMatrix", "(Z)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetHasFixedTransformationMatrix_ZHandler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetHasFixedTransformationMatrix(bool p0);

        [global::Android.Runtime.Register("setOverlayColor", "(I)Ltalrelio/com/blurview/BlurViewFacade;", "GetSetOverlayColor_IHandler:Com.TalreLio.BlurViewBinding.IBlurViewFacadeInvoker, Xamarin.BlurView")]
        IBlurViewFacade SetOverlayColor(int p0);

    }
}
