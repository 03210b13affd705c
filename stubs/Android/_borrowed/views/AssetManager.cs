// Borrowed (owner: host) minimal android.content.res.AssetManager for Typeface.CreateFromAsset; the owner's type replaces it.
namespace Android.Content.Res
{
	public sealed class AssetManager : Java.Lang.Object
	{
		AssetManager()
		{
		}
	}
}
