// Replacement for the app's backend server (https://tasks-api.example, ExternalData.cs) and for Google's
// Places web service (Geocoder.cs), used only on this machine; also answers Facebook profile-picture
// requests with a blank picture. In memory, starts empty.
// Start: dotnet run --project stubs/TasksApi -- --urls http://127.0.0.1:5080
// Sign-in: POST /auth {"accessToken":"fb:<facebookId>:<firstname>:<lastname>"} (names may be %-encoded),
// the token the Facebook stand-in gives; the answer's "token" goes in the Evvilia-token header.
// Dates are UTC "yyyy-MM-ddTHH:mm:ss"; "since" is Unix seconds.
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using TasksApi;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

var places = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "places.json"))).AsArray();
var blank = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR42mN49+4dAAWYAssXhs4YAAAAAElFTkSuQmCC");
var gate = new SemaphoreSlim(1);
string[] taskStatuses = { "OPEN", "DONE", "REJECTED" };
string[] friendStatuses = { "FACEBOOK", "REQUESTED", "ACCEPTED", "REJECTED", "CANCELLED" };

IResult J(JsonNode n, int code = 200) => Results.Text(n.ToJsonString(Db.Json), "application/json", Encoding.UTF8, code);
IResult Ok(params (string Key, JsonNode Value)[] kv)
{
	var j = new JsonObject { ["result"] = "OK" };
	foreach (var (k, v) in kv) j[k] = v;
	return J(j);
}
IResult Error() => J(new JsonObject { ["result"] = "ERROR" });
User Me(HttpContext c) => (User)c.Items["me"];
long? Q(HttpContext c, string key) => long.TryParse(c.Request.Query[key], out var v) ? v : null;
async Task<JsonNode> Body(HttpContext c)
{
	try { return JsonNode.Parse(await new StreamReader(c.Request.Body).ReadToEndAsync()); }
	catch { return null; }
}
string S(JsonNode n, string k) => n?[k] is JsonValue v && v.TryGetValue(out string s) ? s : null;
double? D(JsonNode n, string k) => n?[k] is JsonValue v && v.TryGetValue(out double d) ? d : null;
bool B(JsonNode n, string k) => n?[k] is JsonValue v && v.TryGetValue(out bool b) && b;
List<long> Ids(JsonNode n, string k) => n?[k] is JsonArray a ? a.Select(x => x is JsonValue v && v.TryGetValue(out long l) ? l : 0).Where(l => Db.UserById(l) != null).Distinct().ToList() : new List<long>();
bool Visible(TaskRow t, User u) => t.Participants.Contains(u.Id);
TaskRow FindTask(long id) => Db.Tasks.FirstOrDefault(t => t.Id == id);

// One request at a time; every endpoint but /auth, /log, Places and pictures needs a known Evvilia-token.
app.Use(async (c, next) =>
{
	var path = c.Request.Path.Value ?? "";
	if (path.EndsWith("/picture"))
	{
		c.Response.ContentType = "image/png";
		await c.Response.Body.WriteAsync(blank);
		return;
	}
	await gate.WaitAsync();
	try
	{
		if (path != "/auth" && path != "/log" && !path.StartsWith("/maps/"))
		{
			if (!Db.Sessions.TryGetValue(c.Request.Headers["Evvilia-token"].ToString(), out var uid))
			{
				await J(new JsonObject { ["result"] = "UNAUTHORIZED" }, 401).ExecuteAsync(c);
				return;
			}
			c.Items["me"] = Db.UserById(uid);
		}
		await next();
	}
	finally
	{
		gate.Release();
	}
});

// ---- sign-in, user, log, devices ----

app.MapPost("/auth", async (HttpContext c) =>
{
	var m = Regex.Match(S(await Body(c), "accessToken") ?? "", "^fb:([A-Za-z0-9._-]+):([^:]+):(.+)$");
	if (!m.Success) return J(new JsonObject { ["result"] = "ERROR" }, 401);
	string fbid = m.Groups[1].Value, first = Uri.UnescapeDataString(m.Groups[2].Value), last = Uri.UnescapeDataString(m.Groups[3].Value);
	var u = Db.Users.FirstOrDefault(x => x.FacebookId == fbid);
	if (u == null)
	{
		u = new User { Id = Db.NewId(), FacebookId = fbid, FirstName = first, LastName = last, Created = Db.Now(), Updated = Db.Now() };
		Db.Users.Add(u);
		foreach (var o in Db.Users.Where(o => o != u)) Db.Notify(o.Id, u.Id, "CREATED", "ACCOUNT", u.Id);
	}
	else if (u.FirstName != first || u.LastName != last)
	{
		u.FirstName = first;
		u.LastName = last;
		u.Updated = Db.Now();
	}
	var token = Guid.NewGuid().ToString("N");
	Db.Sessions[token] = u.Id;
	return Ok(("token", token), ("user", Db.UserJson(u)));
});

