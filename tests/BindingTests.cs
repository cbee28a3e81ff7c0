// The binding's jobs on the stand-in runtime; the JNIEnv calls play the Java side.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Com.TalreLio.BlurViewBinding;
using Xunit;
using static Java.Lang.Object;

namespace Tests;

/// <summary>
/// The tests cover both directions: C# calling Java objects through invokers or bound classes, and
/// raw JNIEnv calls, standing in for Java, reaching C# peers through their registered natives.
/// </summary>
public unsafe class BindingTests
{
	/// <summary>
	/// Colors are ARGB ints: White is -1, which is 0xFFFFFFFF.
	/// </summary>
	const int Black = unchecked ((int) 0xFF000000), White = -1;
	/// <summary>
	/// The return-type part shared by every facade setter's JNI signature; JavaCallsManagedFacade
	/// appends it to each parameter part.
	/// </summary>
	const string Facade = "Ltalrelio/com/blurview/BlurViewFacade;";

	// An app's own Java class that implements BlurAlgorithm: it stamps the radius into the first pixel.
	public class StampAlgorithm : talrelio.com.blurview.BlurAlgorithm
	{
		/// <summary>
		/// Read only by ToString, which the Java.Lang.Object peer forwards to, so a test can see
		/// destroy() land through the invoker.
		/// </summary>
		bool destroyed;
		/// <summary>
		/// Stores the radius, truncated to int, in pixel (0,0) so the test can tell which value
		/// reached the Java side: 7f gives 7.
		/// </summary>
		public Bitmap blur (Bitmap bitmap, float blurRadius) { bitmap.SetPixel (0, 0, (int) blurRadius); return bitmap; }
		public bool canModifyBitmap () => false;
		public Bitmap.Config getSupportedBitmapConfig () => Bitmap.Config.Argb8888;
		public void destroy () => destroyed = true;
		public override string ToString () => destroyed ? "destroyed" : "live";
	}

	/// <summary>
	/// Being a Java.Lang.Object, it is its own Java object, so JNIEnv calls on its handle run the
	/// natives registered for IBlurAlgorithm.
	/// </summary>
	class ManagedAlgorithm : Java.Lang.Object, IBlurAlgorithm
	{
		public bool Destroyed;
		public Bitmap.Config SupportedBitmapConfig => Bitmap.Config.Argb8888;
		public Bitmap Blur (Bitmap p0, float p1) { p0.SetPixel (0, 0, (int) p1); return p0; }
		public bool CanModifyBitmap () => true;
		public void Destroy () => Destroyed = true;
	}

	class ManagedFacade : Java.Lang.Object, IBlurViewFacade
	{
		public IBlurAlgorithm Algorithm;
		/// <summary>
		/// Starts non-null so the test can see setFrameClearDrawable with a zero handle clear it to
		/// null.
		/// </summary>
		public Drawable Drawable = new Drawable ();
		/// <summary>
		/// Tuple order: autoUpdate, enabled, radius, hasFixedTransformationMatrix, overlayColor.
		/// </summary>
		public (bool, bool, float, bool, int) Settings;
		public IBlurViewFacade SetBlurAlgorithm (IBlurAlgorithm p0) { Algorithm = p0; return this; }
		public IBlurViewFacade SetBlurAutoUpdate (bool p0) { Settings.Item1 = p0; return this; }
		public IBlurViewFacade SetBlurEnabled (bool p0) { Settings.Item2 = p0; return this; }
		public IBlurViewFacade SetBlurRadius (float p0) { Settings.Item3 = p0; return this; }
		public IBlurViewFacade SetFrameClearDrawable (Drawable p0) { Drawable = p0; return this; }
		public IBlurViewFacade SetHasFixedTransformationMatrix (bool p0) { Settings.Item4 = p0; return this; }
		public IBlurViewFacade SetOverlayColor (int p0) { Settings.Item5 = p0; return this; }
	}

	/// <summary>
	/// A 4×1 row of two black pixels, then two white ones.
	/// </summary>
	static Bitmap Edge ()
	{
		var bitmap = Bitmap.CreateBitmap (4, 1, Bitmap.Config.Argb8888);
		for (int x = 0; x < 4; x++)
			bitmap.SetPixel (x, 0, x < 2 ? Black : White);
		return bitmap;
	}

