// Stand-in for android.preference.PreferenceManager: the app's default shared preferences.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Preferences
{
	[Register("android/preference/PreferenceManager", DoNotGenerateAcw = true)]
	public class PreferenceManager : Java.Lang.Object
	{
		PreferenceManager()
		{
		}

		public static ISharedPreferences GetDefaultSharedPreferences(Context context)
		{
			return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
		}
	}
}
