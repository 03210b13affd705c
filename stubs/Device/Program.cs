// Stand-in for the phone: starts the app's launcher activity on the Android stand-in, reads commands from standard
// input, one a line, and prints the screen after each (see Phone.Help).
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Device
{
	static class Program
	{
		static int Main(string[] args)
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = new CultureInfo("en-US");
			var phone = new Phone();
			for (int i = 0; i < args.Length; i++) {
				string value = i + 1 < args.Length ? args[i + 1] : null;
				switch (args[i]) {
				case "--data":
					StandIn.Device.Root = Path.GetFullPath(value);
					i++;
					break;
				case "--facebook-user":
					StandIn.Device.FacebookUser = value;
					i++;
					break;
				case "--location":
					phone.Execute("gps " + value);
					i++;
					break;
				default:
					Console.Error.WriteLine("usage: Device [--data DIR] [--facebook-user \"ID First Last\"] [--location LAT,LNG]");
					return 2;
				}
			}
			foreach (string name in new[] { "EVVILIA_API_URL", "GOOGLE_MAPS_API_URL", "FACEBOOK_GRAPH_URL" })
				if (Environment.GetEnvironmentVariable(name) == null)
					Environment.SetEnvironmentVariable(name, "http://127.0.0.1:5080");
			Console.WriteLine(phone.Start());
			Console.WriteLine();
			long shown = DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond;
			string line, previous = "";
			while ((line = Console.ReadLine()) != null) {
				line = line.Trim();
				if (line == "" || line.StartsWith("#"))
					continue;
				if (line == "quit")
					break;
				// A person reads the screen first: a command comes in a later wall-clock second than the last screen
				// (the app stamps its changes and syncs in whole seconds); keys pressed in a row come at once.
				while (!(line.StartsWith("key ") && previous.StartsWith("key ")) && DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond == shown)
					Thread.Sleep(10);
				Console.WriteLine("> " + line);
				Console.WriteLine(phone.Execute(line));
				Console.WriteLine();
				shown = DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond;
				previous = line;
			}
			return 0;
		}
	}
}
