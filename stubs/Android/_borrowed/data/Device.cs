// Borrowed from helper "host" (StandIn.Device): only the database path, for the SQLite stand-in.
using System.IO;

namespace StandIn
{
	internal static partial class Device
	{
		internal static string DatabasePath(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "evvilia-device", "data/data/cz.evvilia.Evvilia/databases");
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}
	}
}
