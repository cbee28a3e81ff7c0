// Stand-in for the Java library talrelio.com.blurview, whose classes the binding wraps: C# classes that the
// stand-in JNIEnv holds as Java objects, with the members that the binding calls.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Renderscripts;

namespace talrelio.com.blurview
{
	public interface BlurAlgorithm
	{
		Bitmap blur (Bitmap bitmap, float blurRadius);
		bool canModifyBitmap ();
		Bitmap.Config getSupportedBitmapConfig ();
		void destroy ();
	}

	public interface BlurViewFacade
	{
		BlurViewFacade setBlurAlgorithm (BlurAlgorithm algorithm);
		BlurViewFacade setBlurAutoUpdate (bool enabled);
		BlurViewFacade setBlurEnabled (bool enabled);
		BlurViewFacade setBlurRadius (float radius);
		BlurViewFacade setFrameClearDrawable (Drawable frameClearDrawable);
		BlurViewFacade setHasFixedTransformationMatrix (bool hasFixedTransformationMatrix);
		BlurViewFacade setOverlayColor (int overlayColor);
	}

	// Blurs a bitmap in place: each channel of a pixel becomes the mean of the pixels within the radius.
	public sealed class RenderScriptBlur : BlurAlgorithm
	{
		readonly RenderScript renderScript;

		public RenderScriptBlur (Context context) => renderScript = RenderScript.Create (context);

		public Bitmap blur (Bitmap bitmap, float blurRadius)
		{
			renderScript.CheckContext ();
			int width = bitmap.Width, height = bitmap.Height, radius = (int) MathF.Round (blurRadius);
			var source = new int [width, height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					source [x, y] = bitmap.GetPixel (x, y);
			// The mean is taken over a square box here, where RenderScript's intrinsic blur
			// weights pixels by a Gaussian.
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					var sums = new long [4];
					int count = 0;
					for (int v = Math.Max (0, y - radius); v <= Math.Min (height - 1, y + radius); v++)
						for (int u = Math.Max (0, x - radius); u <= Math.Min (width - 1, x + radius); u++, count++)
							for (int c = 0; c < 4; c++)
								sums [c] += (source [u, v] >> (8 * c)) & 0xFF;
					int pixel = 0;
					for (int c = 0; c < 4; c++)
						pixel |= (int) (sums [c] / count) << (8 * c);
					bitmap.SetPixel (x, y, pixel);
				}
			return bitmap;
		}

		public bool canModifyBitmap () => true;

		public Bitmap.Config getSupportedBitmapConfig () => Bitmap.Config.Argb8888;

		public void destroy () => renderScript.Destroy ();
	}

	// A BlurViewFacade that keeps each setting and returns itself.
	public sealed class BlurViewSettings : BlurViewFacade
	{
		BlurAlgorithm algorithm;
		bool autoUpdate, enabled, hasFixedTransformationMatrix;
		float radius;
		Drawable frameClearDrawable;
		int overlayColor;

		public BlurViewFacade setBlurAlgorithm (BlurAlgorithm algorithm) { this.algorithm = algorithm; return this; }
		public BlurViewFacade setBlurAutoUpdate (bool enabled) { autoUpdate = enabled; return this; }
		public BlurViewFacade setBlurEnabled (bool enabled) { this.enabled = enabled; return this; }
		public BlurViewFacade setBlurRadius (float radius) { this.radius = radius; return this; }
		public BlurViewFacade setFrameClearDrawable (Drawable frameClearDrawable) { this.frameClearDrawable = frameClearDrawable; return this; }
		public BlurViewFacade setHasFixedTransformationMatrix (bool hasFixedTransformationMatrix) { this.hasFixedTransformationMatrix = hasFixedTransformationMatrix; return this; }
		public BlurViewFacade setOverlayColor (int overlayColor) { this.overlayColor = overlayColor; return this; }

		public override string ToString () =>
			$"algorithm={algorithm?.ToString () ?? "null"} autoUpdate={autoUpdate} enabled={enabled} radius={radius} " +
			$"frameClearDrawable={frameClearDrawable?.ToString () ?? "null"} hasFixedTransformationMatrix={hasFixedTransformationMatrix} overlayColor=#{overlayColor:X8}";
	}
}
