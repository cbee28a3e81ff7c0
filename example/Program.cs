// Uses the binding as an Android app would, on the stand-ins of stubs/.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Com.TalreLio.BlurViewBinding;

// A row with a sharp edge from black to white, blurred by RenderScriptBlur.
var bitmap = Bitmap.CreateBitmap (8, 1, Bitmap.Config.Argb8888);
for (int x = 0; x < bitmap.Width; x++)
	bitmap.SetPixel (x, 0, x < bitmap.Width / 2 ? unchecked ((int) 0xFF000000) : -1);
string Row () => string.Join (" ", Enumerable.Range (0, bitmap.Width).Select (x => bitmap.GetPixel (x, 0).ToString ("X8")));
Console.WriteLine ($"before: {Row ()}");
var blur = new RenderScriptBlur (new Context ());
blur.Blur (bitmap, 2f);
Console.WriteLine ($"after:  {Row ()}");

// A BlurViewFacade that Java made, set up from C#.
IntPtr handle;
unsafe {
	var facadeClass = JNIEnv.FindClass ("talrelio/com/blurview/BlurViewSettings");
	handle = JNIEnv.NewObject (facadeClass, JNIEnv.GetMethodID (facadeClass, "<init>", "()V"));
}
var facade = Java.Lang.Object.GetObject<IBlurViewFacade> (handle, JniHandleOwnership.TransferLocalRef);
facade.SetBlurAlgorithm (blur).SetBlurRadius (2f).SetOverlayColor (0x40FFFFFF).SetBlurEnabled (true).SetBlurAutoUpdate (true);
Console.WriteLine ($"Java facade: {facade}");
