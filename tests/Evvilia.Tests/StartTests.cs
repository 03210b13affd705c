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
		public void J3_TasksStoredByAVersion2DatabaseShowAfterItsUpgrade()
		{
			string data;
			using (var phone = new Phone("3311 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				data = phone.Data;
			}
			// The phone's database as version 2 of the app left it: receivers and authors by local user id, one of
			// each with no user row.
			string file = Path.Combine(data, "data/data/cz.evvilia.Evvilia/databases/Evvilia");
			foreach (string old in Directory.GetFiles(Path.GetDirectoryName(file), "Evvilia*"))
				File.Delete(old);
			using (var db = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + file + ";Pooling=False")) {
				db.Open();
				var sql = db.CreateCommand();
				sql.CommandText = @"CREATE TABLE users (id integer primary key autoincrement, server_id integer, facebook_id text, firstname text NOT NULL,
						lastname text NOT NULL, status text NOT NULL, requester integer NOT NULL, updated_user text NOT NULL, updated_friendship text NOT NULL);
					CREATE TABLE tasks (id integer primary key autoincrement, server_id integer, originator integer NOT NULL, receiver integer NOT NULL,
						created text NOT NULL, title text NOT NULL, description text NOT NULL, startDate text, deadline text, longitude double precision,
						latitude double precision, status text NOT NULL, finalized text, updated text NOT NULL, modified integer NOT NULL,
						isnew integer NOT NULL DEFAULT 0);
					CREATE TABLE comments (id integer primary key autoincrement, server_id integer, task integer NOT NULL, author integer NOT NULL,
						created text NOT NULL, body text NOT NULL);
					INSERT INTO users VALUES (1, $me, '3311', 'Jana', 'Novak', 'ME', 0, '2013-01-01T00:00:00', '');
					INSERT INTO tasks VALUES (1, 933101, 1, 1, '2013-01-01T00:00:00', 'Rake the leaves', 'in the garden', NULL, NULL, NULL, NULL, 'OPEN',
						NULL, '2013-01-01T00:00:00', 0, 1);
					INSERT INTO tasks VALUES (2, 933102, 1, 99, '2013-01-01T00:00:00', 'Sent to nobody', '', NULL, NULL, NULL, NULL, 'OPEN', NULL,
						'2013-01-01T00:00:00', 0, 0);
					INSERT INTO comments VALUES (1, 933101, 1, 1, '2013-01-02T00:00:00', 'Rake it today');
					INSERT INTO comments VALUES (2, 933102, 1, 99, '2013-01-03T00:00:00', 'Who is it from?');
					PRAGMA user_version = 2;";
				sql.Parameters.AddWithValue("$me", Server.UserId("3311"));
				sql.ExecuteNonQuery();
			}
			using (var phone = new Phone("3311 Jana Novak", data)) {
				Assert.Contains("Rake the leaves", phone.Screen);
				string s = phone.Do("row listview_tasklist 2");
				Assert.Contains("tvTaskDescription TextView \"Rake the leaves\\nin the garden\"", s);
				Assert.Contains("tvAuthor TextView \"JANA NOVAK\"", s);
				Assert.Contains("tvComment TextView \"Rake it today\"", s);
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
