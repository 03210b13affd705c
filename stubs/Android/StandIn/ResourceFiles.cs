// Stand-in helper (not Android API): finds the file of a drawable resource in the app's Resources/ folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content.Res;
using Android.Runtime;

namespace StandIn
{
	internal static class ResourceFiles
	{
		static string folder;

		static string Folder
		{
			get {
				if (folder == null) {
					Assembly app = AppDomain.CurrentDomain.GetAssemblies()
						.FirstOrDefault(a => a.GetCustomAttribute<ResourceDesignerAttribute>()?.IsApplication == true);
					folder = app == null ? "" : Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
				}
				return folder;
			}
		}

		/// <summary>The file of a resource (e.g. Resources/drawable/name.png or .xml); null when there is none.</summary>
		internal static string Find(int id)
		{
			var name = ResourceTable.Name(id);
			string dir = Path.Combine(Folder, name.Key.ToLowerInvariant());
			if (!Directory.Exists(dir))
				return null;
			return Directory.GetFiles(dir, name.Value + ".*").FirstOrDefault(f => Path.GetFileName(f).Split('.')[0] == name.Value);
		}
	}
}
