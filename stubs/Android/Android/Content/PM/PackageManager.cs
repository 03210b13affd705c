// Stand-in for android.content.pm.PackageManager: the app's package info comes from its AndroidManifest.xml.
using System;
using Android.Runtime;

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
		MetaData = 128,
	}

	[Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
	}

	[Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager();

		public class NameNotFoundException : Exception
		{
			public NameNotFoundException(string name) : base(name)
			{
			}
		}

		PackageManager()
		{
		}

		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			if (packageName != StandIn.Device.Package)
				throw new NameNotFoundException(packageName);
			var m = StandIn.Device.Manifest;
			string code = StandIn.Device.ManifestValue(m, "versionCode");
			return new PackageInfo { PackageName = packageName, VersionName = StandIn.Device.ManifestValue(m, "versionName"), VersionCode = code == null ? 0 : int.Parse(code) };
		}
	}
}
