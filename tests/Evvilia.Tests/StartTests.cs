// Jobs J1-J5 of the app (sign in, push registration, received and sent lists, sync), run on the device as a user
// starts it, against the server replacement.
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace Evvilia.Tests
{
	public class StartTests
	{
		[Fact]
		public void J1_SignInWithFacebook()
		{
			using (var phone = new Phone("3101 Jana Novak")) {
				Assert.Contains("[LoginActivity]", phone.Screen);
				Assert.Contains("[MainActivity]", phone.Do("tap lbFacebookLogin"));
				Assert.Contains("MY QUESTS", phone.Screen);
				Assert.Contains("name=\"AccessToken\"", phone.Preferences);
				Assert.Contains("<string name=\"CurrentUserFB\">3101</string>", phone.Preferences);
			}
			string data;
			using (var phone = new Phone("3101 Jana Novak", Directory.CreateTempSubdirectory("evvilia-phone-").FullName)) {
				phone.Do("tap lbFacebookLogin");
				data = phone.Data;
			}
			using (var phone = new Phone("3101 Jana Novak", data))
				Assert.Contains("[MainActivity]", phone.Screen);

			// A session that the server refuses, and a Facebook token it refuses too, lead back to the login.
			LoseSession(data);
			using (var phone = new Phone("3101 Jana Novak", data))
				Assert.Contains("[LoginActivity]", phone.Screen);
		}

		static void LoseSession(string data)
		{
			string prefs = Path.Combine(data, "data/data/cz.evvilia.Evvilia/shared_prefs/Evvilia.xml");
			File.WriteAllText(prefs, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(prefs), "name=\"(AccessToken|FBAccessToken)\">[^<]*<", "name=\"$1\">refused<"));
		}

		[Fact]
		public void J1_AnotherUserSigningInOnThePhoneSeesTheirTasks()
		{
			Server.SignIn("3111 Jana Novak");
			Server.SendTask("3112 Petr Svoboda", "3111 Jana Novak", "Feed the cat");
			string data;
			using (var phone = new Phone("3113 Eva Kral")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("pull listview_tasklist");
				data = phone.Data;
			}
			LoseSession(data);
			using (var phone = new Phone("3111 Jana Novak", data)) {
				phone.Do("tap lbFacebookLogin");
				Assert.Contains("Feed the cat", phone.Do("pull listview_tasklist"));
			}
		}

		[Fact]
		public void J2_TheDeviceRegistersForPush()
		{
			using (var phone = new Phone("3201 Eva Kral")) {
				phone.Do("tap lbFacebookLogin");
				string id = System.Text.RegularExpressions.Regex.Match(phone.Preferences, "name=\"RegistrationId\">([^<]+)<").Groups[1].Value;
				Assert.StartsWith("reg-", id);
				lock (TasksApi.Db.Devices)
					Assert.Equal(Server.UserId("3201"), TasksApi.Db.Devices[id]);
			}
		}

		[Fact]
		public void J3_TheReceivedListShowsTasksOthersSent()
		{
			using (var phone = new Phone("3301 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Assert.Contains("You have not been assigned any quest yet.", phone.Screen);
				Assert.Contains("tvUserPoints", phone.Screen);
				Server.SendTask("3302 Petr Svoboda", "3301 Jana Novak", "Water the plants\nin the kitchen");
				Assert.Contains("Water the plants | NO DEADLINE", phone.Do("pull listview_tasklist"));
				Assert.DoesNotContain("You have not been assigned", phone.Screen);
			}
		}

		[Fact]
		public void J4_TheSentListShowsTasksISent()
		{
			using (var phone = new Phone("3401 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Server.SignIn("3402 Petr Svoboda");
				string token = phone.Token;
				Server.Post("/tasks", token, new JsonObject { ["body"] = "Fix the bike", ["receiver"] = new JsonArray(Server.UserId("3402")) });
				phone.Do("tap ibMenu");
				Assert.Contains("SENT QUESTS", phone.Do("tap tvMenuLine2"));
				Assert.Contains("Fix the bike", phone.Do("pull listview_tasklist"));
			}
		}

		[Fact]
		public void J5_SyncBringsNewTasksAndSurvivesTheServerBeingDown()
		{
			string data;
			using (var phone = new Phone("3501 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Server.SendTask("3502 Petr Svoboda", "3501 Jana Novak", "First task");
				Assert.Contains("First task", phone.Do("pull listview_tasklist"));
				data = phone.Data;
			}
			Server.SendTask("3502 Petr Svoboda", "3501 Jana Novak", "Second task");
			using (var phone = new Phone("3501 Jana Novak", data, "http://127.0.0.1:9")) {
				Assert.Contains("First task", phone.Do("pull listview_tasklist"));
				Assert.DoesNotContain("Second task", phone.Screen);
			}
			using (var phone = new Phone("3501 Jana Novak", data)) {
				Assert.Contains("Second task", phone.Do("pull listview_tasklist"));
				Assert.Contains("First task", phone.Screen);
			}
		}
	}
}