	/// <summary>
	/// Finds the class, looks up the constructor by its signature, then allocates and constructs
	/// the object. It returns a local reference, which callers hand to GetObject with
	/// TransferLocalRef.
	/// </summary>
	static IntPtr NewJava (string className, string signature, params JValue [] args)
	{
		var cls = JNIEnv.FindClass (className);
		fixed (JValue* a = args)
			return JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", signature), a);
	}

	static IntPtr NewJavaBlur () => NewJava ("talrelio/com/blurview/RenderScriptBlur", "(Landroid/content/Context;)V", new JValue (new Context ().Handle));

	/// <summary>
	/// Looks the ID up on the object's own runtime class, as a Java caller dispatching on that
	/// object would.
	/// </summary>
	static IntPtr Method (IJavaObject self, string name, string signature) =>
		JNIEnv.GetMethodID (JNIEnv.GetObjectClass (self.Handle), name, signature);

	static IntPtr CallObject (IJavaObject self, string name, string signature, params JValue [] args)
	{
		fixed (JValue* a = args)
			return JNIEnv.CallObjectMethod (self.Handle, Method (self, name, signature), a);
	}

	[Fact]
	public void RenderScriptBlurBlursInPlaceUntilDestroyed ()
	{
		var blur = new RenderScriptBlur (new Context ());
		var bitmap = Edge ();
		Assert.Same (bitmap, blur.Blur (bitmap, 1f));
		// Radius 1 averages each pixel with its neighbours inside the row. x=1 takes black, black,
		// white, so each colour channel is 255/3=85=0x55 and alpha stays 255. x=2 gives
		// 510/3=170=0xAA. The ends average two equal pixels and stay unchanged.
		Assert.Equal (new [] { Black, unchecked ((int) 0xFF555555), unchecked ((int) 0xFFAAAAAA), White }, Enumerable.Range (0, 4).Select (x => bitmap.GetPixel (x, 0)));
		Assert.True (blur.CanModifyBitmap ());
		Assert.Same (Bitmap.Config.Argb8888, blur.SupportedBitmapConfig);
		blur.Destroy ();
		// Destroy tears down the RenderScript context, so any later blur throws.
		Assert.Throws<InvalidOperationException> (() => blur.Blur (bitmap, 1f));
	}

	[Fact]
	public void JavaFacadeTakesEachSettingAndChains ()
	{
		var facade = GetObject<IBlurViewFacade> (NewJava ("talrelio/com/blurview/BlurViewSettings", "()V"), JniHandleOwnership.TransferLocalRef);
		var chained = facade.SetBlurAlgorithm (new RenderScriptBlur (new Context ())).SetBlurAutoUpdate (true).SetBlurEnabled (true)
			.SetBlurRadius (4.5f).SetFrameClearDrawable (new Drawable ()).SetHasFixedTransformationMatrix (true).SetOverlayColor (0x10203040);
		Assert.Same (facade, chained);
		// overlayColor prints as eight hex digits, so 0x10203040 reads back exactly.
		Assert.Equal ("algorithm=talrelio.com.blurview.RenderScriptBlur autoUpdate=True enabled=True radius=4.5 frameClearDrawable=Android.Graphics.Drawables.Drawable " +
			"hasFixedTransformationMatrix=True overlayColor=#10203040", facade.ToString ());
		// A null argument crosses as a zero handle and prints as "null"; the settings that were
		// not touched keep their earlier values.
		Assert.StartsWith ("algorithm=null autoUpdate=True enabled=True radius=4.5 frameClearDrawable=null ", facade.SetBlurAlgorithm (null).SetFrameClearDrawable (null).ToString ());
	}

	[Fact]
	public void WrappingAnotherJavaObjectAsFacadeThrows ()
	{
		// RenderScriptBlur implements BlurAlgorithm, not BlurViewFacade, so wrapping it as a
		// facade throws with the message below.
		var e = Assert.Throws<InvalidCastException> (() => GetObject<IBlurViewFacade> (NewJavaBlur (), JniHandleOwnership.TransferLocalRef));
		Assert.Equal ("Unable to convert instance of type 'talrelio.com.blurview.RenderScriptBlur' to type 'talrelio.com.blurview.BlurViewFacade'.", e.Message);
	}

