// Jobs J25-J29 of the app (notifications, push messages, sound and vibration settings, sharing the app, the database
// copy to the SD card), run on the device as a user starts it, against the server replacement.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;

namespace Evvilia.Tests
{
	public class SocialTests
	{
		[Fact]
		public void J25_NotificationsShowTheBadgeTheListAndOpenWhatTheyTellOf()
		{
			// A server of its own, so that the ids are known: the friend is user 1, the phone's user 2 (and so the
			// friend's row on the phone has the local id that equals the user's server id).
			string url = FreeUrl();
			Process server = OwnServer(url);
			try {
				string petr = Call(url, "/auth", null, new JsonObject { ["accessToken"] = "fb:7102:Petr:Svoboda" })["token"].ToString();
				using (var phone = new Phone("7101 Jana Novak", null, url)) {
					phone.Do("tap lbFacebookLogin");
					long me = (long)Call(url, "/auth", null, new JsonObject { ["accessToken"] = "fb:7101:Jana:Novak" })["user"]["id"];
					long task = (long)Call(url, "/tasks", petr, new JsonObject { ["body"] = "Water the plants", ["receiver"] = new JsonArray(me) })["task"]["id"];
					Call(url, "/tasks/" + task + "/comments", petr, new JsonObject { ["body"] = "Please today" });
					string eva = Call(url, "/auth", null, new JsonObject { ["accessToken"] = "fb:7103:Eva:Kral" })["token"].ToString();
					Call(url, "/friends/" + me, eva, new JsonObject { ["status"] = "REQUESTED" });
					phone.Do("pull listview_tasklist");
					Assert.Contains("tvNotificationCount TextView \"4\"", phone.Do("tap ibMenu"));
					Assert.Contains("[1] Eva Kral wants to be your friend | NOW\n      [2] Eva Kral joined Evvilia | NOW\n"
						+ "      [3] Petr Svoboda commented on the quest Water the plants | NOW\n      [4] Petr Svoboda sent you the quest Water the plants",
						phone.Do("tap tvMenuLine5"));
					Assert.Contains("tvComment TextView \"Please today\"", phone.Do("row lvNotifications 3"));
					phone.Do("back");
					Assert.Contains("Do you want to accept Eva Kral as your friend?", phone.Do("row lvNotifications 1"));
					phone.Do("tap btnSet");
					Assert.Equal("ACCEPTED", (string)Call(url, "/friends", eva, null)[1]["friendship"]["status"]);
					Assert.DoesNotContain("tvNotificationCount", phone.Do("tap ibMenu"));
				}
			} finally {
				server.Kill();
			}
		}

