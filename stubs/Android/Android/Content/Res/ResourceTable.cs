// Stand-in for the app's packaged resources: resource ids map to names (and back) by reflection over the app's
// Resource class (named by its [assembly: ResourceDesigner]); the files are the app's Resources/ folder,
// copied beside its assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
	internal static class ResourceTable
	{
		static readonly object sync = new object();
		static Dictionary<int, KeyValuePair<string, string>> byId;
		static Dictionary<string, int> byName;
		static string folder;
		static Assembly app;
		static readonly Dictionary<string, XDocument> values = new Dictionary<string, XDocument>();

		static void Load()
		{
			lock (sync) {
				if (byId != null)
					return;
				byId = new Dictionary<int, KeyValuePair<string, string>>();
				byName = new Dictionary<string, int>();
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
					var designer = a.GetCustomAttribute<ResourceDesignerAttribute>();
					if (designer == null || !designer.IsApplication)
						continue;
					Type resource = a.GetType(designer.FullName);
					foreach (Type kind in resource.GetNestedTypes())
						foreach (FieldInfo f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int) && f.IsLiteral)) {
							int id = (int)f.GetValue(null);
							byId[id] = new KeyValuePair<string, string>(kind.Name, f.Name);
							byName[kind.Name + "/" + f.Name] = id;
						}
					folder = Path.Combine(Path.GetDirectoryName(a.Location), "Resources");
					app = a;
				}
			}
		}

		/// <summary>The app's assembly (the one whose [ResourceDesigner] names its Resource class).</summary>
		internal static Assembly App
		{
			get { Load(); return app; }
		}

		/// <summary>The folder of the app's assembly, where its Resources/, Assets/ and Properties/ are copied.</summary>
		internal static string AppDirectory
		{
			get { Load(); return Path.GetDirectoryName(folder); }
		}

		/// <summary>The file of a drawable resource (Resources/drawable/name.xml or .png); null when there is none.</summary>
		internal static string Drawable(int id)
		{
			KeyValuePair<string, string> name = Name(id);
			if (name.Key != "Drawable")
				throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a drawable");
			string dir = Path.Combine(folder, "drawable");
			return Directory.Exists(dir) ? Directory.GetFiles(dir, name.Value + ".*").FirstOrDefault(f => Path.GetFileName(f).Split('.')[0] == name.Value) : null;
		}

		/// <summary>The kind (Layout, Id, String...) and name of a resource id; NotFoundException when it has none.</summary>
		internal static KeyValuePair<string, string> Name(int id)
		{
			Load();
			KeyValuePair<string, string> name;
			if (!byId.TryGetValue(id, out name))
				throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
			return name;
		}

		internal static int Id(string kind, string name)
		{
			Load();
			int id;
			return byName.TryGetValue(kind + "/" + name, out id) ? id : 0;
		}

		/// <summary>Resolves "@string/x", "@id/x" or "@+id/x" to its id; 0 for anything else.</summary>
		internal static int Reference(string value)
		{
			if (value == null || !value.StartsWith("@"))
				return 0;
			string[] parts = value.TrimStart('@', '+').Split('/');
			string kind = char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1);
			return Id(kind == "Anim" ? "Animation" : kind == "Dimen" ? "Dimension" : kind, parts[1]);
		}

		internal static XDocument Layout(int id)
		{
			KeyValuePair<string, string> name = Name(id);
			if (name.Key != "Layout")
				throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a layout");
			return XDocument.Load(Path.Combine(folder, "layout", name.Value + ".xml"));
		}

		/// <summary>The text of a &lt;string&gt;, &lt;color&gt;... element named for the id, from Resources/values/*.xml.</summary>
		internal static string Value(int id, string kind)
		{
			KeyValuePair<string, string> name = Name(id);
			if (name.Key != kind)
				throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a " + kind.ToLowerInvariant());
			string element = kind.ToLowerInvariant();
			lock (sync)
				foreach (string file in Directory.GetFiles(Path.Combine(folder, "values"), "*.xml")) {
					XDocument doc;
					if (!values.TryGetValue(file, out doc))
						values[file] = doc = XDocument.Load(file);
					XElement e = doc.Root.Elements(element).FirstOrDefault(x => (string)x.Attribute("name") == name.Value);
					if (e != null)
						return e.Value;
				}
			throw new Resources.NotFoundException(kind + " resource " + name.Value);
		}
	}

	public partial class Resources : Java.Lang.Object
	{
		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}
	}
}
