// Stand-in for android.content.res.Resources: values come from the app's Resources/values/*.xml by the id's name.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources
	{
		internal static readonly Resources System = new Resources();

		public string GetString(int id)
		{
			return ResourceTable.Value(id, "String");
		}
	}
}
