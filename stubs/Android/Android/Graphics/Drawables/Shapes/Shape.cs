// Stand-in for android.graphics.drawable.shapes: the app only imports the namespace; shapes only change looks.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables.Shapes
{
	[Register("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
	public abstract class Shape : Java.Lang.Object
	{
		protected Shape()
		{
		}

		protected Shape(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
