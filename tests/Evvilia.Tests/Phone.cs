// One phone running the app as a user starts it: the device program (stubs/Device) in its own process, with its own
// data folder and Facebook user, pointed at the in-process server. Each command returns the screen it printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Evvilia.Tests
{
	sealed class Phone : IDisposable
	{
		readonly Process process;

		public Phone(string facebookUser, string data = null, string server = null)
		{
			Data = data ?? Directory.CreateTempSubdirectory("evvilia-phone-").FullName;
			var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
			foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Device.dll"), "--data", Data, "--facebook-user", facebookUser })
				start.ArgumentList.Add(arg);
			foreach (string name in new[] { "EVVILIA_API_URL", "GOOGLE_MAPS_API_URL", "FACEBOOK_GRAPH_URL" })
				start.Environment[name] = server ?? Server.Url;
			process = Process.Start(start);
			Screen = Read();
		}

		/// <summary>The device folder (the phone's storage).</summary>
		public string Data { get; private set; }

		public string Screen { get; private set; }

		public string Do(string command)
		{
			process.StandardInput.WriteLine(command);
			return Screen = Read();
		}

		/// <summary>The app's shared preferences file.</summary>
		public string Preferences
		{
			get { return File.ReadAllText(Path.Combine(Data, "data/data/cz.evvilia.Evvilia/shared_prefs/Evvilia.xml")); }
		}

		/// <summary>The app's session token with the server.</summary>
		public string Token
		{
			get { return System.Text.RegularExpressions.Regex.Match(Preferences, "name=\"AccessToken\">([^<]+)<").Groups[1].Value; }
		}

		string Read()
		{
			var text = new StringBuilder();
			while (true) {
				Task<string> line = process.StandardOutput.ReadLineAsync();
				if (!line.Wait(TimeSpan.FromSeconds(90)))
					throw new TimeoutException("the phone printed no screen:\n" + text);
				if (line.Result == null || line.Result == "")
					return text.ToString();
				text.AppendLine(line.Result);
			}
		}

		public void Dispose()
		{
			try {
				process.StandardInput.WriteLine("quit");
				if (!process.WaitForExit(10000))
					process.Kill();
			} catch (IOException) {
			}
		}
	}
}
