/*
 * Connects the app's local store to a remote task service over HTTP with JSON bodies. The private
 * helpers GetResponseArray, GetResponseValue, PostRequest and DeleteRequest send each request to
 * an endpoint constant passed through Url, and they attach the shared static AuthToken, except
 * where PostRequest is told not to. GetResponseArray, GetResponseValue and PostRequest turn an
 * HTTP 401 into UnauthorizedException, and most other failures become a logged null. The public
 * methods map one resource each (users, friends, tasks, receivers, devices, comments,
 * notifications) into model objects, and several of them page in chunks of MAX_ROWS.
 * SynchronizeWithServer fills the static token, Facebook id and version, then merges friends,
 * tasks, receivers, comments, notifications and the current user's stats inside one local
 * transaction, marking it successful only after every stage finishes. When a 401 escapes it, the
 * method re-authenticates once and restarts itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Json;
using Android.Content;
using Xamarin.Facebook;
using Java.Security;
using Android.Util;
using Android.App;
using Android.Media;
using Android.Graphics;
using Newtonsoft.Json;
using cz.evvilia.Evvilia;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// Every member is static, so the public static fields below act as process-wide state that
	/// every request helper reads.
	/// </summary>
	public class ExternalData
	{
		/// <summary>
		/// Prefix of each endpoint constant: Url cuts exactly DOMAIN.Length characters off an
		/// endpoint and keeps the rest as the path, so each constant must begin with this exact
		/// string.
		/// </summary>
		private const string DOMAIN = @"https://tasks-api.example";

		//User
		private const string USERS_LIST = @"https://tasks-api.example/users";
		
		//Tasks
		private const string TASKS_LIST = @"https://tasks-api.example/multitasks";
		/// <summary>
		/// Fetched with an optional since/limit query by GetPublicTasks; each entry is parsed with
		/// the publictask flag set.
		/// </summary>
		private const string PUBLIC_TASKS_LIST = @"https://tasks-api.example/publictasks";
		/// <summary>
		/// The [id] placeholder is filled with String.Replace before sending, so task 42 gives the
		/// path publictasks/42/receivers.
		/// </summary>
		private const string PUBLIC_TASKS_ACCEPT = @"https://tasks-api.example/publictasks/[id]/receivers";
		/// <summary>
		/// Plural path used for creation; updates and single fetches use the singular task/ path
		/// below.
		/// </summary>
		private const string ADD_TASK = @"https://tasks-api.example/tasks";
		/// <summary>
		/// Ends in a slash so the server id is appended directly: UPDATE_TASK + 7 gives the path
		/// task/7.
		/// </summary>
		private const string UPDATE_TASK = @"https://tasks-api.example/task/";
		/// <summary>
		/// Same path as UPDATE_TASK; the two differ only by the HTTP method their callers use.
		/// </summary>
		private const string GET_TASK = @"https://tasks-api.example/task/";
		
		//User Detail
		private const string GET_USER = @"https://tasks-api.example/users/me";
		
		//Friends (Users + Status)
		private const string FRIENDS_LIST = @"https://tasks-api.example/friends";
		/// <summary>
		/// The friend's server id is appended directly after the trailing slash.
		/// </summary>
		private const string UPDATE_FRIEND = @"https://tasks-api.example/friends/";

		//Device
		private const string ADD_DEVICE = @"https://tasks-api.example/devices";
		/// <summary>
		/// The device id is appended directly, as GetDevice does with GET_DEVICE + id.
		/// </summary>
		private const string GET_DEVICE = @"https://tasks-api.example/device/";
		/// <summary>
		/// Used by RegisterDevice, which sends only the registration id and device type, with no
		/// owner.
		/// </summary>
		private const string REGISTER_DEVICE = @"https://tasks-api.example/devices/register";
		/// <summary>
		/// Same path as ADD_DEVICE; GetDevices reads it with GET, AddDevice posts to it.
		/// </summary>
		private const string DEVICES_LIST = @"https://tasks-api.example/devices";

		//Authenticate
		private const string AUTHENTICATE = @"https://tasks-api.example/auth";

		//Comments
		private const string TASK_COMMENTS_LIST = @"https://tasks-api.example/tasks/[id]/comments";
		/// <summary>
		/// [id] is a task's server id; the response lists receivers with their profile and game
		/// data.
		/// </summary>
		private const string TASK_RECEIVERS_LIST = @"https://tasks-api.example/tasks/[id]/receivers";
		/// <summary>
		/// Unlike the task comment paths, [id] here is a user's server id, and GetComments pages
		/// through it.
		/// </summary>
		private const string COMMENTS_LIST = @"https://tasks-api.example/users/[id]/comments";		
		/// <summary>
		/// Same path as TASK_COMMENTS_LIST; AddComment posts to it instead of reading it.
		/// </summary>
		private const string ADD_COMMENT = @"https://tasks-api.example/tasks/[id]/comments";
		
		//Notifications
		private const string NOTIFICATIONS_LIST = @"https://tasks-api.example/notifications";
		
		//Log
		private const string LOG = @"https://tasks-api.example/log";
		
		/// <summary>
		/// Page size sent as the limit parameter. A response holding exactly MAX_ROWS items is
		/// taken as a sign that more follow, so the paging loops issue another request.
		/// </summary>
		public const int MAX_ROWS = 30;

		/// <summary>
		/// Sent in the Evvilia-token header by each GET, DELETE and non-auth POST.
		/// SynchronizeWithServer loads it from storage before any request, and a successful
		/// re-authentication stores a new value that the restarted sync reloads.
		/// </summary>
		public static string AuthToken;
		/// <summary>
		/// Used only in the prefix Log adds to each message.
		/// </summary>
		public static string FacebookId;
		/// <summary>
		/// Used only in the prefix Log adds to each message, next to FacebookId.
		/// </summary>
		public static string AppVersion;
		
		/// <summary>
		/// Re-entry guard: SynchronizeWithServer returns at once while it is true, and the method
		/// clears it on each exit path so a later call can run.
		/// </summary>
		public static bool SyncInProgress;
		
		/// <summary>
		/// Empty static constructor; no state is prepared here.
		/// </summary>
		static ExternalData()
		{
		}
		
		/// <summary>
		/// EVVILIA_API_URL, when set, replaces the scheme and host of DOMAIN.
		/// </summary>
		private static string Url(string url)
		{
			// Read on every call, so changing the variable affects the next request without
			// restarting anything.
			string host = System.Environment.GetEnvironmentVariable("EVVILIA_API_URL");
			// With the variable set to a base ending in a slash, the slash is trimmed and the path
			// after DOMAIN is appended, so USERS_LIST becomes that base plus /users; unset or
			// empty keeps the constant as is.
			return string.IsNullOrEmpty(host) ? url : host.TrimEnd('/') + url.Substring(DOMAIN.Length);
		}
		
		
		/// <summary>
		/// GETs a URL and parses the body as a top-level JSON array. A 401 surfaces as
		/// UnauthorizedException. Any other WebException returns null without a log entry, and
		/// other errors, such as a body that is a JSON object and fails the cast, are logged and
		/// also return null.
		/// </summary>
		private static JsonArray GetResponseArray(string JsonUrl)
		{
			try
			{
				// Every endpoint passes through Url here, so the environment override applies to
				// reads as well.
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(Url(JsonUrl));
				request.AllowWriteStreamBuffering = true;
				request.Method = "GET";
				request.ContentType = "application/json";
				// The custom header carries the session token; the server answers 401 when it is
				// rejected.
				request.Headers.Add("Evvilia-token", AuthToken);
				using (WebResponse response = request.GetResponse())
				{
					using (Stream stream = response.GetResponseStream())
					{
						// The cast throws when the top-level value is not an array, and that
						// exception is logged by the general catch below.
						return (JsonArray)JsonArray.Load(stream);
					}
				}
			}
			catch (WebException ex)
			{
				// ProtocolError means the server replied with a status code; Response is checked
				// because it can be absent.
				if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null) 
				{
	                var resp = (HttpWebResponse)ex.Response;
	                if (resp.StatusCode == HttpStatusCode.Unauthorized) //HTTP 401
	                {
                		// Thrown from inside a catch block, so the later catch (Exception) of the
                		// same try does not see it and it reaches the caller.
                		throw new UnauthorizedException();
				    }
				}
			}
			catch (Exception ex)
			{
				// Reports through Log, which posts to the server itself with its own failures
				// swallowed.
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			// Reached after any swallowed failure; callers test for null before using the result.
			return null;
		}
		
		/// <summary>
		/// Same flow as GetResponseArray, except that the body must be a single JSON object. A 401
		/// throws, and any other failure returns null.
		/// </summary>
		private static JsonObject GetResponseValue(string JsonUrl)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(Url(JsonUrl));
				request.AllowWriteStreamBuffering = true;
				request.Method = "GET";
				request.ContentType = "application/json";
				request.Headers.Add("Evvilia-token", AuthToken);
				using (WebResponse response = request.GetResponse())
				{
					using (Stream stream = response.GetResponseStream())
					{
						// Throws, and is then logged, when the body is an array or any other
						// non-object value.
						return (JsonObject)JsonObject.Load(stream);
					}
				}
			}
			catch (WebException ex)
			{
				if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null) 
				{
	                var resp = (HttpWebResponse)ex.Response;
	                if (resp.StatusCode == HttpStatusCode.Unauthorized) //HTTP 401
	                {
                		// Rethrown outside the try, so only callers such as SynchronizeWithServer
                		// handle it.
                		throw new UnauthorizedException();
				    }
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			// A null here makes GetUser and GetDevice return null themselves.
			return null;
		}
		
		/// <summary>
		/// When auth is true the Evvilia-token header is left out. Authenticate and Log pass true,
		/// and every other caller passes false. A 401 is rethrown as UnauthorizedException, and so
		/// is a 400 when catchBadRequest is set. Any other failure is logged and returns null, so
		/// callers must expect null.
		/// </summary>
		private static string PostRequest(string JsonUrl, string JsonData, bool auth, bool catchBadRequest = false)
		{
			// The trailing ",}" trim below runs before the request, so the body actually sent
			// never ends in a comma.
			try
			{
				//due to Evvilia's character encoding problems with trailing comma
				if (JsonData.EndsWith(",}")) JsonData = JsonData.Substring(0, JsonData.Length - 2) + "}";
				
				// WebRequest.Create picks the HTTP implementation from the scheme of the rewritten
				// URL.
				var request = WebRequest.Create(Url(JsonUrl));
				request.ContentType = "application/json";
				request.Method = "POST";
				// Authenticate and Log pass auth = true, so they post without the token header;
				// every other call sends it.
				if (!auth) request.Headers.Add("Evvilia-token", AuthToken);
				// The body has to be written and the request stream closed before GetResponse,
				// which is why the response is read inside this block only after Close.
				using (var streamWriter = new StreamWriter(request.GetRequestStream()))
				{
				    streamWriter.Write(JsonData);
				    streamWriter.Flush();
				    streamWriter.Close();
				
				    // Throws WebException for non-success status codes, and the catch below
				    // handles those.
				    var httpResponse = request.GetResponse();
				    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
				    {
				        // Returns the raw body text; each caller parses it and checks its "result"
				        // field for "OK".
				        return streamReader.ReadToEnd();
				    }
				}
			}
			catch (WebException ex)
			{
				if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null) 
				{
	                var resp = (HttpWebResponse)ex.Response;
	                if (resp.StatusCode == HttpStatusCode.Unauthorized) //HTTP 401
	                {
                		throw new UnauthorizedException();
				    }
	                // The 400 body is handed on only when the caller asked for it; the three
	                // UpdateTask variants do, and they parse the message as JSON carrying the
	                // server's current task.
	                if (catchBadRequest && resp.StatusCode == HttpStatusCode.BadRequest) //HTTP 400
	                {
	                	using (var serverResponse = resp.GetResponseStream())
	                	{
							using (var reader = new StreamReader(serverResponse))
							{
								string jsonString = reader.ReadToEnd();
								// Like the 401 case, this escapes the try because it is thrown
								// inside a catch block.
								throw new BadRequestException(jsonString);
							}
					    }
				    }
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}

            // Also reached for WebExceptions other than 401 and the handled 400, which leave no
            // log entry.
            return null;
		}
		
		/// <summary>
		/// Sends a DELETE with the token header. It has no try/catch, so any WebException, 401
		/// included, reaches the caller as a WebException instead of UnauthorizedException.
		/// </summary>
		private static void DeleteRequest(string JsonUrl)
		{
			HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(Url(JsonUrl));
			request.Method = "DELETE";
			request.ContentType = "application/x-www-form-urlencoded";
			request.Headers.Add("Evvilia-token", AuthToken);
			
			using (var response = (HttpWebResponse)request.GetResponse())
			{
				if (response.StatusCode == HttpStatusCode.OK)
				{
				}
			}
		}
		
		/// <summary>
		/// Reads users/me into a User marked with status "ME". Its id of -1 means no local row yet,
		/// so callers set id before storing it. Fields other than email are read without a
		/// ContainsKey check, so the payload must contain them.
		/// </summary>
		public static User GetUser()
		{
			var res = GetResponseValue(GET_USER);
			// null means the request failed; SynchronizeWithServer then ends the sync without
			// saving.
			if (res == null) return null;

			// The nested "game" object supplies experience, level and the prev/next values.
			JsonObject game = (JsonObject)res["game"];
				
			User user = new User()
			{
				id = -1,
				server_id = (long)res["id"],
				firstname = (string)res["firstname"],
				lastname = (string)res["lastname"],
				email = res.ContainsKey("email") ? (string)res["email"] : null,
				facebookid = (string)res["facebookid"],
				updated_user = (string)res["updated"],
				status = "ME",
				requester = false,
				updated_friendship = String.Empty,
				experience = (long)game["experience"],
				level = (int)game["level"],
				prev = (long)game["prev"],
				next = (long)game["next"]
			};
			
			return user;
		}
		
		/// <summary>
		/// Each array element pairs a "user" object with a "friendship" object. The result is null
		/// only when the request fails, and an empty array gives an empty list.
		/// SynchronizeWithServer treats null as a reason to stop.
		/// </summary>
		public static List<User> GetFriends()
		{
			var res = GetResponseArray(FRIENDS_LIST);
			if (res == null) return null;

			var friends = new List<User>();

			foreach (JsonValue val in res)
			{
				JsonObject f = (JsonObject)val;
				
				// Profile fields come from "user", and status plus its timestamp come from
				// "friendship".
				JsonObject obj = (JsonObject)f["user"];
				JsonObject game = (JsonObject)obj["game"];
				
				JsonObject fs = (JsonObject)f["friendship"];
				
				// requester is true when the friendship's requester id equals this friend's id:
				// with friend 5 and requester 5 it is true, while a requester equal to the current
				// user's id gives false.
				friends.Add(
				new User()
				{
					id = -1,
					server_id = (long)obj["id"],
					firstname = (string)obj["firstname"],
					lastname = (string)obj["lastname"],
					facebookid = (string)obj["facebookid"],
					updated_user = (string)obj["updated"],
					status = (string)fs["status"], 
					requester = ((long)fs["requester"] == (long)obj["id"]) ? true : false,
					updated_friendship = (string)fs["updated"],
					experience = (long)game["experience"],
					level = (int)game["level"],
					prev = (long)game["prev"],
					next = (long)game["next"]
				});
			}
			
			return friends;
			
		}

		/// <summary>
		/// Posts a new friendship status for the friend with this server id. On a response whose
		/// result is "OK", it returns the server's new friendship timestamp through updated;
		/// otherwise updated stays null.
		/// </summary>
		public static void UpdateFriend(long id, string status, out string updated)
		{
			// Assigned first so updated is null on every failure path, including the logged one.
			updated = null;

			string data = "{\"status\":\"" + status + "\"}";

			// A failed post yields null, and then the StringReader constructor below throws; the
			// catch logs that.
			var res = PostRequest(UPDATE_FRIEND + id, data, false);
			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					JsonObject friendship = (JsonObject)response["friendship"];
					
					updated = (string)friendship["updated"];
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
				// Returns with updated still null, which SynchronizeWithServer reads as "not saved
				// on the server".
				return;
			}
		}
		
		/// <summary>
		/// Fetches tasks changed since datetime in pages of MAX_ROWS. Each follow-up request uses
		/// the updated value of the last task gathered as its new since. For example, 30 results
		/// with the last one updated at T lead to a request since T, and a later page of 12 ends
		/// the loop.
		/// </summary>
		public static List<Task> GetTasks(long user_id, string datetime)
		{
            // The stored string timestamp is converted to a DateTime and then to Unix seconds for
            // the since parameter.
            var res = GetResponseArray(TASKS_LIST + @"?since=" + Extension.ConvertToUnixTimestampSeconds(Extension.ConvertToDateTime(datetime)) + @"&limit=" + MAX_ROWS);
			// Only a failed first page returns null; failures of later pages end the loop with
			// what was gathered.
			if (res == null) return null;

			var tasks = new List<Task>();

			do
			{
				foreach (JsonValue val in res)
				{
					tasks.Add(ParseTask((JsonObject)val, user_id));
				}
				
				// A short page, meaning fewer than MAX_ROWS items, is taken as the last one.
				if (res.Count == MAX_ROWS)
				{
					// A null from this request also ends the do-while, so the tasks collected so
					// far are returned without error.
					res = GetResponseArray(TASKS_LIST + @"?since=" + Extension.ConvertToUnixTimestampSeconds(Extension.ConvertToDateTime(tasks.Last().updated)) + @"&limit=" + MAX_ROWS);
				}
				else res = null;
				
			} while (res != null);
			
			return tasks;
			
		}
		
		/// <summary>
		/// Fetches tasks by server id in comma-separated chunks of MAX_ROWS: 70 ids become requests
		/// of 30, 30 and 10. The list is null only if the first chunk fails; a later failure stops
		/// the loop and skips the remaining chunks.
		/// </summary>
		public static List<Task> GetTasks(long user_id, List<long> ids)
		{
			// ids is reassigned to the remainder, so the caller's list object is not changed.
			List<long> current_ids = ids.Take(MAX_ROWS).ToList();
			ids = ids.Skip(MAX_ROWS).ToList();
			
            var res = GetResponseArray(TASKS_LIST + @"?id=" + String.Join(",", current_ids.ToArray()));
			if (res == null) return null;

			var tasks = new List<Task>();

			do
			{
				foreach (JsonValue val in res)
				{
					tasks.Add(ParseTask((JsonObject)val, user_id));
				}
				
				// Checks the remainder; once it is empty, res is set to null and the loop ends.
				if (ids.Any())
				{
					current_ids = ids.Take(MAX_ROWS).ToList();
					ids = ids.Skip(MAX_ROWS).ToList();
					res = GetResponseArray(TASKS_LIST + @"?id=" + String.Join(",", current_ids.ToArray()));
				}
				else res = null;
				
			} while (res != null);
			
			return tasks;
			
		}
		
		/// <summary>
		/// Fetches public tasks in one request with no paging. Without a datetime no query string
		/// is added; with one, since and limit are sent like in GetTasks.
		/// </summary>
		public static List<Task> GetPublicTasks(long user_id, Context context, string datetime)
		{
            string request = PUBLIC_TASKS_LIST;

            if (datetime != null)
            {
                request += @"?since=" + Extension.ConvertToUnixTimestampSeconds(Extension.ConvertToDateTime(datetime)) + @"&limit=" + MAX_ROWS;
            }

            var res = GetResponseArray(request);
			if (res == null) return null;

			var tasks = new List<Task>();
			
			foreach (JsonValue val in res)
				{
					// The publictask argument moves the server id into server_id and sets a local
					// id of -1.
					tasks.Add(ParseTask((JsonObject)val, user_id, true));
				}
				
				return tasks;
			
		}

		/// <summary>
		/// Registers the current user as a receiver of the public task with an empty JSON body.
		/// Returns true only when the response's result is "OK"; a failed post or an unparsable
		/// body is logged and gives false.
		/// </summary>
		public static bool AcceptPublicTask(long task_id)
		{
			string res = PostRequest(PUBLIC_TASKS_ACCEPT.Replace("[id]", task_id.ToString()), "{}", false);
			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					
					return true;
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			return false;
		}
		
		/// <summary>
		/// Turns one task JSON object into a Task from the point of view of user_id, the current
		/// user's server id. The dirty flag and the alarm are taken from that user's receiver entry
		/// when it exists. The originator can arrive as a bare id or as an embedded object.
		/// </summary>
		private static Task ParseTask(JsonObject task, long user_id, bool publictask = false)
		{
			// Starts as an empty list, so tasks without a "receivers" key still produce a non-null
			// list.
			List<Receiver> receivers = new List<Receiver>();
			if (task.ContainsKey("receivers"))
			{
				receivers = GetReceivers((JsonArray)task["receivers"]);
			}

			//if not originator or it is public
			bool dirty_flag = (bool)task["dirty"];
			// An embedded originator object is never equal to a plain id, so it is tested first,
			// before the cast to long.
			if (task["originator"] is System.Json.JsonObject || (long)task["originator"] != user_id)
			{
				// FirstOrDefault over bools yields false when user_id is not among the receivers,
				// so such a task is never dirty for that user.
				dirty_flag = receivers.Where(r => r.id == user_id).Select(r => r.dirty).FirstOrDefault();
			}
			
			string alarm = null;
			// Only the current user's alarm is kept; the alarms of other receivers are dropped.
			var current_receiver = receivers.Where(l => l.id == user_id).FirstOrDefault();
			if (current_receiver != null) alarm = current_receiver.alarm;
			
			// Fields tested with ContainsKey are optional and become null when missing; all the
			// others must be present or the cast throws.
			Task t = new Task()
			{
				id = (long)task["id"],
				receivers = receivers,
				created = (string)task["created"],
				body = (string)task["body"],
				startdate = task.ContainsKey("startdate") ? (string)task["startdate"] : null,
				deadline = task.ContainsKey("deadline") ? (string)task["deadline"] : null,
				latitude = task.ContainsKey("latitude") ? (double)task["latitude"] : (double?)null,
				longitude = task.ContainsKey("longitude") ? (double)task["longitude"] : (double?)null, 
				location = task.ContainsKey("location") ? (string)task["location"] : null,
				updated = (string)task["updated"],
				dirty = dirty_flag,
				cancelled = (bool)task["cancelled"],
				experience = (long)task["experience"],
				alarm = alarm,
				publictask = task.ContainsKey("publictask") ? (bool)task["publictask"] : false
			};

			// This must run before the public block because it sets originator from the payload,
			// which the publictask branch reads.
			if (task["originator"] is System.Json.JsonObject)
			{
				// The embedded form carries the originator's name, picture id and level, so they
				// can be stored without a separate user lookup.
				JsonObject orig = (JsonObject)task["originator"];
				t.originator = (long)orig["id"];
				t.originator_facebookid = (string)orig["facebookid"];
				t.originator_firstname = (string)orig["firstname"];
				t.originator_lastname = (string)orig["lastname"];
				JsonObject game = (JsonObject)orig["game"];
				t.originator_level = (int)game["level"];
			}
			else t.originator = (long)task["originator"];

			// Supplies the same display fields when originator is a plain id. It runs after the
			// block above, so its values win when both are present.
			if (task.ContainsKey("originator-object"))
			{
				JsonObject orig = (JsonObject)task["originator-object"];
				t.originator_facebookid = (string)orig["facebookid"];
				t.originator_firstname = (string)orig["firstname"];
				t.originator_lastname = (string)orig["lastname"];
				JsonObject game = (JsonObject)orig["game"];
				t.originator_level = (int)game["level"];
			}

			//public task update
			if (publictask)
			{
				// A public task keeps the server id in server_id and gets -1 as its local id, so
				// it is not mistaken for a stored row. Its originator is known by server id only.
				t.server_id = t.id;
				// The comment above this block explains these four assignments.
				t.id = -1;
				t.originator_server_id = t.originator;
				t.originator = 0;
			}
			
			//receivers to send away
			if (receivers.Any())
			{
				// receiver holds server ids of receivers; it is the list sent back when the task
				// is posted or updated.
				t.receiver = t.receivers.Select(r => r.id).ToList();
			}
			else t.receiver = new List<long>();

			return t;
		}
		
		/// <summary>
		/// Maps a receivers JSON array to Receiver objects, where the "receiver" key holds the
		/// user's id. The query is deferred, so Count and ToList each run the projection over the
		/// array.
		/// </summary>
		private static List<Receiver> GetReceivers(JsonArray jsonArray)
		{
			if (jsonArray == null) return null;
			
			IEnumerable<Receiver> results =
				from receiver in jsonArray
				select new Receiver
				{
					// Cast to long throws if a receiver entry lacks the key, failing the whole
					// task parse.
					id = (long)receiver["receiver"], 
					status = (string)receiver["status"],
					updated = (string)receiver["updated"],
					dirty = (bool)receiver["dirty"],
					alarm = receiver.ContainsKey("alarm") ? (string)receiver["alarm"] : null
				};
			
			if (results.Count() == 0)
			{
				// An empty array gives a new empty list and not null.
				return new List<Receiver>();
			}
			else return results.ToList();
		}
		
		/// <summary>
		/// Creates a task on the server and returns its server id, or null on failure. updated and
		/// experience come from the response's "task" object. Because of NullValueHandling.Ignore,
		/// any argument passed as null is simply left out of the JSON.
		/// </summary>
		public static long? AddTask(long originator, List<long> receiver, string body, string startdate, string deadline, double? latitude, double? longitude, string location, string alarm, bool publictask, string device_id, out string updated, out long experience)
		{
			Task task = new Task()
			{
				originator = originator,
				receiver = receiver,
				body = body,
				startdate = startdate,
				deadline = deadline,
				latitude = latitude,
				longitude = longitude,
				location = location,
				alarm = alarm,
				publictask = publictask
			};
			
			// With a registration id, the device type GOOGLE is sent alongside it; with null, both
			// fields stay unset and are omitted.
			if (device_id != null)
			{
				task.deviceid = device_id;
				task.devicetype = "GOOGLE";
			}
			
			var json = JsonConvert.SerializeObject(task, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});

			// catchBadRequest is false, so a 400 here is handled like any other failure and this
			// method returns null.
			var res = PostRequest(ADD_TASK, json, false, false);
			
			// Assigned only after PostRequest, so if it throws UnauthorizedException the out
			// values are never read.
			updated = null;
			// -1 means no experience value came back.
			experience = -1;

			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					JsonObject t = (JsonObject)response["task"];
					updated = (string)t["updated"];
					experience = (long)t["experience"];
					// The id returned is the server id, which the sync stores against the local
					// task.
					return (long)t["id"];
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			return null;
		}
		
		/// <summary>
		/// Posts the task's editable fields to task/{id}, where id is the server id. On "OK" it
		/// returns the new timestamp and experience. On a 400, the body holds the server's version
		/// of the task, and the catch writes that version over the local row, leaving updated null.
		/// </summary>
		public static void UpdateTask(long id, List<long> receiver, string body, string startdate, string deadline, double? latitude, double? longitude, string location, bool cancelled, string alarm, out string updated, out long experience, Context context)
		{
			Task task = new Task()
			{
				receiver = receiver,
				body = body,
				startdate = startdate,
				deadline = deadline,
				latitude = latitude,
				longitude = longitude,
				location = location,
				cancelled = cancelled,
				alarm = alarm
			};
			
			var json = JsonConvert.SerializeObject(task, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});

			updated = null;
			experience = -1;

			try
			{
				// Passes catchBadRequest = true so a conflict arrives as BadRequestException with
				// the body as its message.
				var res = PostRequest(UPDATE_TASK + id, json, false, true);
				// Returns with updated null and experience -1 after a failure that was already
				// logged.
				if (res == null) return;
				
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					JsonObject t = (JsonObject)response["task"];
                    updated = (string)t["updated"];
					experience = (long)t["experience"];
				}
			}
			catch (BadRequestException ex)
			{
				// The exception message is the raw 400 body and must contain a "task" object.
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(ex.Message));
				// ParseTask needs the current user's server id, which is read here through the
				// stored local user id.
				var srv_task = ParseTask((JsonObject)response["task"], DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", context), context).server_id.Value);
				// id is a server id, so the local row is found by server id; its local id is what
				// DataObjects.UpdateTask needs.
				var local_task = DataObjects.GetTaskByServerId(id, context);
				DataObjects.UpdateTask(local_task.id, srv_task.receivers, srv_task.body, srv_task.startdate, srv_task.deadline, srv_task.latitude, srv_task.longitude, srv_task.location, srv_task.updated, srv_task.dirty, srv_task.cancelled, srv_task.experience, srv_task.alarm, srv_task.originator_firstname, srv_task.originator_lastname, srv_task.originator_level, context);
				// Receivers known locally get their status updated, and new ones are added; local
				// receivers absent from the server response are left untouched.
				foreach (var srv_receiver in srv_task.receivers)
				{
					var local_receiver = local_task.receivers.Where(r => r.id == srv_receiver.id).FirstOrDefault();
					if (local_receiver != null)
					{
						DataObjects.UpdateReceiver(local_task.id, srv_receiver.id, srv_receiver.status, srv_receiver.updated, context);
					}
					else
					{
						DataObjects.AddReceiver(local_task.id, srv_receiver.id, srv_receiver.status, srv_receiver.updated, context);
					}
				}
			}
		}
		
		/// <summary>
		/// Sends only a receiver status for the task with this server id. On "OK" it returns the
		/// server's new timestamp, and on a 400 it applies the server's copy locally exactly as the
		/// full UpdateTask does.
		/// </summary>
		public static void UpdateTask(long id, string status, out string updated, Context context)
		{
			Task task = new Task()
			{
				status = status
			};
			
			var json = JsonConvert.SerializeObject(task, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});

			updated = null;

			try
			{
				// A null result means a failure that was already logged; updated stays null.
				var res = PostRequest(UPDATE_TASK + id, json, false, true);
				if (res == null) return;
				
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					JsonObject t = (JsonObject)response["task"];
                    updated = (string)t["updated"];
				}
			}
			catch (BadRequestException ex)
			{
				// Same conflict path as the full update: the server's task replaces the local one
				// and receivers are merged by id.
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(ex.Message));
				var srv_task = ParseTask((JsonObject)response["task"], DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", context), context).server_id.Value);
				var local_task = DataObjects.GetTaskByServerId(id, context);
				DataObjects.UpdateTask(local_task.id, srv_task.receivers, srv_task.body, srv_task.startdate, srv_task.deadline, srv_task.latitude, srv_task.longitude, srv_task.location, srv_task.updated, srv_task.dirty, srv_task.cancelled, srv_task.experience, srv_task.alarm, srv_task.originator_firstname, srv_task.originator_lastname, srv_task.originator_level, context);
				foreach (var receiver in srv_task.receivers)
				{
					var r = local_task.receivers.Where(l => l.id == receiver.id).FirstOrDefault();
					if (r != null)
					{
						DataObjects.UpdateReceiver(local_task.id, receiver.id, receiver.status, receiver.updated, context);
					}
					else
					{
						DataObjects.AddReceiver(local_task.id, receiver.id, receiver.status, receiver.updated, context);
					}
				}
			}
		}

		/// <summary>
		/// Clears the dirty flag of the task with this server id on the server. It returns the new
		/// timestamp, and a 400 conflict is resolved locally like the other UpdateTask variants.
		/// </summary>
		public static void UpdateTaskDirtyFlag(long id, out string updated, Context context)
		{
			// Only dirty is set, and nulls are ignored when serializing.
			Task task = new Task()
			{
				dirty = false
			};
			
			var json = JsonConvert.SerializeObject(task, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});
			
			updated = null;
			
			try
			{
				// As with the other updates, a 400 comes back as BadRequestException for the catch
				// below.
				var res = PostRequest(UPDATE_TASK + id, json, false, true);
				if (res == null) return;
				
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					JsonObject t = (JsonObject)response["task"];
					updated = (string)t["updated"];
				}
			}
			catch (BadRequestException ex)
			{
				// Parses the server's task and writes its state, dirty flag included, over the
				// local row.
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(ex.Message));
				var srv_task = ParseTask((JsonObject)response["task"], DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", context), context).server_id.Value);
				var local_task = DataObjects.GetTaskByServerId(id, context);
				DataObjects.UpdateTask(local_task.id, srv_task.receivers, srv_task.body, srv_task.startdate, srv_task.deadline, srv_task.latitude, srv_task.longitude, srv_task.location, srv_task.updated, srv_task.dirty, srv_task.cancelled, srv_task.experience, srv_task.alarm, srv_task.originator_firstname, srv_task.originator_lastname, srv_task.originator_level, context);
				foreach (var receiver in srv_task.receivers)
				{
					var r = local_task.receivers.Where(l => l.id == receiver.id).FirstOrDefault();
					if (r != null)
					{
						DataObjects.UpdateReceiver(local_task.id, receiver.id, receiver.status, receiver.updated, context);
					}
					else
					{
						DataObjects.AddReceiver(local_task.id, receiver.id, receiver.status, receiver.updated, context);
					}
				}
			}
		}
		
		/// <summary>
		/// Lists a task's receivers with profile and game data. Returns null if the request fails,
		/// and an empty list for an empty array.
		/// </summary>
		public static List<ReceiverInfo> GetReceiverInfo(long task_id)
		{
			var res = GetResponseArray(TASK_RECEIVERS_LIST.Replace("[id]", task_id.ToString()));
			if (res == null) return null;

			var info = new List<ReceiverInfo>();

			foreach (JsonValue val in res)
			{
				JsonObject obj = (JsonObject)val;
				JsonObject game = (JsonObject)obj["game"];
				
				info.Add(
					new ReceiverInfo()
					{
						id = (long)obj["id"],
						firstname = (string)obj["firstname"],
						lastname = (string)obj["lastname"],
						facebookid = (string)obj["facebookid"],
						status = (string)obj["status"], 
						experience = (long)game["experience"],
						level = (int)game["level"],
						prev = (long)game["prev"],
						next = (long)game["next"]
					});
			}
			
			return info;
		}

		/// <summary>
		/// Registers a device owned by user_id, with GOOGLE as its type, and returns the id found
		/// in the response's top-level "id" field. Failures are logged and give null.
		/// </summary>
		public static long? AddDevice(long user_id, string device_id)
		{
			Device device = new Device()
			{
				owner = user_id,
				deviceid = device_id,
				devicetype = "GOOGLE"
			};

			var json = JsonConvert.SerializeObject(device, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});
			
			var res = PostRequest(ADD_DEVICE, json, false);
			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					return (long)response["id"];
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			return null;
		}

		/// <summary>
		/// Posts a registration id to devices/register. An empty or null id returns false without
		/// sending anything, and true requires a result of "OK".
		/// </summary>
		public static bool RegisterDevice(string device_id)
		{
			if (device_id == null || device_id == String.Empty)
				return false;

			Device device = new Device()
			{
				deviceid = device_id,
				devicetype = "GOOGLE"
			};

			var json = JsonConvert.SerializeObject(device, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});
			
			var res = PostRequest(REGISTER_DEVICE, json, false);
			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			return false;
		}
		
		/// <summary>
		/// Reads one device by id. Returns null when the request fails; missing fields make the
		/// casts throw.
		/// </summary>
		public static Device GetDevice(long id)
		{
			var res = GetResponseValue(GET_DEVICE + id);
			if (res == null) return null;
			
			Device device = new Device()
			{
				id = (long)res["id"],
				owner = (long)res["owner"],
				deviceid = (string)res["deviceid"],
				devicetype = (string)res["devicetype"]
			};
			
			return device;
		}

		/// <summary>
		/// Lists all devices visible to the current token. Returns null on a failed request.
		/// </summary>
		public static List<Device> GetDevices()
		{
			var res = GetResponseArray(DEVICES_LIST);
			if (res == null) return null;

			IEnumerable<Device> results =
				from device in res
				select new Device
				{
					id = (long)device["id"], 
					owner = (long)device["owner"], 
					deviceid = (string)device["deviceid"],
					devicetype = (string)device["devicetype"]
				};
			
			return results.ToList();
		}
		
		/// <summary>
		/// Fetches every device and returns the first whose deviceid equals registration_id, or
		/// null when none matches.
		/// </summary>
		public static Device GetDeviceByRegistrationId(string registration_id)
		{
			var devices = GetDevices();

			var results =
				from device in devices
				where device.deviceid == registration_id
				select device;
			
			if (results != null)
				return results.FirstOrDefault();
			else return null;
		}
		
		/// <summary>
		/// Reads one page of at most limit comments for a task. With last_comment_id the query
		/// becomes after=id, so last id 120 and limit 10 give ?after=120&amp;limit=10. Local id is
		/// -1 and the server id goes into server_id.
		/// </summary>
		public static List<Comment> GetCommentsByTaskId(long task_id, long? last_comment_id, int limit)
		{
			string max = "";
			if (last_comment_id == null) max = @"?limit=" + limit;
			else max = @"?after=" + last_comment_id + @"&limit=" + limit;

			var res = GetResponseArray(TASK_COMMENTS_LIST.Replace("[id]", task_id.ToString()) + max);
			if (res == null) return null;

			IEnumerable<Comment> results =
				from comment in res
				select new Comment
				{
					id = -1,
					server_id = (long)comment["id"], 
					task = (long)comment["task"],
					author = (long)comment["author"],
					created = (string)comment["created"],
					body = (string)comment["body"],
					firstname = comment.ContainsKey("firstname") ? (string)comment["firstname"] : null,
					lastname = comment.ContainsKey("lastname") ? (string)comment["lastname"] : null,
					facebookid = comment.ContainsKey("facebookid") ? (string)comment["facebookid"] : null
				};
			
			// An empty response gives an empty list, while a failed request gives null.
			if (results.Count() == 0)
			{
				return new List<Comment>();
			}
			else return results.ToList();

		}
		
		/// <summary>
		/// Collects all comments addressed to the user in pages of MAX_ROWS. Without
		/// last_comment_id, each follow-up page asks for comments before the last id seen. With
		/// one, it asks for comments after the last id seen. For example, after=50 returning 30
		/// items ending at id 80 leads to after=80.
		/// </summary>
		public static List<Comment> GetComments(long user_id, long? last_comment_id)
		{
			string max = "";
			if (last_comment_id == null) max = @"?limit=" + MAX_ROWS;
			else max = @"?after=" + last_comment_id + @"&limit=" + MAX_ROWS;

			var res = GetResponseArray(COMMENTS_LIST.Replace("[id]", user_id.ToString()) + max);
			if (res == null) return null;

			var comments = new List<Comment>();

			do
			{
				IEnumerable<Comment> results =
					from comment in res
					select new Comment
					{
						// Here id holds the server id directly; SynchronizeWithServer compares it
						// with the last stored server id and passes it to AddComment as such.
						id = (long)comment["id"], 
						task = (long)comment["task"],
						author = (long)comment["author"],
						created = (string)comment["created"],
						body = (string)comment["body"],
						firstname = comment.ContainsKey("firstname") ? (string)comment["firstname"] : null,
						lastname = comment.ContainsKey("lastname") ? (string)comment["lastname"] : null,
						facebookid = comment.ContainsKey("facebookid") ? (string)comment["facebookid"] : null
					};
				
				comments.AddRange(results.ToList());
				
				// A short page ends paging; a failed later page also ends it and keeps what was
				// gathered.
				if (res.Count == MAX_ROWS)
				{
					if (last_comment_id == null) max = @"?before=" + comments.Last().id + @"&limit=" + MAX_ROWS;
					else max = @"?after=" + comments.Last().id + @"&limit=" + MAX_ROWS;

					res = GetResponseArray(COMMENTS_LIST.Replace("[id]", user_id.ToString()) + max);
				}
				else res = null;
				
			} while (res != null);
			
			return comments;

		}
		/// <summary>
		/// Posts a comment for the task with this server id and returns the new comment's server
		/// id, or null on failure.
		/// </summary>
		public static long? AddComment(long task_id, string body)
		{
			// Only task and body are set; null fields are left out by the serializer settings.
			Comment comment = new Comment()
			{
				task = task_id,
				body = body
			};
			
			var json = JsonConvert.SerializeObject(comment, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});

			var res = PostRequest(ADD_COMMENT.Replace("[id]", task_id.ToString()), json, false);
			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					return (long)response["id"];
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			return null;
		}
		
		/// <summary>
		/// Reads the notification list. Optional keys map to null, and the JSON keys "event" and
		/// "originatorname" feed eventtype and originator_name. Returns null on a failed request
		/// and an empty list for an empty array.
		/// </summary>
		public static List<Notification> GetNotifications()
		{
			var res = GetResponseArray(NOTIFICATIONS_LIST);
			if (res == null) return null;

			IEnumerable<Notification> results =
				from notification in res
				select new Notification
				{
					id = (long)notification["id"], 
					originator = notification.ContainsKey("originator") ? (long?)notification["originator"] : null,
					eventtype = (string)notification["event"],
					entitytype = notification.ContainsKey("entitytype") ? (string)notification["entitytype"] : null,
					entityid = notification.ContainsKey("entityid") ? (long?)notification["entityid"] : null, 
					created = (string)notification["created"],
					originatorfacebookid = notification.ContainsKey("originatorfacebookid") ? (string)notification["originatorfacebookid"] : null,
					originator_name = notification.ContainsKey("originatorname") ? (string)notification["originatorname"] : null
				};
				
			
			if (results.Count() == 0)
			{
				return new List<Notification>();
			}
			else return results.ToList();
		}
		
		/// <summary>
		/// Exchanges a Facebook access token for a session token and the user's profile. Returns
		/// the token and sets user only when the result is "OK"; otherwise it returns null with
		/// user null. A 401 from the post propagates to the caller.
		/// </summary>
		public static string Authenticate(string fb_token, out User user)
		{
			string token = null;

			// The Facebook token is placed inside the JSON string without any escaping.
			string data = "{\"accessToken\":\"" + fb_token + "\"}";

			// auth = true, so no session token is sent, since this call is what obtains one.
			var res = PostRequest(AUTHENTICATE, data, true);
			
			// Set after the request, so user stays unassigned only when PostRequest throws.
			user = null;

			try
			{
				JsonObject response = (JsonObject)JsonObject.Load(new StringReader(res));
				
				if ((string)response["result"] == "OK")
				{
					token = (string)response["token"];

					//add existing user
					JsonObject res_user = (JsonObject)response["user"];
					JsonObject game = (JsonObject)res_user["game"];
					
					user = new User()
					{
						id = -1,
						server_id = (long)res_user["id"],
						facebookid = (string)res_user["facebookid"],
						firstname = (string)res_user["firstname"],
						lastname = (string)res_user["lastname"],
						email = res_user.ContainsKey("email") ? (string)res_user["email"] : null,
						updated_user = (string)res_user["updated"],
						status = "ME",
						requester = false,
						updated_friendship = String.Empty,
						experience = (long)game["experience"],
						level = (int)game["level"],
						prev = (long)game["prev"],
						next = (long)game["next"]
					};
				}
			}
			catch (Exception ex)
			{
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			return token;
		}
		
		/// <summary>
		/// Posts a log entry to the server without the session token. Any exception from the post
		/// is swallowed, so logging never interrupts the caller.
		/// </summary>
		public static void Log(string level, string message)
		{
			LogMessage data = new LogMessage()
			{
				level = level,
				message = "Device:GOOGLE,Version:" + AppVersion + ",FBID:" + FacebookId + ",Error:" + message
			};
			
			var json = JsonConvert.SerializeObject(data, 
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});
			
			try
			{
				// PostRequest itself returns null and logs on most failures; this catch covers the
				// exceptions it rethrows.
				var res = PostRequest(LOG, json, true);
			}
			catch {};
		}
		
		/// <summary>
		/// Two-way merge between the local database and the server, run as one local transaction.
		/// It proceeds in order: profile picture, friends, server tasks, local-only tasks,
		/// comments, notifications, then the current user's stats and counters. A failed fetch at
		/// any stage ends the sync without marking the transaction successful. activity is used
		/// only to send the user to login when re-authentication fails.
		/// </summary>
		public static void SynchronizeWithServer(Context context, Activity activity)
		{
			// A call made while a sync is running returns at once instead of waiting.
			if (SyncInProgress) return;

			SyncInProgress = true;

			// Loaded before any request so every helper sends the current stored token; a
			// restarted sync reloads it after re-authentication.
			AuthToken = DataStorage.GetString("AccessToken", context);
			FacebookId = DataStorage.GetString("CurrentUserFB", context);
			AppVersion = Utils.GetAppVersion(context);

			// Captured before any fetch and stored only after success, so server changes made
			// during the sync fall inside the next sync's window.
			string sync_timestamp = Extension.ConvertToString(DateTime.Now);

			// Local writes from here on belong to one transaction that only
			// SetTransactionSuccessful near the end marks as successful.
			DataObjects.BeginTransaction(context);

			try
			{

				//get current user
				var current = DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", context), context);
			
				//get timestamp of last synchronization
				string timestamp = DataStorage.GetString("LastSynchronizationDate", context);
				// With no previous sync, a fixed early default makes the first task fetch cover
				// everything since that point.
				if (timestamp == null)
				{
					timestamp = Extension.ConvertToString(new DateTime(2012, 11, 1));
				}

				//get current user picture from Facebook
				if (!DataStorage.FileRecent(current.facebookid + ".jpg", context))
				{
					// The picture is re-downloaded only when the stored file named after the
					// Facebook id is not recent; a failed download keeps the old file.
					var image = Utils.DownloadFile(Utils.GetFBProfilePictureUrl(current.facebookid));
					if (image != null)
						DataStorage.StoreFile(current.facebookid + ".jpg", image, context);
				}

				//Update Users
				var friends = GetFriends();
				// New users are appended to this list, so later originator and notification
				// lookups in this sync can find them.
				var users = DataObjects.GetUsers(context);
				
				if (friends != null)
				{
					foreach (var user in friends)
					{
						// Server users are matched to local rows by server_id.
						User db = users.Where(u => u.server_id == user.server_id).FirstOrDefault();
						if (db == null)
						{
							// A new friend is stored and its picture is always fetched, without
							// the recency check used for known users.
							long new_id = DataObjects.AddUser(user, context);
							users.Add(DataObjects.GetUser(new_id, context));
							
							//get picture from Facebook
							var image = Utils.DownloadFile(Utils.GetFBProfilePictureUrl(user.facebookid));
							if (image != null)
								DataStorage.StoreFile(user.facebookid + ".jpg", image, context);
						}
						else
						{

							DateTime db_updated_user = Extension.ConvertToDateTime(db.updated_user);
							DateTime user_updated_user = Extension.ConvertToDateTime(user.updated_user);

							DateTime db_updated_friendship = Extension.ConvertToDateTime(db.updated_friendship);
							DateTime user_updated_friendship = Extension.ConvertToDateTime(user.updated_friendship);

							// The server copy wins when its profile or friendship is newer, or
							// when the local experience is unset (-1) or differs; for example,
							// local 120 and server 150 overwrite the local row.
							if (db_updated_user < user_updated_user || db_updated_friendship < user_updated_friendship || db.experience == -1 || db.experience != user.experience)
							{

								// The local id is copied in so UpdateUser changes the existing row
								// instead of inserting one.
								user.id = db.id;
								DataObjects.UpdateUser(user, context);
							}
							else if (db_updated_friendship > user_updated_friendship)
							{
								//update server friendship
								string updated;
								// A newer local friendship is pushed to the server; the local row
								// gets the server's timestamp only if the push returned one.
								UpdateFriend((long)db.server_id, db.status, out updated);

								if (updated != null)
								{
									DataObjects.UpdateFriendship(db.id, db.status, db.requester, updated, context);
								}
							}
							//get picture from Facebook
							if (!DataStorage.FileRecent(user.facebookid + ".jpg", context))
							{
								var image = Utils.DownloadFile(Utils.GetFBProfilePictureUrl(user.facebookid));
								if (image != null)
									DataStorage.StoreFile(user.facebookid + ".jpg", image, context);
							}
							
						}
					}
				}
				else
				{
					// Friends could not be fetched, so the transaction ends without being marked
					// successful and the sync stops.
					SyncInProgress = false;
					DataObjects.EndTransaction(context);
					return;
				}

				
				//Get list of Tasks from the server
				var server_tasks = GetTasks((long)current.server_id, timestamp);
				
				//Get list of Tasks from local DB
				var local_tasks = DataObjects.GetTasks(current.id, DataObjects.TaskType.UpdatedAfter, context, timestamp);

				//Get all tasks from local DB
				var task_ids = DataObjects.GetAllTaskServerIds(context);

				//Find task previously known from the local DB and try to fetch them 
				var local_server_ids = local_tasks.Where(l => l.server_id != null).Select(l => (long)l.server_id).ToList();
				// Tasks changed locally but absent from the since-based page are fetched by id, so
				// their server state is still compared.
				// A failed fetch (null server_tasks) leaves unknown_ids null and ends the sync below.
				var unknown_ids = server_tasks == null ? null : local_server_ids.Except(server_tasks.Select(t => t.id)).ToList();
				// The lookup by id runs only when the since-based fetch succeeded and missed some
				// locally changed tasks.
				if (unknown_ids != null && unknown_ids.Any())
				{
					// A failed first chunk adds nothing, as a failed later chunk does.
					server_tasks.AddRange(GetTasks((long)current.server_id, unknown_ids) ?? new List<Task>());
				}
				
				//Update Tasks
				if (server_tasks != null)
				{
					// task.id is a server id throughout this loop.
					foreach (var task in server_tasks)
					{
						// task_ids holds the server ids of all local tasks; adding each new id
						// below stops a second insert of the same task.
						if (!task_ids.Contains(task.id))
						{
							long originator_id = 0;
							// Server originator ids are mapped to local user ids; 0 is stored when
							// the originator is not a known user.
							var originator = users.Where(u => u.server_id == task.originator).FirstOrDefault();
							if (originator != null)
							{
								originator_id = originator.id;
							}
							//add
							DataObjects.AddTask(task.id, originator_id, task.receivers, task.body, task.startdate, task.deadline, task.latitude, task.longitude, task.location, task.created, task.finalized, task.updated == null ? Extension.ConvertToString(DateTime.Now) : task.updated, task.dirty, task.cancelled, task.experience, task.alarm, task.publictask, task.originator_facebookid, task.originator_firstname, task.originator_lastname, task.originator_level, context);
							// Records the newly inserted server id so a repeat of it later in this
							// loop is handled as an update.
							task_ids.Add(task.id);
						}
						else
						{
							//update
							var db = DataObjects.GetTaskByServerId(task.id, context);

							// Local and server timestamps decide the direction of the copy, and
							// equal timestamps with equal experience change nothing.
							DateTime db_updated = Extension.ConvertToDateTime(db.updated);
							DateTime server_updated = Extension.ConvertToDateTime(task.updated);

							//if local task is newer than server
							if (db_updated > server_updated)
							{
								//update server task
								string server_task_updated;
								task.dirty = false;

								// On a 400 conflict, UpdateTask itself overwrites the local task
								// and leaves the timestamp null, so the step below is skipped.
								UpdateTask((long)db.server_id, db.receiver, db.body, db.startdate, db.deadline, db.latitude, db.longitude, db.location, db.cancelled, db.alarm, out server_task_updated, out long experience, context);
								if (server_task_updated != null)
								{
									// Stores the server's timestamp and experience on the local
									// row so the two sides compare equal next time.
									DataObjects.UpdateTask(db.id, (long)db.server_id, experience, server_task_updated, context);
								}
							}
							else if (db_updated < server_updated || task.experience != db.experience)
							{
								//update local task
								DataObjects.UpdateTask(db.id, task.receivers, task.body, task.startdate, task.deadline, task.latitude, task.longitude, task.location, task.updated, task.dirty, task.cancelled, task.experience, task.alarm, task.originator_firstname, task.originator_lastname, task.originator_level, context);
							}
							
							// Only receivers present on both sides are compared, and the newer
							// status wins.
							foreach (var receiver in db.receivers)
							{
								var r = task.receivers.Where(l => l.id == receiver.id).FirstOrDefault();
								if (r != null)
								{
									//receiver exists in local DB and in Server DB
									DateTime remoteReceiverUpdated = Extension.ConvertToDateTime(r.updated);
									DateTime localReceiverUpdated = Extension.ConvertToDateTime(receiver.updated);

									// For example, a remote status updated after the local one
									// replaces the local status and timestamp.
									if (remoteReceiverUpdated > localReceiverUpdated)
									{
										//update database
										DataObjects.UpdateReceiver(db.id, receiver.id, r.status, r.updated, context);
									}
									else if (remoteReceiverUpdated < localReceiverUpdated)
									{
										//update server
										if (receiver.id == (long)current.server_id)
										{
											string updated;
											// Only the current user's own receiver row is pushed
											// through the status update; other receivers' newer
											// local rows stay as they are.
											UpdateTask(task.id, receiver.status, out updated, context);
											
											if (updated != null)
											{
												// The local receiver row takes the server's new
												// timestamp.
												DataObjects.UpdateReceiver(db.id, receiver.id, updated, context);
											}
										}
									}
								}
							}
						}
					}

					//update all tasks where local updated > server updated
					string registration_id = DataStorage.GetString("RegistrationId", context);
					// Tasks created locally have no server id yet and are created on the server
					// here.
					foreach (var task in local_tasks)
					{
						if (task.server_id == null)
						{
							//find orig
							var orig = users.Where(u => u.id == task.originator).FirstOrDefault();
							// A task whose local originator cannot be resolved stays unsent until
							// a later sync.
							if (orig == null) continue;

							string server_task_updated;
							long server_experience;
							// The stored registration id is sent so the task is linked to this
							// device.
							long? server_task_id = AddTask((long)orig.server_id, task.receiver, task.body, task.startdate, task.deadline, task.latitude, task.longitude, task.location, task.alarm, task.publictask, registration_id, out server_task_updated, out server_experience);
							
							if (server_task_id != null)
							{
								Receiver receiver = task.receivers.Where(t => t.id == (long)current.server_id).FirstOrDefault();
								if (receiver != null && receiver.status == "DONE")
								{
									// Puts the receiver timestamp one minute after the server's
									// new timestamp, so the next sync sees the local DONE as newer
									// and pushes it: server 10:00 gives local 10:01.
									DataObjects.UpdateReceiver(task.id, (long)current.server_id, receiver.status, Extension.ConvertToString(Extension.ConvertToDateTime(server_task_updated).AddMinutes(1)), context);
								}
								
								// Links the local row to its new server id and stores the server's
								// experience and timestamp.
								DataObjects.UpdateTask(task.id, (long)server_task_id, server_experience, server_task_updated, context);
							}
						}
					}
					
				}
				else
				{
					// The task fetch failed, so the sync stops before touching comments.
					SyncInProgress = false;
					DataObjects.EndTransaction(context);
					return;
				}
				
				//Update Comments
				var last_comment = DataObjects.GetLastCommentServerId(context);

				// Fetches only comments after the newest stored server id, or all of them when
				// none is stored.
				var comments = GetComments((long)current.server_id, last_comment);

				var db_comments = DataObjects.GetComments(context, true);
			
				if (comments != null)
				{
					foreach (var comment in comments)
					{
						// With a last id, only comments whose server id exceeds it are added; with
						// none, every fetched comment is added.
						if (last_comment != null)
						{
							if (!(last_comment != null && comment.id > (long)last_comment)) continue;
						}
						
						//add
						Task task = DataObjects.GetTaskByServerId(comment.task, context);
						// Comments on tasks missing from the local database are skipped.
						if (task != null)
							DataObjects.AddComment(comment.id, task.id, comment.author, comment.created, comment.body, comment.firstname, comment.lastname, comment.facebookid, context);
						
					}
			
					//post comments with null (to post to the server) or older updated (Note: as there is no UPDATE feature for comments now, this is actually useless)
					foreach (var comment in db_comments)
					{
						// A null server_id marks a comment written locally that has not been
						// posted yet.
						if (comment.server_id == null)
						{
							Task task = DataObjects.GetTask(comment.task, context);
							// A local comment whose task row is missing stops the whole sync
							// without saving.
							if (task == null)
							{
								SyncInProgress = false;
								DataObjects.EndTransaction(context);
								return;
							};
							
							// A task not yet on the server takes its comments on a later sync.
							if (task.server_id == null) continue;
							
							// The comment is posted under its task's server id, and the new server
							// id is stored below.
							long? server_id = AddComment((long)task.server_id, comment.body);
							if (server_id != null)
							{
								DataObjects.UpdateComment(comment.id, (long)server_id, context);
							}
						}
					}
				}
				else
				{
					SyncInProgress = false;
					DataObjects.EndTransaction(context);
					return;
				}
				
				//Update Notifications
				var notifications = GetNotifications();
				
				var db_notifications = DataObjects.GetNotifications(context);
				if (notifications != null)
				{
					foreach (var notification in notifications)
					{
						// Checks whether a local notification with the same id already exists;
						// only the presence of a match is used.
						var results =
							from n in db_notifications
							where n.id == notification.id
							select notification;
						
						if (!results.Any())
						{
							long? originator = null;
							bool notify = true;
							// The server originator is mapped to a local user id, and
							// notifications originated by the current user are stored with notify
							// false.
							if (notification.originator != null)
							{
								var u = users.Where(r => r.server_id == notification.originator).FirstOrDefault();
								if (u != null) {
									originator = u.id;
									if (u.id == current.id)
										notify = false;
								}
							}
							
							// Stored once; a later sync finds it by id and skips it.
							DataObjects.AddNotification(notification.id, originator, notification.eventtype, notification.entitytype, notification.entityid, notification.created, notify, notification.originatorfacebookid, notification.originator_name, context);
						}
					}
				}
				else
				{
					SyncInProgress = false;
					DataObjects.EndTransaction(context);
					return;
				}

				//currentuser experience
				var server_user = GetUser();
				// Failing to read the current user stops the sync before the final writes.
				if (server_user == null)
				{
					SyncInProgress = false;
					DataObjects.EndTransaction(context);
					return;
				}
				// The local id is copied so the stored "ME" row is updated with the server's
				// experience and level.
				server_user.id = current.id;
				DataObjects.UpdateUser(server_user, context);
				
				//update notification count
				int count = DataObjects.NewNotificationsCount(context);
				// A negative count is stored as 0.
				if (count < 0) count = 0;
				DataStorage.PutLong("CurrentUserNotificationCount", count, context);

				//update last sync timestamp
				DataStorage.PutString("LastSynchronizationDate", sync_timestamp, context);

				friends = null;
				notifications = null;
				comments = null;
				server_tasks = null;
				users = null;
				local_tasks = null;
				db_notifications = null;
				db_comments = null;
				
				// Marks the transaction successful; only this path keeps the sync's local writes.
				DataObjects.SetTransactionSuccessful(context);
				DataObjects.EndTransaction(context);

			}
			catch (UnauthorizedException)
			{
				// The transaction is closed before re-authenticating so the restarted sync can
				// open its own.
				DataObjects.EndTransaction(context);

				//try to get new access token from Evvilia
				User user = null;
				string new_token = null;
				try
				{
					// Uses the stored Facebook token; a second 401 here is swallowed and handled
					// as a failed login.
					new_token = Authenticate(DataStorage.GetString("FBAccessToken", context), out user);
				}
				catch (UnauthorizedException) {}
				catch (Exception ex)
				{
					Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
				}

				// Success needs both a token and a user, since Authenticate returns the token only
				// when it also built the user.
				if (new_token != null && user != null)
				{
					//store new access token
					DataStorage.PutString("AccessToken", new_token, context);
					
					// Cleared first because the restarted call would otherwise return at once at
					// the guard.
					SyncInProgress = false;
					SynchronizeWithServer(context, activity);
					// Returns without reaching the final clear; the nested call clears the flag
					// itself.
					return;
				}
				else
				{
					// With no activity, nothing is shown and the sync simply ends.
					if (activity != null)
				    {
						Intent intent = new Intent(context, typeof(LoginActivity));
						intent.PutExtra("Unauthorized", true);
						
				        activity.StartActivity(intent);
				        // MainActivity is finished so the user lands on the login screen.
				        if (activity is MainActivity) activity.Finish();
				    }
				}
				
			}
			catch (Exception ex)
			{
				// Any other failure ends the transaction unsaved, as the early returns do, so the
				// next sync can run.
				DataObjects.EndTransaction(context);
				Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
			
			// Normal completion, the failed re-authentication path and any other failure reach this
			// point.
			SyncInProgress = false;
			
		}
		
		/// <summary>
		/// Deletes the task with this server id. The path is built from DOMAIN, so Url still
		/// applies its override, and any failure reaches the caller as an exception.
		/// </summary>
		public static void DeleteTask(long id)
		{
			DeleteRequest(DOMAIN + @"/task/" + id);
		}

	}
}
