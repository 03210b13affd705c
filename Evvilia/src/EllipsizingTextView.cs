using Android.Util;
using Android.Content;
using Android.Text;
using Android.Text.Style;

/// <summary>
/// Carries whether the text was ellipsized.
/// </summary>
public delegate void EllipsizeEvent (bool ellipsized);

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// TextView that cuts its text to the maximum number of lines and ends the last kept line
	/// with "...". Lines are the text's own line breaks.
	/// </summary>
	public class EllipsizingTextView : Android.Widget.TextView
	{
		private const string ELLIPSIS = "...";
		
		private string fullText;
		private string shownText;
		
		public EllipsizingTextView(Context context) : base(context)
		{
		}
		
		public EllipsizingTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
		
		public EllipsizingTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}
		
		public override void SetMaxLines(int maxLines)
		{
			base.SetMaxLines(maxLines);
			// Text set since the last call is the new full text; otherwise the full text kept
			// from before is cut again.
			if (fullText == null || Text != shownText)
				fullText = Text;
			
			string[] lines = fullText.Split('\n');
			shownText = lines.Length <= maxLines ? fullText : string.Join("\n", lines, 0, maxLines).TrimEnd() + ELLIPSIS;
			Text = shownText;
		}
	}
}
