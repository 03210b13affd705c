// Jobs J12-J17 of the app (start time and deadline, reminders, done, reject, cancel for everyone), run on the device as
// a user starts it, against the server replacement.
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Evvilia.Tests
{
	public class TimeTests
	{
		/// <summary>The date and time a label shows ("dd.MM.yyyy HH:mm").</summary>
		static DateTime Label(string screen, string id)
		{
			string text = Regex.Match(screen, id + " TextView \"([^\"]+)\"").Groups[1].Value;
			return DateTime.ParseExact(Regex.Replace(text, " +", " "), "dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
		}

		[Fact]
		public void J12_TheWheelsSetStartAndDeadline()
		{
			using (var phone = new Phone("5121 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Paint the fence");
				phone.Do("tap llInterval");
				phone.Do("tap tvStartDate");
				phone.Do("row wheel_group_1/0 0");
				Assert.True(Label(phone.Do("row wheel_group_1/1 0"), "tvStartDate") >= DateTime.Now.AddMinutes(-1));
				string s = phone.Do("row wheel_group_1/0 2");
				DateTime start = Label(s, "tvStartDate");
				Assert.Contains("> " + start.ToString("ddd dd.MM.", CultureInfo.InvariantCulture).ToLower(), s);
				Assert.True(Label(s, "tvDeadline") > start);
				phone.Do("tap tvDeadline");
				Assert.Equal(start, Label(phone.Do("row wheel_group_2/0 0"), "tvDeadline"));
				Assert.Contains("tvInterval TextView \"" + start.ToString("HH:mm dd.MM.yyyy") + " - ", phone.Do("tap btnConfirm"));
				phone.Do("tap llInterval");
				s = phone.Do("tap tvSomeday");
				Assert.Contains("tvStartDate TextView \"Set date\"", s);
				Assert.Contains("tvDeadline TextView \"Set date\"", s);
				Assert.Contains("tvInterval TextView \"Someday\"", phone.Do("tap btnConfirm"));
			}
		}

		[Fact]
		public void J13_OnlyRemindersStillAheadAreOfferedAndTheChosenOneIsSet()
		{
			using (var phone = new Phone("5131 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibNew");
				phone.Do("type etTaskDescription Feed the fish");
				phone.Do("tap llInterval");
				DateTime deadline = Label(phone.Do("tap tvDeadline"), "tvDeadline");
				phone.Do("tap btnConfirm");
				string s = phone.Do("tap llAlarm");
				Assert.Contains("[4] 2 hours before", s);
				Assert.DoesNotContain("1 day before", s);
				Assert.Contains("tvAlarm TextView \"2 hours before\"", phone.Do("row lv_alarm 4"));
				Assert.Contains("alarm: " + deadline.AddHours(-2).ToString("yyyy-MM-dd HH:mm"), phone.Do("tap btnSave"));
			}
		}

		[Fact]
		public void J14_TheReminderShowsANotificationThatOpensTheTask()
		{
			using (var phone = new Phone("5141 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				DateTime deadline = DateTime.Now.AddHours(3);
				Server.Post("/tasks", phone.Token, new JsonObject { ["body"] = "Feed the cat", ["receiver"] = new JsonArray(Server.UserId("5141")),
					["deadline"] = deadline.ToString("yyyy-MM-ddTHH:mm:ss"), ["alarm"] = deadline.AddHours(-1).ToString("yyyy-MM-ddTHH:mm:ss") });
				Assert.DoesNotContain("notification 0", phone.Do("pull listview_tasklist"));
				Assert.Contains("notification 0: Quest reminder: 1 hour left: Feed the cat", phone.Do("wait 7260"));
				phone.Do("notify 0");
				Assert.Contains("tvTaskDescription TextView \"Feed the cat\"", phone.Do("wait 1"));
			}
		}

		[Fact]
		public void J15_ADoneTaskLeavesMyListAndTheOriginatorSeesIt()
		{
			using (var phone = new Phone("5151 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Server.SendTask("5152 Petr Svoboda", "5151 Jana Novak", "Oil the bike chain");
				phone.Do("pull listview_tasklist");
				phone.Do("row listview_tasklist 2");
				Assert.Contains("Have you finished this quest?", phone.Do("tap btnTaskDone"));
				string s = phone.Do("tap btnSet");
				Assert.Contains("You finished the quest Oil the bike chain and earned 10 XP.", s);
				Assert.DoesNotContain("Oil the bike chain |", s);
			}
			Assert.Equal("DONE", Server.Task("5152", "Oil the bike chain").Receivers.Single().Status);
			using (var phone = new Phone("5152 Petr Svoboda")) {
				phone.Do("tap lbFacebookLogin");
				phone.Do("tap ibMenu");
				Assert.Contains("Jana Novak finished the quest Oil the bike chain", phone.Do("tap tvMenuLine5"));
			}
		}

		[Fact]
		public void J16_ARejectedTaskMovesToMyRejectedHistory()
		{
			using (var phone = new Phone("5161 Jana Novak")) {
				phone.Do("tap lbFacebookLogin");
				Server.SendTask("5162 Petr Svoboda", "5161 Jana Novak", "Wash the car");
				phone.Do("pull listview_tasklist");
				phone.Do("row listview_tasklist 2");
				Assert.Contains("Do you really want to reject this quest?", phone.Do("tap btnTaskReject"));
				string s = phone.Do("tap btnSet");
				Assert.Contains("You rejected the quest Wash the car", s);
				Assert.DoesNotContain("Wash the car |", s);
				phone.Do("wait 2");
				phone.Do("tap ibMenu");
				phone.Do("tap tvMenuLine3");
				Assert.Contains("[1] Wash the car | Just rejected", phone.Do("tap llRejected"));
			}
			Assert.Equal("REJECTED", Server.Task("5162", "Wash the car").Receivers.Single().Status);
		}

		[Fact]
		public void J17_TheOriginatorCancelsATaskForEveryone()
		{
			using (var jana = new Phone("5171 Jana Novak"))
			using (var petr = new Phone("5172 Petr Svoboda")) {
				jana.Do("tap lbFacebookLogin");
				petr.Do("tap lbFacebookLogin");
				Server.Post("/tasks", petr.Token, new JsonObject { ["body"] = "Mow the lawn", ["receiver"] = new JsonArray(Server.UserId("5171")) });
				Assert.Contains("Mow the lawn |", jana.Do("pull listview_tasklist"));
				petr.Do("tap ibMenu");
				petr.Do("tap tvMenuLine2");
				petr.Do("pull listview_tasklist");
				petr.Do("row listview_tasklist 2");
				Assert.Contains("reject this quest for all receivers?", petr.Do("tap btnTaskRejectAll"));
				string s = petr.Do("tap btnSet");
				Assert.Contains("The quest Mow the lawn was cancelled.", s);
				Assert.DoesNotContain("Mow the lawn |", s);
				Assert.True(Server.Task("5172", "Mow the lawn").Cancelled);
				Assert.DoesNotContain("Mow the lawn |", jana.Do("pull listview_tasklist"));
				jana.Do("tap ibMenu");
				Assert.Contains("Petr Svoboda cancelled the quest Mow the lawn", jana.Do("tap tvMenuLine5"));
			}
		}
	}
}
