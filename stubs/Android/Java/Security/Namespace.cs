// Stand-in for the java.security package: the app only imports it (using Java.Security), so the namespace
// exists with no public type.
namespace Java.Security
{
	internal static class Namespace
	{
	}
}
