// The server replacement (stubs/TasksApi), started once in this process on a free loopback port; the app's
// settings point at it.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Evvilia.Tests
{
	static class Server
	{
		static string url;

		public static string Url
		{
			get {
				lock (typeof(Server)) {
					if (url == null)
						url = Start();
					return url;
				}
			}
		}

		static string Start()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string address = "http://127.0.0.1:" + port;
			var main = typeof(TasksApi.Db).Assembly.EntryPoint;
			new Thread(() => main.Invoke(null, new object[] { new[] { "--urls", address } })) { IsBackground = true }.Start();
			for (int i = 0; i < 100; i++) {
				try {
					using (var client = new TcpClient("127.0.0.1", port))
						break;
				} catch (SocketException) {
					Thread.Sleep(100);
				}
			}
			foreach (string name in new[] { "EVVILIA_API_URL", "GOOGLE_MAPS_API_URL", "FACEBOOK_GRAPH_URL" })
				Environment.SetEnvironmentVariable(name, address);
			return address;
		}
	}
}
