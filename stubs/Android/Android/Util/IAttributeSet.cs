// Stand-in for android.util.AttributeSet: the attributes of a view element in a layout file.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Util
{
	[Register("android/util/AttributeSet", "", "")]
	public interface IAttributeSet : IJavaObject
	{
		string GetAttributeValue(string namespaceUri, string name);
	}
}