	[Fact]
	public void JavaAlgorithmIsCalledThroughInvoker ()
	{
		// A nested C# class without a Register name gets the Java name namespace/outer$inner. No
		// bound type carries that name, so GetObject wraps it in the interface's invoker.
		var algorithm = GetObject<IBlurAlgorithm> (NewJava ("Tests/BindingTests$StampAlgorithm", "()V"), JniHandleOwnership.TransferLocalRef);
		var bitmap = Edge ();
		Assert.Same (bitmap, algorithm.Blur (bitmap, 7f));
		Assert.Equal (7, bitmap.GetPixel (0, 0));
		// StampAlgorithm answers false, which shows the call reached the Java code.
		Assert.False (algorithm.CanModifyBitmap ());
		Assert.Same (Bitmap.Config.Argb8888, algorithm.SupportedBitmapConfig);
		algorithm.Destroy ();
		Assert.Equal ("destroyed", algorithm.ToString ());
	}

	[Fact]
	public void JavaCallsManagedAlgorithm ()
	{
		var algorithm = new ManagedAlgorithm ();
		var bitmap = Edge ();
		// Plays Java calling blur on the C# object: the bitmap handle and 3f go through n_Blur_…,
		// which returns a new local reference to the same bitmap.
		var blurred = CallObject (algorithm, "blur", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", new JValue (bitmap.Handle), new JValue (3f));
		// GetObject finds the bitmap's existing peer, so the very same object comes back and the
		// local reference is freed.
		Assert.Same (bitmap, GetObject<Bitmap> (blurred, JniHandleOwnership.TransferLocalRef));
		Assert.Equal (3, bitmap.GetPixel (0, 0));
		Assert.True (JNIEnv.CallBooleanMethod (algorithm.Handle, Method (algorithm, "canModifyBitmap", "()Z")));
		var config = CallObject (algorithm, "getSupportedBitmapConfig", "()Landroid/graphics/Bitmap$Config;");
		Assert.Same (Bitmap.Config.Argb8888, GetObject<Bitmap.Config> (config, JniHandleOwnership.TransferLocalRef));
		JNIEnv.CallVoidMethod (algorithm.Handle, Method (algorithm, "destroy", "()V"));
		Assert.True (algorithm.Destroyed);
	}

	[Fact]
	public void JavaCallsManagedFacade ()
	{
		var facade = new ManagedFacade ();
		// One JNI call per setter, each with its name, the parameter part of its signature and a
		// single argument. The drawable gets a zero handle, meaning null.
		var calls = new [] {
			("setBlurAlgorithm", "(Ltalrelio/com/blurview/BlurAlgorithm;)", new JValue (NewJavaBlur ())),
			("setBlurAutoUpdate", "(Z)", new JValue (true)),
			("setBlurEnabled", "(Z)", new JValue (true)),
			("setBlurRadius", "(F)", new JValue (2.5f)),
			("setFrameClearDrawable", "(Landroid/graphics/drawable/Drawable;)", new JValue (IntPtr.Zero)),
			("setHasFixedTransformationMatrix", "(Z)", new JValue (true)),
			("setOverlayColor", "(I)", new JValue (0x11223344)),
		};
		foreach (var (name, parameters, arg) in calls)
			Assert.Same (facade, GetObject<IBlurViewFacade> (CallObject (facade, name, parameters + Facade, arg), JniHandleOwnership.TransferLocalRef));
		Assert.Equal ((true, true, 2.5f, true, 0x11223344), facade.Settings);
		Assert.Null (facade.Drawable);
		var bitmap = Edge ();
		// The Java RenderScriptBlur reaches C# as the bound RenderScriptBlur class, because its
		// Register name matches. Blurring Edge with radius 1 then gives 0xFF555555 at x=1, as in
		// the first test.
		Assert.IsType<RenderScriptBlur> (facade.Algorithm).Blur (bitmap, 1f);
		Assert.Equal (unchecked ((int) 0xFF555555), bitmap.GetPixel (1, 0));
	}
}
