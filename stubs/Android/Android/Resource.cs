// Stand-in for Android.Resource: the framework's own resource ids that the app names.
namespace Android
{
	public sealed partial class Resource
	{
		public sealed partial class Attribute
		{
			public const int ProgressBarStyleSmall = 16842873;
		}
	}
}
