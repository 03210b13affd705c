// Stand-in for android.provider.Settings: the names of the device's settings (the app only imports the namespace).
using System;
using Android.Runtime;

namespace Android.Provider
{
	[Register("android/provider/Settings", DoNotGenerateAcw = true)]
	public sealed class Settings : Java.Lang.Object
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";
	}
}
