// Jobs J6-J11 and J18 of the app (read a task, create, edit, receivers, place, map and distance, comments), run on the
// device as a user starts it, against the server replacement.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Evvilia.Tests
{
	public class DetailTests
	{
		const string Bridge = "Charles Bridge, Karlův most, 110 00 Praha 1, Czechia";

		/// <summary>The friend accepts the user's friendship on the server.</summary>
		static void Befriend(string me, string friend)
		{
			Server.Post("/friends/" + Server.UserId(me), Server.SignIn(friend), new JsonObject { ["status"] = "ACCEPTED" });
		}

		/// <summary>Another user sends the user a task on the server; returns its id.</summary>
		static long Send(string token, JsonObject task)
		{
			return (long)Server.Post("/tasks", token, task)["task"]["id"];
		}

		static int Count(string screen, string text)
		{
			return Regex.Matches(screen, Regex.Escape(text)).Count;
		}

		static int Badge(string screen)
		{
			Match m = Regex.Match(screen, "tvNotificationCount TextView \"(\\d+)\"");
			return m.Success ? int.Parse(m.Groups[1].Value) : 0;
		}

		[Fact]
		public void J6_AnOpenedTaskShowsEverythingAndClearsItsNotifications()
		{
			using (var phone = new Phone("4101 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				string petr = Server.SignIn("4102 Petr Svoboda");
				DateTime start = DateTime.UtcNow.Date.AddDays(1).AddHours(9);
				long id = Send(petr, new JsonObject {
					["body"] = "Buy flowers\nred roses", ["receiver"] = new JsonArray(Server.UserId("4101"), Server.UserId("4102")),
					["startdate"] = start.ToString(TasksApi.Db.DateFormat), ["deadline"] = start.AddHours(3).ToString(TasksApi.Db.DateFormat),
					["location"] = Bridge, ["latitude"] = 50.0865, ["longitude"] = 14.4114 });
				Server.Post("/tasks/" + id + "/comments", petr, new JsonObject { ["body"] = "Please hurry" });
				Server.Post("/task/" + id, petr, new JsonObject { ["status"] = "DONE" });
				phone.Do("pull listview_tasklist");
				int unread = Badge(phone.Do("tap ibMenu"));
				phone.Do("back");
				string s = phone.Do("row listview_tasklist 2");
				Assert.Contains("tvOriginator TextView \"Petr Svoboda\"", s);
				Assert.Contains("tvTaskDescription TextView \"Buy flowers\\nred roses\"", s);
				Assert.Contains("tvInterval TextView \"09:00 " + start.ToString("dd.MM.yyyy") + " - 12:00 " + start.ToString("dd.MM.yyyy") + "\"", s);
				Assert.Contains("tvLocation EllipsizingTextView \"" + Bridge + "\"", s);
				Assert.Contains("tvAlarm TextView \"None\"", s);
				Assert.Contains("tvUsers TextView \"Receivers: 2\"", s);
				Assert.Matches("\\[0\\] #b0b0b0\\s+\\[1\\] #2ab09a", s);
				Assert.Contains("tvTaskReward TextView \"20 XP\"", s);
				Assert.Contains("tvAuthor TextView \"PETR SVOBODA\"", s);
				Assert.Contains("tvComment TextView \"Please hurry\"", s);
				phone.Do("back");
				Assert.Equal(unread - 2, Badge(phone.Do("tap ibMenu")));
			}
		}

		[Fact]
		public void J7_ANewTaskIsSentToAFriend()
		{
			using (var phone = new Phone("4201 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Befriend("4201", "4202 Petr Svoboda");
				phone.Do("pull listview_tasklist");
				phone.Do("tap ibNew");
				Assert.Contains("tvPageHeader TextView \"Quest details\"", phone.Do("tap btnSave"));
				phone.Do("type etTaskDescription Water the garden");
				phone.Do("tap llInterval");
				phone.Do("tap tvStartDate");
				phone.Do("row wheel_group_1/0 2");
				phone.Do("tap tvDeadline");
				phone.Do("row wheel_group_2/0 0");
				phone.Do("tap btnConfirm");
				Assert.Contains("\"The start date must be before the deadline.\"", phone.Do("tap btnSave"));
				phone.Do("tap btnCancel");
				phone.Do("tap llInterval");
				phone.Do("tap tvSomeday");
				phone.Do("tap btnConfirm");
				phone.Do("tap llUsers");
				phone.Do("row gvReceivers 2");
				phone.Do("row gvReceivers 3");
				phone.Do("tap btnConfirm");
				phone.Do("tap btnSave");
				phone.Do("tap ibMenu");
				Assert.Contains("[2] Water the garden | NO DEADLINE | 10 XP", phone.Do("tap tvMenuLine2"));
				long jana = Server.UserId("4201");
				lock (TasksApi.Db.Tasks)
					Assert.Single(TasksApi.Db.Tasks, t => t.Originator == jana);
				Assert.Equal(new[] { Server.UserId("4202") }, Server.Task("4201", "Water the garden").Receivers.Select(r => r.User));
			}
			using (var petr = new Phone("4202 Petr Svoboda"))
				Assert.Contains("Water the garden", petr.Do("tap lbFacebookLogin"));
		}

		[Fact]
		public void J8_AnEditReachesTheReceiverAndAStaleOneTakesTheServersCopy()
		{
			using (var phone = new Phone("4301 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Server.SignIn("4302 Petr Svoboda");
				string token = phone.Token;
				long id = Send(token, new JsonObject { ["body"] = "Clean the car", ["receiver"] = new JsonArray(Server.UserId("4302")) });
				phone.Do("tap ibMenu");
				phone.Do("tap tvMenuLine2");
				phone.Do("pull listview_tasklist");
				phone.Do("row listview_tasklist 2");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Clean the car today");
				Assert.Contains("[2] Clean the car today", phone.Do("tap ibNew"));
				Assert.Equal("Clean the car today", Server.Task("4301", "Clean the car today").Body);
				using (var petr = new Phone("4302 Petr Svoboda"))
					Assert.Contains("Clean the car today", petr.Do("tap lbFacebookLogin"));

				// Cancelled elsewhere meanwhile: the server refuses the next edit (400) and its copy replaces this one.
				Server.Post("/task/" + id, token, new JsonObject { ["body"] = "Clean the car today", ["cancelled"] = true });
				phone.Do("row listview_tasklist 2");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Clean the car tomorrow");
				Assert.DoesNotContain("Clean the car", phone.Do("tap ibNew"));
				Assert.True(Server.Task("4301", "Clean the car today").Cancelled);
			}
		}

		[Fact]
		public void J9_ReceiversAreChosenForANewTaskAndAddedToAStoredOne()
		{
			using (var phone = new Phone("4401 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Befriend("4401", "4402 Petr Svoboda");
				Befriend("4401", "4403 Eva Kral");
				phone.Do("pull listview_tasklist");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Fix the roof");
				phone.Do("tap llUsers");
				string s = phone.Do("type etSearch pet");
				Assert.Contains("[0] Petr Svoboda", s);
				Assert.DoesNotContain("Eva Kral", s);
				Assert.Matches("\\[0\\] Everybody.*\\s+\\[1\\] All friends.*\\s+\\[2\\] Me.*\\s+\\[3\\] Eva Kral\\s+\\[4\\] Petr Svoboda", phone.Do("type etSearch"));
				phone.Do("row gvReceivers 2");
				Assert.Contains("\"Please select at least one receiver.\"", phone.Do("tap btnConfirm"));
				Assert.DoesNotContain("MessageDialog", phone.Do("wait 3"));
				phone.Do("row gvReceivers 1");
				phone.Do("row gvReceivers 0");
				phone.Do("row gvReceivers 4");
				Assert.Contains("tvUsers TextView \"Receivers: 1\"", phone.Do("tap btnConfirm"));
				phone.Do("tap btnSave");
				TasksApi.TaskRow task = Server.Task("4401", "Fix the roof");
				Assert.True(task.Public);
				Assert.Equal(new[] { Server.UserId("4403") }, task.Receivers.Select(r => r.User));

				Befriend("4401", "4404 Karel Novy");
				phone.Do("tap ibMenu");
				phone.Do("tap tvMenuLine2");
				phone.Do("pull listview_tasklist");
				phone.Do("row listview_tasklist 2");
				Assert.Contains("[0] Eva Kral | #b0b0b0", phone.Do("tap llUsers"));
				phone.Do("back");
				phone.Do("tap ibNew");
				Assert.Contains("[2] Petr Svoboda", phone.Do("tap llUsers"));
				phone.Do("row gvReceivers 2");
				Assert.Contains("tvUsers TextView \"Receivers: 2\"", phone.Do("tap btnConfirm"));
				// Karel instead of Petr, before saving: only Karel is added.
				Assert.Contains("[3] Karel Novy", phone.Do("tap llUsers"));
				phone.Do("row gvReceivers 2");
				phone.Do("row gvReceivers 3");
				Assert.Contains("tvUsers TextView \"Receivers: 2\"", phone.Do("tap btnConfirm"));
				phone.Do("tap ibNew");
				Assert.Equal(new[] { Server.UserId("4403"), Server.UserId("4404") }, task.Receivers.Select(r => r.User));
			}
		}

		[Fact]
		public void J9_EverybodyUntickedAgainLeavesTheNewTaskPrivate()
		{
			using (var phone = new Phone("4421 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Water the lawn");
				phone.Do("tap llUsers");
				phone.Do("row gvReceivers 0");
				phone.Do("tap btnConfirm");
				phone.Do("tap llUsers");
				phone.Do("row gvReceivers 0");
				phone.Do("tap btnConfirm");
				phone.Do("tap btnSave");
				TasksApi.TaskRow task = Server.Task("4421", "Water the lawn");
				Assert.False(task.Public);
				Assert.Equal(new[] { Server.UserId("4421") }, task.Receivers.Select(r => r.User));
			}
		}

		[Fact]
		public void J9_AFriendWhoTookMyPublicTaskMeanwhileIsListedOnce()
		{
			using (var phone = new Phone("4411 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Befriend("4411", "4412 Petr Svoboda");
				long id = Send(phone.Token, new JsonObject { ["body"] = "Lend the ladder", ["publictask"] = true });
				phone.Do("tap ibMenu");
				phone.Do("tap tvMenuLine2");
				phone.Do("pull listview_tasklist");
				// Petr takes the task while the phone's copy still has no receivers.
				Server.Post("/publictasks/" + id + "/receivers", Server.SignIn("4412 Petr Svoboda"), new JsonObject());
				phone.Do("row listview_tasklist 2");
				phone.Do("tap ibNew");
				string s = phone.Do("tap llUsers");
				Assert.Contains("[0] Petr Svoboda | #b0b0b0", s);
				Assert.Equal(1, Count(s, "Petr Svoboda"));
			}
		}

		[Fact]
		public void J10_APickedPlaceIsSetOnTheTaskAndOfferedFirstNextTime()
		{
			const string castle = "Prague Castle, Hradčany, 119 08 Praha 1, Czechia";
			using (var phone = new Phone("4501 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Meet at the castle");
				Assert.Contains("No locations found.", phone.Do("tap tvLocation"));
				Assert.Contains("[0] " + castle, phone.Do("type etSearch castle"));
				string s = phone.Do("row lvLocation 0");
				Assert.Contains("map_fragment_textview_location TextView \"" + castle + "\"", s);
				Assert.Contains("marker at 50.0909,14.4005", s);
				Assert.Contains("tvLocation EllipsizingTextView \"" + castle + "\"", phone.Do("tap map_fragment_button_set"));
				phone.Do("tap btnSave");
				TasksApi.TaskRow task = Server.Task("4501", "Meet at the castle");
				Assert.Equal(castle, task.Location);
				Assert.Equal(50.0909, task.Latitude.Value, 4);
				phone.Do("tap ibNew");
				Assert.Contains("[0] " + castle, phone.Do("tap tvLocation"));
			}
		}

		[Fact]
		public void J11_TheMapShowsThePlaceAndHowFarIAm()
		{
			using (var phone = new Phone("4601 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Send(Server.SignIn("4602 Petr Svoboda"), new JsonObject {
					["body"] = "Buy flowers", ["receiver"] = new JsonArray(Server.UserId("4601")), ["location"] = Bridge, ["latitude"] = 50.0865, ["longitude"] = 14.4114 });
				phone.Do("pull listview_tasklist");
				phone.Do("gps 50.0875,14.4213");
				phone.Do("row listview_tasklist 2");
				string s = phone.Do("tap tvLocation");
				Assert.Contains("map_fragment_textview_no_data TextView \"Distance: 0.7 km\"", s);
				Assert.Contains("marker at 50.0865,14.4114", s);
				phone.Do("back");
				phone.Do("gps 50.0868,14.412");
				Assert.Contains("\"Distance: 54 m\"", phone.Do("tap tvLocation"));
			}
		}

		[Fact]
		public void J18_ACommentShowsAtOnceAndReachesTheOtherUserAndOlderOnesLoadFiveAtATime()
		{
			using (var phone = new Phone("4701 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				string petr = Server.SignIn("4702 Petr Svoboda");
				long id = Send(petr, new JsonObject { ["body"] = "Buy flowers", ["receiver"] = new JsonArray(Server.UserId("4701")) });
				for (int i = 1; i <= 6; i++)
					Server.Post("/tasks/" + id + "/comments", petr, new JsonObject { ["body"] = "note " + i });
				phone.Do("pull listview_tasklist");
				Assert.Equal(5, Count(phone.Do("row listview_tasklist 2"), "tvComment TextView"));
				for (int i = 0; i < 4; i++)
					phone.Do("scroll svTaskInfo");
				Assert.Equal(6, Count(phone.Do("wait 1"), "tvComment TextView"));
				Assert.Equal(6, Count(phone.Do("tap btnAddComment"), "tvComment TextView"));
				phone.Do("type etComment I will buy them");
				string s = phone.Do("tap btnAddComment");
				Assert.Contains("tvAuthor TextView \"JANA NOVAK\"", s);
				Assert.Contains("tvComment TextView \"I will buy them\"", s);
				// The list starts again at its first page, and the next page follows it.
				Assert.Equal(5, Count(s, "tvComment TextView"));
				for (int i = 0; i < 4; i++)
					phone.Do("scroll svTaskInfo");
				Assert.Equal(7, Count(phone.Do("wait 1"), "tvComment TextView"));
				lock (TasksApi.Db.Comments) {
					Assert.Equal(7, TasksApi.Db.Comments.Count(c => c.Task == id));
					Assert.Contains(TasksApi.Db.Comments, c => c.Task == id && c.Author == Server.UserId("4701") && c.Body == "I will buy them");
				}
			}
			using (var petr = new Phone("4702 Petr Svoboda")) {
				petr.Do("tap lbFacebookLogin");
				petr.Do("tap ibMenu");
				petr.Do("tap tvMenuLine2");
				Assert.Contains("tvComment TextView \"I will buy them\"", petr.Do("row listview_tasklist 2"));
			}
		}
	}
}
