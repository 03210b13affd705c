// Stand-in for android.content.res.Resources, Configuration and AssetManager: values come from the app's
// Resources/values/*.xml by the id's name; assets are the app's Assets/ folder copied beside its assembly.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources
	{
		internal static readonly Resources System = new Resources();
		Configuration configuration = new Configuration { Locale = Java.Util.Locale.Default };

		public string GetString(int id)
		{
			return ResourceTable.Value(id, "String");
		}

		public string GetText(int id)
		{
			return GetString(id);
		}

		/// <summary>A &lt;color&gt; of values/colors.xml (#RRGGBB or #AARRGGBB).</summary>
		public Color GetColor(int id)
		{
			return Color.ParseColor(ResourceTable.Value(id, "Color").Trim());
		}

		public int GetInteger(int id)
		{
			return int.Parse(ResourceTable.Value(id, "Integer").Trim());
		}

		public Drawable GetDrawable(int id)
		{
			return Drawable.FromResourceId(id);
		}

		public DisplayMetrics DisplayMetrics
		{
			get { return DisplayMetrics.Screen; }
		}

		public Configuration Configuration
		{
			get { return configuration; }
		}

		/// <summary>Takes the configuration (its locale); the app ships only the default strings, so texts stay the same.</summary>
		public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
		{
			configuration = config;
		}
	}

	[Register("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; }
	}

	[Register("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager();

		AssetManager()
		{
		}

		internal static string PathOf(string fileName)
		{
			return Path.Combine(ResourceTable.AppDirectory, "Assets", fileName);
		}

		public Stream Open(string fileName)
		{
			string path = PathOf(fileName);
			if (!File.Exists(path))
				throw new Java.IO.FileNotFoundException(fileName);
			return File.OpenRead(path);
		}

		public string[] List(string path)
		{
			string dir = PathOf(path);
			return Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(global::System.IO.Path.GetFileName).ToArray() : new string[0];
		}
	}
}