app.MapPost("/log", async (HttpContext c) =>
{
	var b = await Body(c);
	var line = Db.F(Db.Now()) + " " + (S(b, "level") ?? "?") + " " + (S(b, "message") ?? b?.ToJsonString());
	Db.Logs.Add(line);
	Console.WriteLine("[log] " + line);
	return Ok();
});

app.MapGet("/log", () => J(new JsonArray(Db.Logs.Select(l => (JsonNode)l).ToArray())));

app.MapGet("/users/me", (HttpContext c) => J(Db.UserJson(Me(c))));

app.MapPost("/devices/register", async (HttpContext c) =>
{
	var id = S(await Body(c), "deviceid");
	if (string.IsNullOrEmpty(id)) return Error();
	Db.Devices[id] = Me(c).Id;
	return Ok();
});

// ---- friends: every other user is a Facebook friend until a friendship says otherwise ----

app.MapGet("/friends", (HttpContext c) =>
{
	var me = Me(c);
	var list = new JsonArray();
	foreach (var u in Db.Users.Where(u => u != me))
	{
		var f = Db.FriendshipOf(me, u) ?? new Friendship { Status = "FACEBOOK", Updated = me.Created > u.Created ? me.Created : u.Created };
		list.Add(new JsonObject { ["user"] = Db.UserJson(u), ["friendship"] = new JsonObject { ["status"] = f.Status, ["requester"] = f.Requester, ["updated"] = Db.F(f.Updated) } });
	}
	return J(list);
});

app.MapPost("/friends/{id:long}", async (HttpContext c, long id) =>
{
	var me = Me(c);
	var other = Db.UserById(id);
	var status = S(await Body(c), "status");
	if (other == null || other == me || !friendStatuses.Contains(status)) return Error();
	var f = Db.FriendshipOf(me, other) ?? new Friendship { Status = "FACEBOOK" };
	if (f.Status != status)
	{
		// REQUESTED names the caller as requester; FACEBOOK (unfriend) clears it; the others keep it.
		if (status == "REQUESTED") f.Requester = me.Id;
		else if (status == "FACEBOOK") f.Requester = 0;
		if (status == "REQUESTED" || status == "ACCEPTED" || status == "REJECTED") Db.Notify(other.Id, me.Id, status, "FRIENDSHIP", me.Id);
	}
	f.Status = status;
	f.Updated = Db.Now();
	Db.SetFriendship(me, other, f);
	return Ok(("friendship", new JsonObject { ["status"] = f.Status, ["requester"] = f.Requester, ["updated"] = Db.F(f.Updated) }));
});

// ---- tasks ----

app.MapPost("/tasks", async (HttpContext c) =>
{
	var me = Me(c);
	var b = await Body(c);
	if (S(b, "body") == null) return Error();
	var now = Db.Now();
	var t = new TaskRow
	{
		Id = Db.NewId(), Originator = me.Id, Body = S(b, "body"), StartDate = S(b, "startdate"), Deadline = S(b, "deadline"),
		Latitude = D(b, "latitude"), Longitude = D(b, "longitude"), Location = S(b, "location"), DeviceId = S(b, "deviceid"),
		Public = B(b, "publictask"), Created = now, Updated = now
	};
	// The reward: 10, +5 with a deadline, +5 with a place, +10 when offered to everyone.
	t.Experience = 10 + (t.Deadline != null ? 5 : 0) + (t.Location != null || t.Latitude != null ? 5 : 0) + (t.Public ? 10 : 0);
	foreach (var r in Ids(b, "receiver"))
	{
		t.Receivers.Add(new Receiver { User = r, Updated = now, Dirty = r != me.Id, Alarm = r == me.Id ? S(b, "alarm") : null });
		Db.Notify(r, me.Id, "CREATED", "TASK", t.Id);
	}
	Db.Tasks.Add(t);
	return Ok(("task", Db.TaskJson(t, me)));
});

