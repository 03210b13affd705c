// Stand-in for the org.json package: the app only imports it (using Org.Json), so the namespace exists with
// no public type.
namespace Org.Json
{
	internal static class Namespace
	{
	}
}
