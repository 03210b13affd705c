using Android.Content;
using Android.Graphics;
using Android.Views;
using Newtonsoft.Json;
using Android.Util;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
	public class MyGridView : GridView
	{
		public MyGridView(Context context) : base(context)
		{
			
		}
		
		public MyGridView(Context context, Android.Util.IAttributeSet attrs) 
			: base(context, attrs)
		{
			
		}
		
		public MyGridView(Context context, Android.Util.IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			
		}
		
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			int expandSpec;
			if (this.LayoutParameters.Height == ViewGroup.LayoutParams.WrapContent)
			{
				expandSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);	
			}
			else
			{
				expandSpec = heightMeasureSpec;
			}
			
			base.OnMeasure(widthMeasureSpec, expandSpec);
		}
	}
}
