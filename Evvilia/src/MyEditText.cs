/*
 * An EditText that gives up focus when Back is released while the keyboard is shown, and that
 * always lets the keyboard offer an Enter action. The three constructors match EditText's, for
 * code and for XML inflation.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
	public class MyEditText : EditText
	{
		public MyEditText(Context context) : base(context){}
		public MyEditText(Context context, IAttributeSet attrs) : base(context, attrs){}
		public MyEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle){}

		public override bool OnKeyPreIme(Keycode keyCode, KeyEvent e)
		{
			// The Back release is still passed to base, so the keyboard closes as usual.
			if (e.Action == KeyEventActions.Up && keyCode == Keycode.Back)
			{
				this.ClearFocus();
			}
			return base.OnKeyPreIme(keyCode, e);
		}

		public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
		{
			IInputConnection ic = base.OnCreateInputConnection(outAttrs);
			// Multi-line fields normally set this flag, so clearing it restores the keyboard's
			// action key.
			outAttrs.ImeOptions &= ~ImeFlags.NoEnterAction;
			return ic;
		}
	}
}
