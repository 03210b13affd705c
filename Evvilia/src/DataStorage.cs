using System;
using System.IO;
using Android.Content;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// Key/value settings in the app's shared preferences, and picture files in its private files
	/// folder.
	/// </summary>
	public static class DataStorage
	{
		private const string PREFERENCES = "Evvilia";
		
		/// <summary>
		/// A stored picture younger than this is recent; older ones are downloaded again.
		/// </summary>
		private static readonly TimeSpan RECENT = TimeSpan.FromDays(1);
		
		private static ISharedPreferences Preferences(Context context)
		{
			return context.GetSharedPreferences(PREFERENCES, FileCreationMode.Private);
		}
		
		/// <summary>
		/// -1 when the key was never stored.
		/// </summary>
		public static long GetLong(string key, Context context)
		{
			return Preferences(context).GetLong(key, -1);
		}
		
		public static void PutLong(string key, long value, Context context)
		{
			Preferences(context).Edit().PutLong(key, value).Commit();
		}
		
		/// <summary>
		/// null when the key was never stored.
		/// </summary>
		public static string GetString(string key, Context context)
		{
			return Preferences(context).GetString(key, null);
		}
		
		public static void PutString(string key, string value, Context context)
		{
			Preferences(context).Edit().PutString(key, value).Commit();
		}
		
		private static string FilePath(string name, Context context)
		{
			return Path.Combine(context.FilesDir.AbsolutePath, name);
		}
		
		public static byte[] LoadFile(string name, Context context)
		{
			return LoadFile(name, context, false);
		}
		
		/// <summary>
		/// null when the file is missing or unreadable. With onlyRecent, a file older than a day
		/// also gives null, so the caller downloads the picture again.
		/// </summary>
		public static byte[] LoadFile(string name, Context context, bool onlyRecent)
		{
			try
			{
				string path = FilePath(name, context);
				if (!File.Exists(path) || (onlyRecent && !FileRecent(name, context)))
					return null;
				return File.ReadAllBytes(path);
			}
			catch (Exception)
			{
				return null;
			}
		}
		
		public static void StoreFile(string name, byte[] data, Context context)
		{
			File.WriteAllBytes(FilePath(name, context), data);
		}
		
		/// <summary>
		/// True when the file exists and was written less than a day ago.
		/// </summary>
		public static bool FileRecent(string name, Context context)
		{
			string path = FilePath(name, context);
			return File.Exists(path) && DateTime.Now - File.GetLastWriteTime(path) < RECENT;
		}
	}
}
