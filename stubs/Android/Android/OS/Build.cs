// Stand-in for android.os.Build, android.os.Environment and android.os.Vibrator: the stand-in device is a
// Jelly Bean (API 16) phone whose storage lives under StandIn.Device.Root; vibrations are recorded.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Gingerbread = 9,
		IceCreamSandwich = 14,
		JellyBean = 16,
	}

	[Register("android/os/Build", DoNotGenerateAcw = true)]
	public class Build : Java.Lang.Object
	{
		[Register("android/os/Build$VERSION", DoNotGenerateAcw = true)]
		public class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.JellyBean; } }
		}
	}

	[Register("android/os/Environment", DoNotGenerateAcw = true)]
	public class Environment : Java.Lang.Object
	{
		public const string MediaMounted = "mounted";

		/// <summary>&lt;device&gt;/data</summary>
		public static Java.IO.File DataDirectory
		{
			get { return Folder("data"); }
		}

		/// <summary>&lt;device&gt;/sdcard</summary>
		public static Java.IO.File ExternalStorageDirectory
		{
			get { return Folder("sdcard"); }
		}

		public static string ExternalStorageState
		{
			get { return MediaMounted; }
		}

		static Java.IO.File Folder(string name)
		{
			string path = Path.Combine(StandIn.Device.Root, name);
			Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}
	}

	[Register("android/os/Vibrator", DoNotGenerateAcw = true)]
	public class Vibrator : Java.Lang.Object
	{
		/// <summary>Every vibration pattern the app asked for (one duration = one element).</summary>
		internal static readonly List<long[]> Done = new List<long[]>();

		internal Vibrator()
		{
		}

		public void Vibrate(long milliseconds)
		{
			Vibrate(new[] { milliseconds }, -1);
		}

		public void Vibrate(long[] pattern, int repeat)
		{
			lock (Done)
				Done.Add(pattern);
		}
	}
}
