// Stand-in for android.widget.TextView: keeps its text and looks; setting the text runs the TextChanged and
// AfterTextChanged handlers; OnEditorAction runs the EditorAction handlers, as the keyboard's action key does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	[Register("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context)
		{
		}

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>Setting it (even to the same text) runs the TextChanged, then the AfterTextChanged handlers.</summary>
		public virtual string Text
		{
			get { return text; }
			set {
				string old = text;
				text = value ?? "";
				OnTextChanged(new Java.Lang.String(text), 0, old.Length, text.Length);
				TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
				AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
			}
		}

		protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
		}

		public Java.Lang.ICharSequence TextFormatted
		{
			get { return new Java.Lang.String(Text); }
			set { Text = value == null ? "" : value.ToString(); }
		}

		public void SetText(Java.Lang.ICharSequence value, TextView.BufferType type)
		{
			TextFormatted = value;
		}

		public void SetText(int resid)
		{
			Text = Context.Resources.GetString(resid);
		}

		public string Hint { get; set; }
		public ImeAction ImeOptions { get; set; }
		public PaintFlags PaintFlags { get; set; }
		public Typeface Typeface { get; private set; }
		public TypefaceStyle TypefaceStyle { get; private set; }
		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();
		public int MaxLines { get; private set; } = int.MaxValue;
		public float TextSize { get; private set; } = 14;
		public float LineSpacingExtra { get; private set; }
		public float LineSpacingMultiplier { get; private set; } = 1;

		public void SetTypeface(Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
			TypefaceStyle = style;
		}

		public void SetTextColor(Color color)
		{
			CurrentTextColor = color.ToArgb();
		}

		public virtual void SetMaxLines(int maxlines)
		{
			MaxLines = maxlines;
		}

		public virtual void SetLineSpacing(float add, float mult)
		{
			LineSpacingExtra = add;
			LineSpacingMultiplier = mult;
		}

		/// <summary>Keeps the size in sp (dp and px are taken as sp: the stand-in has one density).</summary>
		public void SetTextSize(ComplexUnitType unit, float size)
		{
			TextSize = size;
		}

		/// <summary>What the keyboard's action key does: runs the EditorAction handlers with the action.</summary>
		public virtual void OnEditorAction(ImeAction actionCode)
		{
			EditorAction?.Invoke(this, new EditorActionEventArgs(true, actionCode, null));
		}

		/// <summary>True for a view that takes typing (an EditText).</summary>
		internal virtual bool IsEditor
		{
			get { return false; }
		}

		public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
		{
			if (!IsEditor)
				return null;
			// A multi-line editor, as an EditText is by default, asks the keyboard to show Enter rather than its action.
			outAttrs.ImeOptions = (ImeFlags)(int)ImeOptions | ImeFlags.NoEnterAction;
			return new Connection(this);
		}

		internal override int ContentHeight()
		{
			int lines = Math.Min(MaxLines, Text.Split('\n').Length);
			return Math.Max(1, lines) * RowHeight;
		}

		sealed class Connection : Java.Lang.Object, IInputConnection
		{
			internal readonly TextView View;

			public Connection(TextView view)
			{
				View = view;
			}
		}

		public enum BufferType
		{
			Normal,
			Spannable,
			Editable,
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; private set; }
			public KeyEvent Event { get; private set; }
		}
	}

	[Register("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
			Clickable = true;
		}

		public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}

		public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Clickable = true;
		}

		protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal override bool IsEditor
		{
			get { return true; }
		}
	}

	[Register("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
			Clickable = true;
		}

		public Button(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}

		protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
