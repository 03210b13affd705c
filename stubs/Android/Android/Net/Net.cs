// Stand-in for android.net.Uri, ConnectivityManager and NetworkInfo: the stand-in phone is always online.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register("android/net/Uri", DoNotGenerateAcw = true)]
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return text;
		}

		public override bool Equals(object obj)
		{
			var o = obj as Uri;
			return o != null && o.text == text;
		}

		public override int GetHashCode()
		{
			return text.GetHashCode();
		}
	}

	[Register("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo()
		{
		}

		public bool IsConnected { get { return true; } }
		public bool IsConnectedOrConnecting { get { return true; } }
		public bool IsAvailable { get { return true; } }
	}

	[Register("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public class ConnectivityManager : Java.Lang.Object
	{
		static readonly NetworkInfo wifi = new NetworkInfo();

		internal ConnectivityManager()
		{
		}

		public NetworkInfo ActiveNetworkInfo
		{
			get { return wifi; }
		}
	}
}
