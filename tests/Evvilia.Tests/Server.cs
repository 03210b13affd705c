// The server replacement (stubs/TasksApi), started once in this process on a free loopback port; the app's
// settings point at it; and what other users do on it.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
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

		static readonly HttpClient http = new HttpClient();

		/// <summary>Signs a user in to the server as the Facebook stand-in's token names it; returns the session token.</summary>
		internal static string SignIn(string facebookUser)
		{
			string[] p = facebookUser.Split(' ');
			return Post("/auth", null, new JsonObject { ["accessToken"] = "fb:" + p[0] + ":" + p[1] + ":" + p[2] })["token"].ToString();
		}

		internal static JsonNode Post(string path, string token, JsonNode body)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, Server.Url + path) { Content = new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json") };
			if (token != null)
				request.Headers.Add("Evvilia-token", token);
			return JsonNode.Parse(http.Send(request).Content.ReadAsStringAsync().Result);
		}

		internal static long UserId(string facebookId)
		{
			lock (TasksApi.Db.Users)
				return TasksApi.Db.Users.Single(u => u.FacebookId == facebookId).Id;
		}

		/// <summary>The task on the server that the user sent with this body.</summary>
		internal static TasksApi.TaskRow Task(string facebookId, string body)
		{
			long originator = UserId(facebookId);
			lock (TasksApi.Db.Tasks)
				return TasksApi.Db.Tasks.Single(t => t.Originator == originator && t.Body == body);
		}

		/// <summary>Another user sends a task to the user.</summary>
		internal static void SendTask(string from, string to, string body)
		{
			string token = SignIn(from);
			Post("/tasks", token, new JsonObject { ["body"] = body, ["receiver"] = new JsonArray(UserId(to.Split(' ')[0])) });
		}
	}
}
