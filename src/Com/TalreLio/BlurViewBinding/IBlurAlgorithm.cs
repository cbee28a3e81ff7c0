/*
 * Declares the managed side of the Java BlurAlgorithm interface, which RenderScriptBlur implements
 * by forwarding to Java. Each Register attribute pairs a member with its Java name and JNI
 * signature. It also names a handler on IBlurAlgorithmInvoker in the Xamarin.BlurView assembly
 * that relays calls coming from Java.
 */
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.TalreLio.BlurViewBinding
{
    [Register("talrelio/com/blurview/BlurAlgorithm", "", "Com.TalreLio.BlurViewBinding.IBlurAlgorithmInvoker")]
    public interface IBlurAlgorithm : IJavaObject
    {

        Bitmap.Config SupportedBitmapConfig
        {
            [Register("getSupportedBitmapConfig", "()Landroid/graphics/Bitmap$Config;", "GetGetSupportedBitmapConfigHandler:Com.TalreLio.BlurViewBinding.IBlurAlgorithmInvoker, Xamarin.BlurView")]
            get;
        }

        /// <summary>
        /// The signature (Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap; means Java sees a
        /// Bitmap and a float going in and a Bitmap coming out.
        /// </summary>
        [Register("blur", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", "GetBlur_Landroid_graphics_Bitmap_FHandler:Com.TalreLio.BlurViewBinding.IBlurAlgorithmInvoker, Xamarin.BlurView")]
        Bitmap Blur(Bitmap p0, float p1);

        [Register("canModifyBitmap", "()Z", "GetCanModifyBitmapHandler:Com.TalreLio.BlurViewBinding.IBlurAlgorithmInvoker, Xamarin.BlurView")]
        bool CanModifyBitmap();

        [Register("destroy", "()V", "GetDestroyHandler:Com.TalreLio.BlurViewBinding.IBlurAlgorithmInvoker, Xamarin.BlurView")]
        void Destroy();

    }
}
