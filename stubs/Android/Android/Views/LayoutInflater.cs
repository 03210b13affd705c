// Stand-in for android.view.LayoutInflater: builds views from the app's Resources/layout/*.xml. An element
// names a view class: a framework simple name, a full C# type name, or the Java name in a class's [Register].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public partial class LayoutInflater : Java.Lang.Object
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly string[] frameworkNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
		readonly Context context;

		LayoutInflater(Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		public Context Context
		{
			get { return context; }
		}

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			XElement top = ResourceTable.Layout(resource).Root;
			if (top.Name.LocalName == "merge") {
				foreach (XElement child in top.Elements())
					root.AddView(Create(child));
				return root;
			}
			View view = Create(top);
			if (root != null)
				view.LayoutParameters = view.LayoutParameters ?? Params(top);
			if (root != null && attachToRoot) {
				root.AddView(view);
				return root;
			}
			return view;
		}

		View Create(XElement element)
		{
			if (element.Name.LocalName == "include")
				return Inflate(ResourceTable.Reference((string)element.Attribute("layout")), null, false);
			Type type = ViewType(element.Name.LocalName);
			var attrs = new XmlAttributeSet(element);
			ConstructorInfo withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
			View view = withAttrs != null ? (View)withAttrs.Invoke(new object[] { context, attrs }) : (View)Activator.CreateInstance(type, context);
			int id = ResourceTable.Reference((string)element.Attribute(AndroidNs + "id"));
			if (id != 0)
				view.Id = id;
			string visibility = (string)element.Attribute(AndroidNs + "visibility");
			if (visibility != null)
				view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
			string text = (string)element.Attribute(AndroidNs + "text");
			if (text != null && view is Android.Widget.TextView)
				((Android.Widget.TextView)view).Text = text.StartsWith("@string/") ? context.Resources.GetString(ResourceTable.Reference(text)) : text;
			string orientation = (string)element.Attribute(AndroidNs + "orientation");
			if (orientation != null && view is Android.Widget.LinearLayout)
				((Android.Widget.LinearLayout)view).Orientation = orientation == "vertical" ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
			string max = (string)element.Attribute(AndroidNs + "max");
			if (max != null && view is Android.Widget.ProgressBar)
				((Android.Widget.ProgressBar)view).Max = int.Parse(max);
			var group = view as ViewGroup;
			if (group != null)
				foreach (XElement child in element.Elements()) {
					View v = Create(child);
					v.LayoutParameters = v.LayoutParameters ?? Params(child);
					group.AddView(v);
				}
			return view;
		}

		/// <summary>The layout params of a child element: layout_width and layout_height (match_parent,
		/// wrap_content or a size; wrap_content when absent).</summary>
		static ViewGroup.LayoutParams Params(XElement element)
		{
			return new ViewGroup.MarginLayoutParams(Size((string)element.Attribute(AndroidNs + "layout_width")), Size((string)element.Attribute(AndroidNs + "layout_height")));
		}

		static int Size(string value)
		{
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			int size;
			return value != null && int.TryParse(new string(value.TakeWhile(char.IsDigit).ToArray()), out size) ? size : ViewGroup.LayoutParams.WrapContent;
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		static Type ViewType(string name)
		{
			lock (types) {
				Type type;
				if (types.TryGetValue(name, out type))
					return type;
				Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
				type = name.Contains('.') ? null : frameworkNamespaces.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null);
				if (type == null)
					type = all.Select(a => a.GetType(name, false, true)).FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t));
				if (type == null) {
					string java = name.Replace('.', '/');
					type = all.Where(a => !a.IsDynamic).SelectMany(a => a.GetTypes())
						.FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttribute<RegisterAttribute>(false)?.Name == java);
				}
				if (type == null)
					throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
				types[name] = type;
				return type;
			}
		}

		sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
		{
			readonly XElement element;

			public XmlAttributeSet(XElement element)
			{
				this.element = element;
			}

			public string GetAttributeValue(string namespaceUri, string name)
			{
				return (string)element.Attribute(XName.Get(name, namespaceUri ?? ""));
			}
		}
	}
}
