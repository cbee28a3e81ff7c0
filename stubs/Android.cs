// Stand-ins for the Android framework types that the binding, its tests and example use: plain peers
// that are their own Java objects. RenderScript is the context that the Java RenderScriptBlur runs on.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public class Drawable : Java.Lang.Object { }
}

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		readonly int [] pixels;

		Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
			pixels = new int [width * height];
		}

		public int Width { get; }
		public int Height { get; }

		/// <summary>
		/// The config argument is ignored here, unlike Android, where the bitmap keeps its config
		/// and reports it from getConfig.
		/// </summary>
		public static Bitmap CreateBitmap (int width, int height, Config config) => new (width, height);

		public int GetPixel (int x, int y) => pixels [y * Width + x];

		public void SetPixel (int x, int y, int color) => pixels [y * Width + x] = color;

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed class Config : Java.Lang.Object
		{
			readonly string name;

			Config (string name) => this.name = name;

			public static Config Argb8888 { get; } = new ("ARGB_8888");

			public override string ToString () => name;
		}
	}
}

namespace Android.Renderscripts
{
	[Register ("android/renderscript/RenderScript", DoNotGenerateAcw = true)]
	public class RenderScript : Java.Lang.Object
	{
		bool destroyed;

		public static RenderScript Create (Android.Content.Context context) => new ();

		public void Destroy () => destroyed = true;

		internal void CheckContext ()
		{
			if (destroyed)
				throw new InvalidOperationException ("Calling RS with no Context active.");
		}
	}
}