// Three forms, told apart by their keys: "status" (a receiver's status), "body" (full update), or
// neither (read flag only). A stale copy answers 400 with the current task.
app.MapPost("/task/{id:long}", async (HttpContext c, long id) =>
{
	var me = Me(c);
	var b = await Body(c);
	var t = FindTask(id);
	if (t == null || b == null || !Visible(t, me)) return Error();
	var now = Db.Now();
	var own = t.Receivers.FirstOrDefault(r => r.User == me.Id);
	IResult Stale() => J(new JsonObject { ["task"] = Db.TaskJson(t, me) }, 400);
	if (b["status"] != null)
	{
		var status = S(b, "status");
		if (own == null || t.Cancelled || !taskStatuses.Contains(status)) return Stale();
		if (own.Status != status && status != "OPEN") Db.Notify(t.Originator, me.Id, status, "TASK", t.Id);
		own.Status = status;
		own.Updated = now;
		own.Dirty = false;
		if (t.Originator != me.Id) t.OriginatorDirty = true;
	}
	else if (b["body"] != null)
	{
		string body = S(b, "body"), start = S(b, "startdate"), deadline = S(b, "deadline"), location = S(b, "location");
		double? lat = D(b, "latitude"), lng = D(b, "longitude");
		bool cancelled = B(b, "cancelled");
		bool changed = body != t.Body || start != t.StartDate || deadline != t.Deadline || location != t.Location || lat != t.Latitude || lng != t.Longitude;
		if (own != null)
		{
			own.Dirty = false;
			own.Alarm = S(b, "alarm");
		}
		if (t.Originator != me.Id || (t.Cancelled && !cancelled))
		{
			// Only the originator edits; a receiver whose copy differs, or a cancelled task sent back
			// as open, gets the server's copy.
			t.Updated = now;
			if (changed || cancelled != t.Cancelled) return Stale();
		}
		else
		{
			t.OriginatorDirty = false;
			var cancelling = cancelled && !t.Cancelled;
			if (changed || cancelling)
			{
				foreach (var r in t.Receivers.Where(r => r.User != me.Id))
				{
					r.Dirty = true;
					Db.Notify(r.User, me.Id, cancelling ? "CANCELLED" : "UPDATED", "TASK", t.Id);
				}
			}
			(t.Body, t.StartDate, t.Deadline, t.Location, t.Latitude, t.Longitude, t.Cancelled) = (body, start, deadline, location, lat, lng, cancelled);
			// Receivers are only added, never removed (the client only adds them).
			foreach (var r in Ids(b, "receiver").Where(r => t.Receivers.All(x => x.User != r)))
			{
				t.Receivers.Add(new Receiver { User = r, Updated = now, Dirty = r != me.Id });
				Db.Notify(r, me.Id, "CREATED", "TASK", t.Id);
			}
		}
	}
	else
	{
		if (own != null) own.Dirty = false;
		if (t.Originator == me.Id) t.OriginatorDirty = false;
	}
	t.Updated = now;
	return Ok(("task", Db.TaskJson(t, me)));
});

// ?since=<unix>&limit=N: the caller's tasks updated at or after since, oldest first; ?id=a,b: those tasks.
app.MapGet("/multitasks", (HttpContext c) =>
{
	var me = Me(c);
	var mine = Db.Tasks.Where(t => Visible(t, me));
	string ids = c.Request.Query["id"];
	if (!string.IsNullOrEmpty(ids))
	{
		var wanted = ids.Split(',').Select(s => long.TryParse(s, out var l) ? l : 0).ToHashSet();
		mine = mine.Where(t => wanted.Contains(t.Id));
	}
	else
	{
		var since = Db.FromUnix(Q(c, "since") ?? 0);
		mine = mine.Where(t => t.Updated >= since).OrderBy(t => t.Updated).ThenBy(t => t.Id).Take((int)(Q(c, "limit") ?? 30));
	}
	return J(new JsonArray(mine.Select(t => (JsonNode)Db.TaskJson(t, me)).ToArray()));
});

// ?since=<unix>&limit=N: open public tasks of others, updated before since (no bound when since is
// this second or later, as on the first page), newest first.
app.MapGet("/publictasks", (HttpContext c) =>
{
	var me = Me(c);
	var since = Q(c, "since");
	var list = Db.Tasks.Where(t => t.Public && !t.Cancelled && !Visible(t, me));
	if (since != null && Db.FromUnix(since.Value) < Db.Now()) list = list.Where(t => t.Updated < Db.FromUnix(since.Value));
	list = list.OrderByDescending(t => t.Updated).ThenByDescending(t => t.Id).Take((int)(Q(c, "limit") ?? 30));
	return J(new JsonArray(list.Select(t => (JsonNode)Db.TaskJson(t, me)).ToArray()));
});

app.MapPost("/publictasks/{id:long}/receivers", (HttpContext c, long id) =>
{
	var me = Me(c);
	var t = FindTask(id);
	if (t == null || !t.Public || t.Cancelled) return Error();
	if (t.Receivers.All(r => r.User != me.Id))
	{
		t.Updated = Db.Now();
		t.Receivers.Add(new Receiver { User = me.Id, Updated = t.Updated });
		t.OriginatorDirty = true;
	}
	return Ok();
});

app.MapGet("/tasks/{id:long}/receivers", (HttpContext c, long id) =>
{
	var t = FindTask(id);
	var list = new JsonArray();
	if (t != null && (t.Public || Visible(t, Me(c))))
	{
		foreach (var r in t.Receivers)
		{
			var u = Db.UserById(r.User);
			list.Add(new JsonObject { ["id"] = u.Id, ["firstname"] = u.FirstName, ["lastname"] = u.LastName, ["facebookid"] = u.FacebookId, ["status"] = r.Status, ["game"] = Db.Game(u) });
		}
	}
	return J(list);
});

