// Stand-in for java.io.File: a path name on this machine's file system, normalised as Java does (no
// repeated or trailing separators).
using System;
using System.IO;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.IO
{
	[Register("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		readonly string path;

		public File(string pathname)
		{
			if (pathname == null)
				throw new Java.Lang.NullPointerException();
			path = Normalize(pathname);
		}

		public File(File parent, string child) : this(parent == null ? null : parent.path, child)
		{
		}

		public File(string parent, string child)
		{
			if (child == null)
				throw new Java.Lang.NullPointerException();
			child = Normalize(child);
			if (parent == null)
				path = child;
			else if (parent.Length == 0)
				path = child.StartsWith("/") ? child : "/" + child;
			else if (child.Length == 0)
				path = Normalize(parent);
			else
				path = Normalize(parent + "/" + child);
		}

		static string Normalize(string p)
		{
			p = Regex.Replace(p, "/+", "/");
			return p.Length > 1 ? p.TrimEnd('/') : p;
		}

		public string Path
		{
			get { return path; }
		}

		public string AbsolutePath
		{
			get { return path.StartsWith("/") ? path : Normalize(Directory.GetCurrentDirectory() + "/" + path); }
		}

		public string Name
		{
			get { return path.Substring(path.LastIndexOf('/') + 1); }
		}

		public bool Exists()
		{
			return System.IO.File.Exists(AbsolutePath) || Directory.Exists(AbsolutePath);
		}

		public bool IsDirectory
		{
			get { return Directory.Exists(AbsolutePath); }
		}

		public bool CanWrite()
		{
			return Exists() && (System.IO.File.GetAttributes(AbsolutePath) & FileAttributes.ReadOnly) == 0;
		}

		public bool Mkdirs()
		{
			if (Exists())
				return false;
			Directory.CreateDirectory(AbsolutePath);
			return true;
		}

		public override string ToString()
		{
			return path;
		}
	}
}
