// Jobs J19-J24 of the app (public tasks, accepting one, the profile, the task history, the friends board, managing
// friends), run on the device as a user starts it, against the server replacement.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace Evvilia.Tests
{
	public class PublicTests
	{
		/// <summary>The position of the first shown list row that holds the text.</summary>
		static int RowOf(string screen, string text)
		{
			return int.Parse(Regex.Match(screen, @"\[(\d+)\] [^\n]*" + Regex.Escape(text)).Groups[1].Value);
		}

		static long Post(string token, string path, JsonObject body)
		{
			JsonNode answer = Server.Post(path, token, body);
			return answer["task"] != null ? (long)answer["task"]["id"] : 0;
		}

		/// <summary>On the server: three tasks sent to me (one done, one rejected); three I sent (the first friend did one,
		/// the second two); both friends accepted me.</summary>
		static void History(string me, string first, string second)
		{
			string[] t = { Server.SignIn(me), Server.SignIn(first), Server.SignIn(second) };
			long[] id = new[] { me, first, second }.Select(u => Server.UserId(u.Split(' ')[0])).ToArray();
			Func<int, string, long[], long> send = (from, body, to) => Post(t[from], "/tasks", new JsonObject { ["body"] = body, ["receiver"] = new JsonArray(to.Select(r => (JsonNode)r).ToArray()) });
			Post(t[0], "/task/" + send(1, "Mow the lawn", new[] { id[0] }), new JsonObject { ["status"] = "DONE" });
			Post(t[0], "/task/" + send(1, "Paint the fence", new[] { id[0] }), new JsonObject { ["status"] = "REJECTED" });
			send(1, "Clean the windows", new[] { id[0] });
			Post(t[1], "/task/" + send(0, "Buy bread", new[] { id[1], id[2] }), new JsonObject { ["status"] = "DONE" });
			Post(t[2], "/task/" + send(0, "Walk the dog", new[] { id[2] }), new JsonObject { ["status"] = "DONE" });
			Post(t[2], "/task/" + send(0, "Feed the cat", new[] { id[2] }), new JsonObject { ["status"] = "DONE" });
			for (int f = 1; f <= 2; f++) {
				Post(t[0], "/friends/" + id[f], new JsonObject { ["status"] = "REQUESTED" });
				Post(t[f], "/friends/" + id[0], new JsonObject { ["status"] = "ACCEPTED" });
			}
		}

		[Fact]
		public void J19_PublicTasksPageInRefreshOnPullAndShowNoConnection()
		{
			string token = Server.SignIn("6102 Petr Verejny");
			for (int i = 1; i <= 31; i++) {
				long id = Post(token, "/tasks", new JsonObject { ["body"] = "Old chore " + i, ["publictask"] = true });
				TasksApi.Db.Tasks.ToArray().Single(t => t.Id == id).Updated = TasksApi.Db.Now().AddHours(-1).AddSeconds(i);
			}
			string data;
			using (var phone = new Phone("6101 Hana Verejna")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibMenu");
				Assert.Contains("Old chore 31 | NO DEADLINE | 20 bonus XP", phone.Do("tap tvMenuLine8"));
				Post(token, "/tasks", new JsonObject { ["body"] = "Fresh chore", ["publictask"] = true, ["deadline"] = DateTime.UtcNow.AddDays(15).ToString("yyyy-MM-dd'T'HH:mm:ss") });
				string refreshed = phone.Do("pull lvTaskList");
				Assert.Contains("Fresh chore | 2 WEEKS LEFT | 25 bonus XP", refreshed);
				Assert.Contains("... 26 more rows", refreshed);
				// The first page holds 30 tasks; the oldest comes in with the next page, at the list's end.
				phone.Do("row lvTaskList 99");
				Assert.Contains("Old chore 1 | NO DEADLINE", phone.Do("row lvTaskList 99"));
				data = phone.Data;
			}
			using (var phone = new Phone("6101 Hana Verejna", data, "http://127.0.0.1:9")) {
				phone.Do("tap ibMenu");
				Assert.Contains("No connection. Public quests cannot be loaded.", phone.Do("tap tvMenuLine8"));
			}
		}

		[Fact]
		public void J20_AcceptingAPublicTaskMakesMeAReceiverUnlessTheServerRefuses()
		{
			using (var phone = new Phone("6201 Hana Prijemcova")) {
				phone.Do("tap lbFacebookLogin");
				string token = Server.SignIn("6202 Petr Zadavatel");
				long accepted = Post(token, "/tasks", new JsonObject { ["body"] = "Carry the boxes", ["publictask"] = true });
				long refused = Post(token, "/tasks", new JsonObject { ["body"] = "Sweep the yard", ["publictask"] = true });
				phone.Do("tap ibMenu");
				phone.Do("row lvTaskList " + RowOf(phone.Do("tap tvMenuLine8"), "Carry the boxes"));
				Assert.Contains("Do you want to accept this quest?", phone.Do("tap btnTaskAccept"));
				Assert.Contains("You have accepted the quest Carry the boxes.", phone.Do("tap btnSet"));
				Assert.Contains(TasksApi.Db.Tasks.ToArray().Single(t => t.Id == accepted).Receivers, r => r.User == Server.UserId("6201"));
				phone.Do("wait 3");
				phone.Do("tap ibMenu");
				Assert.Contains("Carry the boxes | NO DEADLINE", phone.Do("tap tvMenuLine1"));

				phone.Do("tap ibMenu");
				phone.Do("row lvTaskList " + RowOf(phone.Do("tap tvMenuLine8"), "Sweep the yard"));
				Post(token, "/task/" + refused, new JsonObject { ["body"] = "Sweep the yard", ["cancelled"] = true });
				phone.Do("tap btnTaskAccept");
				Assert.Contains("No connection. Public quests cannot be loaded.", phone.Do("tap btnSet"));
				Assert.Contains("tvTaskDescription TextView \"Sweep the yard\"", phone.Screen);
			}
		}

		[Fact]
		public void J20_AFriendsPublicTaskIsNotMineToCancel()
		{
			// A server of its own: the friend is user 1, and so the friend's server id is the phone user's local id.
			string url = SocialTests.FreeUrl();
			using (Process server = SocialTests.OwnServer(url)) {
				try {
					string petr = SocialTests.Call(url, "/auth", null, new JsonObject { ["accessToken"] = "fb:6212:Petr:Zadavatel" })["token"].ToString();
					using (var phone = new Phone("6211 Hana Prijemcova", null, url)) {
						phone.Do("tap lbFacebookLogin");
						SocialTests.Call(url, "/tasks", petr, new JsonObject { ["body"] = "Lend a ladder", ["publictask"] = true });
						phone.Do("tap ibMenu");
						string s = phone.Do("row lvTaskList " + RowOf(phone.Do("tap tvMenuLine8"), "Lend a ladder"));
						Assert.Contains("tvOriginator TextView \"Petr Zadavatel\"", s);
						Assert.Contains("btnTaskAccept Button", s);
						Assert.DoesNotContain("btnTaskRejectAll", s);
					}
				} finally {
					server.Kill();
				}
			}
		}

		[Fact]
		public void J21_TheProfileShowsLevelExperienceCountsAndTheLeader()
		{
			History("6301 Alena Profilova", "6302 Karel Plnic", "6303 Olga Plnicova");
			using (var phone = new Phone("6301 Alena Profilova")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibMenu");
				string screen = phone.Do("tap tvMenuLine3");
				foreach (string line in new[] { "tvUserName TextView \"Alena Profilova\"", "tvLevelName TextView \"LEVEL 1\"", "tvExperiences TextView \"16/100\"",
					"tvCompletedUser TextView \"1\"", "tvCompletedTotal TextView \"/3\"", "tvRejectedUser TextView \"1\"", "tvRejectedTotal TextView \"/3\"",
					"tvSentUser TextView \"3\"", "tvSentTotal TextView \"/4\"", "tvPosition TextView \"1.\"", "tvPositionUser TextView \"Olga Plnicova\"" })
					Assert.Contains(line, screen);
			}
		}

		[Fact]
		public void J22_TheHistoryListsCompletedRejectedAndSentTasksEvenWithoutFaces()
		{
			History("6401 Alena Dejinna", "6402 Karel Dejinny", "6403 Olga Dejinna");
			using (var phone = new Phone("6401 Alena Dejinna")) {
				phone.Do("tap lbFacebookLogin");
				foreach (string picture in Directory.GetFiles(Path.Combine(phone.Data, "data/data/cz.evvilia.Evvilia/files"), "*.jpg"))
					File.Delete(picture);
				phone.Do("tap ibMenu");
				phone.Do("tap tvMenuLine3");
				Assert.Contains("[1] Mow the lawn | Just done | 10 points", phone.Do("tap llCompleted"));
				phone.Do("back");
				Assert.Contains("[1] Paint the fence | Just rejected | 10 points", phone.Do("tap llRejected"));
				phone.Do("back");
				string sent = phone.Do("tap llSent");
				Assert.Contains("[1] Feed the cat | Now | 10 points", sent);
				Assert.Contains("[3] Buy bread | Now | 10 points", sent);
				Assert.Contains("tvTaskDescription TextView \"Buy bread\"", phone.Do("row lvTaskHistory 3"));
			}
		}

		[Fact]
		public void J23_TheBoardRanksFriendsByTheTasksOfMineTheyDid()
		{
			History("6501 Alena Vedouci", "6502 Karel Druhy", "6503 Olga Prvni");
			using (var phone = new Phone("6501 Alena Vedouci")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibMenu");
				phone.Do("tap tvMenuLine3");
				string board = phone.Do("tap llBoard");
				Assert.Contains("[1] 1. | Olga Prvni", board);
				Assert.Contains("[2] 2. | Karel Druhy", board);
			}
		}

		[Fact]
		public void J24_FriendRequestsRejectionsAndUnfriendingReachTheOtherUser()
		{
			using (var a = new Phone("6601 Hana Pratelska"))
			using (var b = new Phone("6602 Jiri Pratelsky")) {
				a.Do("tap lbFacebookLogin");
				b.Do("tap lbFacebookLogin");
				Func<Phone, string, string> open = (phone, name) => {
					phone.Do("tap ibMenu");
					phone.Do("tap tvMenuLine1");
					phone.Do("pull listview_tasklist");
					phone.Do("tap ibMenu");
					phone.Do("tap tvMenuLine4");
					phone.Do("type friend_list_fragment_edittext_search " + name);
					return phone.Do("row grid_view_friend 0");
				};
				Func<string> friendship = () => TasksApi.Db.FriendshipOf(TasksApi.Db.UserById(Server.UserId("6601")), TasksApi.Db.UserById(Server.UserId("6602"))).Status;
				Assert.Contains("Do you want to send a friend request to Jiri Pratelsky?", open(a, "Jiri Pratelsky"));
				a.Do("tap btnSet");
				Assert.Equal("REQUESTED", friendship());
				Assert.Contains("Do you want to accept Hana Pratelska as your friend?", open(b, "Hana Pratelska"));
				b.Do("tap btnCancel");
				Assert.Equal("REJECTED", friendship());
				// B asks again after rejecting: the request is B's own, so B is told to wait.
				Assert.Contains("Do you want to send a friend request to Hana Pratelska?", b.Do("row grid_view_friend 0"));
				b.Do("tap btnSet");
				Assert.Contains("Your friend request has not been confirmed yet.", b.Do("row grid_view_friend 0"));
				b.Do("tap btnCancel");
				Assert.Equal("REQUESTED", friendship());
				Assert.Contains("Do you want to accept Jiri Pratelsky as your friend?", open(a, "Jiri Pratelsky"));
				a.Do("tap btnSet");
				Assert.Equal("ACCEPTED", friendship());
				Assert.Contains("Do you want to remove Hana Pratelska from your friends?", open(b, "Hana Pratelska"));
				b.Do("tap btnSet");
				Assert.Equal("FACEBOOK", friendship());
				Assert.Contains("Do you want to send a friend request to Jiri Pratelsky?", open(a, "Jiri Pratelsky"));
			}
		}
	}
}
