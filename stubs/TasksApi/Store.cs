// Replacement for the app's backend server (https://tasks-api.example, ExternalData.cs) and for Google's
// Places web service (Geocoder.cs), used only on this machine. This file holds the in-memory data and
// the JSON shapes that ExternalData.cs and Geocoder.cs parse.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace TasksApi
{
	public class User
	{
		public long Id;
		public string FacebookId, FirstName, LastName;
		public DateTime Created, Updated;
	}

	public class Friendship
	{
		public string Status;
		public long Requester;
		public DateTime Updated;
	}

	public class Receiver
	{
		public long User;
		public string Status = "OPEN", Alarm;
		public DateTime Updated;
		public bool Dirty;
	}

	public class TaskRow
	{
		public long Id, Originator, Experience;
		public string Body, StartDate, Deadline, Location, DeviceId;
		public double? Latitude, Longitude;
		public DateTime Created, Updated;
		public bool Cancelled, Public, OriginatorDirty;
		public List<Receiver> Receivers = new List<Receiver>();

		public IEnumerable<long> Participants => Receivers.Select(r => r.User).Append(Originator).Distinct();
	}

	public class Comment
	{
		public long Id, Task, Author;
		public DateTime Created;
		public string Body;
	}

	public class Note
	{
		public long Id, To;
		public long? From, EntityId;
		public string Event, Entity;
		public DateTime Created;
	}

	public static class Db
	{
		public const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss";
		public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		public static readonly List<User> Users = new List<User>();
		public static readonly Dictionary<string, long> Sessions = new Dictionary<string, long>();
		public static readonly Dictionary<(long, long), Friendship> Friendships = new Dictionary<(long, long), Friendship>();
		public static readonly List<TaskRow> Tasks = new List<TaskRow>();
		public static readonly List<Comment> Comments = new List<Comment>();
		public static readonly List<Note> Notes = new List<Note>();
		public static readonly Dictionary<string, long> Devices = new Dictionary<string, long>();
		public static readonly List<string> Logs = new List<string>();
		static long nextId;

		public static long NewId()
		{
			return ++nextId;
		}

		// Server time: UTC, whole seconds, so what a POST returns is exactly what later GETs show.
		public static DateTime Now()
		{
			var n = DateTime.UtcNow;
			return new DateTime(n.Ticks - n.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc);
		}

		public static string F(DateTime d)
		{
			return d.ToString(DateFormat, CultureInfo.InvariantCulture);
		}

		public static DateTime FromUnix(long s)
		{
			return DateTimeOffset.FromUnixTimeSeconds(s).UtcDateTime;
		}

		public static User UserById(long id)
		{
			return Users.FirstOrDefault(u => u.Id == id);
		}

		public static string Name(User u)
		{
			return u.FirstName + " " + u.LastName;
		}

		// Experience: the reward of every task the user did (DONE), plus 2 for every other user who
		// did a task that this user sent.
		public static long Experience(User u)
		{
			long e = 0;
			foreach (var t in Tasks)
			{
				e += t.Receivers.Count(r => r.User == u.Id && r.Status == "DONE") * t.Experience;
				if (t.Originator == u.Id) e += 2 * t.Receivers.Count(r => r.User != u.Id && r.Status == "DONE");
			}
			return e;
		}

		// Level L spans [50*L*(L-1), 50*L*(L+1)): 0-100, 100-300, 300-600...
		public static JsonObject Game(User u)
		{
			long e = Experience(u);
			int l = 1;
			while (50L * l * (l + 1) <= e) l++;
			return new JsonObject { ["experience"] = e, ["level"] = l, ["prev"] = 50L * l * (l - 1), ["next"] = 50L * l * (l + 1) };
		}

		public static JsonObject UserJson(User u)
		{
			return new JsonObject { ["id"] = u.Id, ["facebookid"] = u.FacebookId, ["firstname"] = u.FirstName, ["lastname"] = u.LastName, ["updated"] = F(u.Updated), ["game"] = Game(u) };
		}

		public static JsonObject TaskJson(TaskRow t, User viewer)
		{
			var o = UserById(t.Originator);
			var j = new JsonObject
			{
				["id"] = t.Id,
				["originator"] = t.Originator,
				["originator-object"] = new JsonObject { ["facebookid"] = o.FacebookId, ["firstname"] = o.FirstName, ["lastname"] = o.LastName, ["game"] = new JsonObject { ["level"] = Game(o)["level"].GetValue<int>() } },
				["created"] = F(t.Created),
				["updated"] = F(t.Updated),
				["body"] = t.Body,
				["dirty"] = t.Originator == viewer.Id && t.OriginatorDirty,
				["cancelled"] = t.Cancelled,
				["experience"] = t.Experience,
				["publictask"] = t.Public
			};
			Opt(j, "startdate", t.StartDate);
			Opt(j, "deadline", t.Deadline);
			Opt(j, "latitude", t.Latitude);
			Opt(j, "longitude", t.Longitude);
			Opt(j, "location", t.Location);
			var rs = new JsonArray();
			foreach (var r in t.Receivers)
			{
				var rj = new JsonObject { ["receiver"] = r.User, ["status"] = r.Status, ["updated"] = F(r.Updated), ["dirty"] = r.Dirty };
				// The alarm is the viewer's own reminder; others' are not shown.
				if (r.User == viewer.Id) Opt(rj, "alarm", r.Alarm);
				rs.Add(rj);
			}
			j["receivers"] = rs;
			return j;
		}

		public static JsonObject CommentJson(Comment c)
		{
			var a = UserById(c.Author);
			return new JsonObject { ["id"] = c.Id, ["task"] = c.Task, ["author"] = c.Author, ["created"] = F(c.Created), ["body"] = c.Body, ["firstname"] = a.FirstName, ["lastname"] = a.LastName, ["facebookid"] = a.FacebookId };
		}

		public static JsonObject NoteJson(Note n)
		{
			var j = new JsonObject { ["id"] = n.Id, ["event"] = n.Event, ["entitytype"] = n.Entity, ["created"] = F(n.Created) };
			Opt(j, "entityid", n.EntityId);
			var from = n.From == null ? null : UserById(n.From.Value);
			if (from != null)
			{
				j["originator"] = from.Id;
				j["originatorfacebookid"] = from.FacebookId;
				j["originatorname"] = Name(from);
			}
			return j;
		}

		public static void Opt(JsonObject j, string key, JsonNode value)
		{
			if (value != null) j[key] = value;
		}

		public static void Notify(long to, long? from, string evt, string entity, long? entityId)
		{
			if (to == from) return;
			Notes.Add(new Note { Id = NewId(), To = to, From = from, Event = evt, Entity = entity, EntityId = entityId, Created = Now() });
		}

		public static Friendship FriendshipOf(User a, User b)
		{
			return Friendships.GetValueOrDefault((Math.Min(a.Id, b.Id), Math.Max(a.Id, b.Id)));
		}

		public static void SetFriendship(User a, User b, Friendship f)
		{
			Friendships[(Math.Min(a.Id, b.Id), Math.Max(a.Id, b.Id))] = f;
		}
	}
}
