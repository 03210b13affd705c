// Borrowed from helper "views" (android.widget.Button): only what the host code uses.
namespace Android.Widget
{
	public class Button : TextView
	{
		public Button(Android.Content.Context context) : base(context)
		{
		}

		public Button(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event System.EventHandler Click;

		public bool PerformClick()
		{
			if (Click != null)
				Click(this, System.EventArgs.Empty);
			return true;
		}
	}
}