		[Fact]
		public void J26_APushSyncsShowsANotificationAndOpensWhatItTellsOf()
		{
			string data;
			using (var phone = new Phone("7201 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				data = phone.Data;
				Server.SendTask("7202 Petr Svoboda", "7201 Jana Novak", "Buy milk");
				string push = phone.Do("push entity=TASK event=CREATED id=" + LastTask("7202") + " firstname=Petr lastname=Svoboda facebookid=7202 title=Buy%20milk");
				Assert.Contains("notification 0: Petr Svoboda sent you a quest: Buy milk", push);
				Server.Post("/friends/" + Server.UserId("7201"), Server.SignIn("7203 Eva Kral"), new JsonObject { ["status"] = "REQUESTED" });
				Assert.Contains("notification 1: Friend request: Eva Kr\u00e1l wants to be your friend",
					phone.Do("push entity=FRIENDSHIP event=REQUESTED id=" + Server.UserId("7203") + " firstname=Eva lastname=Kr%C3%A1l facebookid=7203"));
				phone.Do("notify 1");
				Assert.Contains("Eva Kral wants to be your friend. Do you accept?", phone.Do("wait 3"));
				phone.Do("tap btnSet");
				lock (TasksApi.Db.Users)
					Assert.Equal("ACCEPTED", TasksApi.Db.FriendshipOf(TasksApi.Db.UserById(Server.UserId("7201")), TasksApi.Db.UserById(Server.UserId("7203"))).Status);
				// The app is open, so the notification only looks the task up: the push's sync stored it.
				phone.Do("notify 0");
				Assert.Contains("tvTaskDescription TextView \"Buy milk\"", phone.Do("wait 2"));
			}

			// The push comes while the server cannot be reached; by the time the notification is opened it can, and the
			// task, not yet stored, is fetched first.
			string url = FreeUrl();
			using (var phone = new Phone("7201 Jana Novak", data, url)) {
				Server.SendTask("7202 Petr Svoboda", "7201 Jana Novak", "Feed the cat");
				string push = phone.Do("push entity=TASK event=CREATED id=" + LastTask("7202") + " firstname=Petr lastname=Svoboda facebookid=7202 title=Feed%20the%20cat");
				Assert.Contains("notification 0: Petr Svoboda sent you a quest: Feed the cat", push);
				Assert.DoesNotContain("Feed the cat | NO DEADLINE", push);
				Assert.Contains("[the app is not running]", phone.Do("back"));
				var main = typeof(TasksApi.Db).Assembly.EntryPoint;
				new Thread(() => main.Invoke(null, new object[] { new[] { "--urls", url } })) { IsBackground = true }.Start();
				WaitFor(url);
				phone.Do("notify 0");
				Assert.Contains("tvTaskDescription TextView \"Feed the cat\"", phone.Do("wait 2"));
			}
		}

		[Fact]
		public void J27_SoundAndVibrationChoicesShowAndAreKept()
		{
			string data;
			using (var phone = new Phone("7301 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				data = phone.Data;
				phone.Do("tap ibMenu");
				Assert.Contains("tv_sound_on TextView \"On\" #2ab09a", phone.Do("tap tvMenuLine6"));
				phone.Do("tap tv_sound_off");
				string screen = phone.Do("tap tv_vibration_off");
				Assert.Contains("tv_sound_off TextView \"Off\" #e25542", screen);
				Assert.Contains("tv_vibration_off TextView \"Off\" #e25542", screen);
				Assert.Contains("tv_vibration_on TextView \"On\" #b0b0b0", screen);
				phone.Do("tap tv_vibration_on");
			}
			using (var phone = new Phone("7301 Jana Novak", data)) {
				phone.Do("tap ibMenu");
				string screen = phone.Do("tap tvMenuLine6");
				Assert.Contains("tv_sound_off TextView \"Off\" #e25542", screen);
				Assert.Contains("tv_vibration_on TextView \"On\" #2ab09a", screen);
				Assert.DoesNotContain("tv_sound_on TextView \"On\" #", screen);
			}
		}

		[Fact]
		public void J28_SharingTheAppReachesTheChooser()
		{
			using (var phone = new Phone("7401 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibMenu");
				string screen = phone.Do("tap tvMenuLine9");
				Assert.Contains("share: \"Invite friends\" android.intent.action.SEND text/plain subject \"Evvilia\" text \"Join me on Evvilia and send quests to your friends.\"", screen);
				Assert.Contains("llMenu", screen);
			}
		}

		[Fact]
		public void J29_VolumeKeysCopyTheDatabaseToTheSdCard()
		{
			using (var phone = new Phone("7501 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Server.SendTask("7502 Petr Svoboda", "7501 Jana Novak", "Mow the lawn");
				phone.Do("pull listview_tasklist");
				// The copy stays in the app's own folder on the card, out of other apps' reach.
				string copy = Path.Combine(phone.Data, "sdcard", "Android", "data", "cz.evvilia.Evvilia", "files", "Evvilia");
				phone.Do("key VolumeUp");
				phone.Do("key VolumeUp");
				Assert.False(File.Exists(copy));
				phone.Do("key VolumeUp");
				Assert.Contains("Internal database has been copied to sd card.", phone.Do("key VolumeDown"));
				byte[] bytes = File.ReadAllBytes(copy);
				Assert.StartsWith("SQLite format 3", Encoding.ASCII.GetString(bytes, 0, 15));
				Assert.Contains("Mow the lawn", Encoding.UTF8.GetString(bytes));
				Assert.False(File.Exists(Path.Combine(phone.Data, "sdcard", "Evvilia")));
			}
		}

		/// <summary>The server id of the last task the user sent.</summary>
		static long LastTask(string facebookId)
		{
			long from = Server.UserId(facebookId);
			lock (TasksApi.Db.Users)
				return TasksApi.Db.Tasks.FindLast(t => t.Originator == from).Id;
		}

		/// <summary>A server replacement of the test's own, in its own process and started empty, so that its ids are
		/// known.</summary>
		internal static Process OwnServer(string url)
		{
			var start = new ProcessStartInfo("dotnet") { UseShellExecute = false };
			foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "TasksApi.dll"), "--urls", url })
				start.ArgumentList.Add(arg);
			Process server = Process.Start(start);
			WaitFor(url);
			return server;
		}

		internal static string FreeUrl()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return "http://127.0.0.1:" + port;
		}

		static void WaitFor(string url)
		{
			var uri = new Uri(url);
			for (int i = 0; i < 300; i++) {
				try {
					using (new TcpClient(uri.Host, uri.Port))
						return;
				} catch (SocketException) {
					Thread.Sleep(100);
				}
			}
		}

		static readonly HttpClient http = new HttpClient();

		/// <summary>A request to a server of the test's own: POST with a body, GET without.</summary>
		internal static JsonNode Call(string url, string path, string token, JsonNode body)
		{
			var request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url + path);
			if (body != null)
				request.Content = new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json");
			if (token != null)
				request.Headers.Add("Evvilia-token", token);
			return JsonNode.Parse(http.Send(request).Content.ReadAsStringAsync().Result);
		}
	}
}