// ---- comments ----

// A task's comments oldest first: ?limit=N the first N, ?after=X those after X.
app.MapGet("/tasks/{id:long}/comments", (HttpContext c, long id) =>
{
	var t = FindTask(id);
	if (t == null || !(t.Public || Visible(t, Me(c)))) return J(new JsonArray());
	var after = Q(c, "after") ?? 0;
	var list = Db.Comments.Where(x => x.Task == id && x.Id > after).OrderBy(x => x.Id).Take((int)(Q(c, "limit") ?? 30));
	return J(new JsonArray(list.Select(x => (JsonNode)Db.CommentJson(x)).ToArray()));
});

app.MapPost("/tasks/{id:long}/comments", async (HttpContext c, long id) =>
{
	var me = Me(c);
	var t = FindTask(id);
	var body = S(await Body(c), "body");
	if (t == null || body == null || !(t.Public || Visible(t, me))) return Error();
	var cm = new Comment { Id = Db.NewId(), Task = id, Author = me.Id, Body = body, Created = Db.Now() };
	Db.Comments.Add(cm);
	foreach (var u in t.Participants) Db.Notify(u, me.Id, "CREATED", "COMMENT", cm.Id);
	return Ok(("id", cm.Id));
});

// Comments on the caller's tasks: ?limit=N the newest N newest first, ?before=X older ones newest
// first, ?after=X newer ones oldest first.
app.MapGet("/users/{id:long}/comments", (HttpContext c, long id) =>
{
	var me = Me(c);
	if (id != me.Id) return J(new JsonObject { ["result"] = "FORBIDDEN" }, 403);
	var list = Db.Comments.Where(x => Visible(FindTask(x.Task), me));
	long? after = Q(c, "after"), before = Q(c, "before");
	list = after != null ? list.Where(x => x.Id > after).OrderBy(x => x.Id) : list.Where(x => before == null || x.Id < before).OrderByDescending(x => x.Id);
	return J(new JsonArray(list.Take((int)(Q(c, "limit") ?? 30)).Select(x => (JsonNode)Db.CommentJson(x)).ToArray()));
});

// ---- notifications: what other users' actions made for the caller ----

app.MapGet("/notifications", (HttpContext c) =>
{
	var me = Me(c);
	var list = Db.Notes.Where(n => n.To == me.Id).OrderByDescending(n => n.Id).Take(100).OrderBy(n => n.Id);
	return J(new JsonArray(list.Select(n => (JsonNode)Db.NoteJson(n)).ToArray()));
});

// ---- Google Places over places.json ----

string Fold(string s) => new string(s.Normalize(NormalizationForm.FormD).Where(ch => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch) != System.Globalization.UnicodeCategory.NonSpacingMark).ToArray()).ToLowerInvariant();

app.MapGet("/maps/api/place/autocomplete/json", (HttpContext c) =>
{
	string input = c.Request.Query["input"];
	if (string.IsNullOrWhiteSpace(input)) return J(new JsonObject { ["status"] = "INVALID_REQUEST", ["error_message"] = "input is missing", ["predictions"] = new JsonArray() });
	var found = places.Where(p => Fold((string)p["name"] + ", " + (string)p["address"]).Contains(Fold(input.Trim()))).Take(5).ToList();
	var list = new JsonArray(found.Select(p => (JsonNode)new JsonObject
	{
		["description"] = (string)p["name"] + ", " + (string)p["address"],
		["reference"] = (string)p["place_id"],
		["place_id"] = (string)p["place_id"]
	}).ToArray());
	return J(new JsonObject { ["status"] = found.Count > 0 ? "OK" : "ZERO_RESULTS", ["predictions"] = list });
});

app.MapGet("/maps/api/place/details/json", (HttpContext c) =>
{
	string id = c.Request.Query["reference"].FirstOrDefault() ?? c.Request.Query["placeid"].FirstOrDefault() ?? c.Request.Query["place_id"].FirstOrDefault();
	var p = places.FirstOrDefault(p => (string)p["place_id"] == id);
	if (p == null) return J(new JsonObject { ["status"] = "NOT_FOUND" });
	return J(new JsonObject
	{
		["status"] = "OK",
		["result"] = new JsonObject
		{
			["place_id"] = (string)p["place_id"],
			["name"] = (string)p["name"],
			["formatted_address"] = (string)p["address"],
			["geometry"] = new JsonObject { ["location"] = new JsonObject { ["lat"] = (double)p["lat"], ["lng"] = (double)p["lng"] } }
		}
	});
});

app.Run();
