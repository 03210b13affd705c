// Stand-in for the Facebook SDK (a sign-in service, not rebuilt): logging in signs in the device's Facebook user
// (StandIn.Device.FacebookUser, "<id> <first> <last>") with an access token that names that user,
// "fb:<id>:<first>:<last>" (names %-encoded), which the server replacement reads; Graph requests are answered here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Xamarin.Facebook
{
	public class FacebookError : Exception
	{
		public FacebookError(string message) : base(message)
		{
		}
	}
}

namespace Xamarin.Facebook.XAndroid
{
	/// <summary>The app's handle on a Facebook session: each object holds its own token, as the SDK's do.</summary>
	public class Facebook
	{
		readonly object sync = new object();
		string token;
		long expires;
		string[] granted = new string[0];

		public Facebook(string appId)
		{
			AppId = appId;
		}

		public string AppId { get; private set; }

		public string AccessToken
		{
			get { lock (sync) return token; }
			set { lock (sync) token = value; }
		}

		/// <summary>Unix milliseconds when the token expires; 0 = never.</summary>
		public long AccessExpires
		{
			get { lock (sync) return expires; }
			set { lock (sync) expires = value; }
		}

		public bool IsSessionValid
		{
			get { lock (sync) return token != null && (expires == 0 || expires > Looper.WallMillis); }
		}

		/// <summary>The permissions the user granted at sign-in.</summary>
		internal string[] Granted
		{
			get { lock (sync) return granted; }
			set { lock (sync) granted = value ?? new string[0]; }
		}

		/// <summary>Signs in the device's Facebook user: the token names the user; false when the device has none.</summary>
		internal bool SignIn(string[] permissions)
		{
			string user = StandIn.Device.FacebookUser;
			string[] parts = user == null ? new string[0] : user.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 3)
				return false;
			AccessToken = "fb:" + parts[0] + ":" + System.Uri.EscapeDataString(parts[1]) + ":" + System.Uri.EscapeDataString(parts[2]);
			AccessExpires = 0;
			Granted = permissions;
			return true;
		}

		/// <summary>Results of Facebook's login activity come back here; the stand-in completes sign-in itself.</summary>
		public void AuthorizeCallback(int requestCode, int resultCode, Intent data)
		{
		}

		public string Logout(Context context)
		{
			AccessToken = null;
			AccessExpires = 0;
			Granted = null;
			return "true";
		}
	}

	/// <summary>Keeps the Facebook session in the app's shared preferences.</summary>
	public static class SessionStore
	{
		const string Key = "facebook-session";

		public static bool Save(Facebook session, Context context)
		{
			return context.GetSharedPreferences(Key, FileCreationMode.Private).Edit()
				.PutString("access_token", session.AccessToken)
				.PutLong("expires_in", session.AccessExpires)
				.PutString("permissions", string.Join(",", session.Granted))
				.Commit();
		}

		/// <summary>Loads the saved session into the Facebook object; returns whether it is valid.</summary>
		public static bool Restore(Facebook session, Context context)
		{
			ISharedPreferences prefs = context.GetSharedPreferences(Key, FileCreationMode.Private);
			string saved = prefs.GetString("access_token", null);
			if (saved == null)
				return false;
			session.AccessToken = saved;
			session.AccessExpires = prefs.GetLong("expires_in", 0);
			session.Granted = prefs.GetString("permissions", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			return session.IsSessionValid;
		}

		public static void Clear(Context context)
		{
			context.GetSharedPreferences(Key, FileCreationMode.Private).Edit().Clear().Commit();
		}
	}

	public static class SessionEvents
	{
		public interface IAuthListener
		{
			void OnAuthSucceed();
			void OnAuthFail(string error);
		}

		static readonly List<IAuthListener> listeners = new List<IAuthListener>();

		public static void AddAuthListener(IAuthListener listener)
		{
			lock (listeners)
				listeners.Add(listener);
		}

		public static void RemoveAuthListener(IAuthListener listener)
		{
			lock (listeners)
				listeners.Remove(listener);
		}

		public static void OnLoginSuccess()
		{
			IAuthListener[] all;
			lock (listeners)
				all = listeners.ToArray();
			foreach (IAuthListener l in all)
				l.OnAuthSucceed();
		}

		public static void OnLoginError(string error)
		{
			IAuthListener[] all;
			lock (listeners)
				all = listeners.ToArray();
			foreach (IAuthListener l in all)
				l.OnAuthFail(error);
		}
	}

	public interface IRequestListener
	{
		void OnComplete(string response, Java.Lang.Object state);
		void OnFacebookError(FacebookError e, Java.Lang.Object state);
	}

	public abstract class BaseRequestListener : IRequestListener
	{
		public abstract void OnComplete(string response, Java.Lang.Object state);

		public virtual void OnFacebookError(FacebookError e, Java.Lang.Object state)
		{
			Console.WriteLine("Facebook error: " + e.Message);
		}
	}

	/// <summary>Graph API requests, answered on a worker thread from the signed-in session: "me" and "me/permissions".</summary>
	public class AsyncFacebookRunner
	{
		readonly Facebook facebook;

		public AsyncFacebookRunner(Facebook facebook)
		{
			this.facebook = facebook;
		}

		public void Request(string graphPath, IRequestListener listener)
		{
			Request(graphPath, listener, null);
		}

		public void Request(string graphPath, IRequestListener listener, Java.Lang.Object state)
		{
			new Thread(() => {
				string token = facebook.AccessToken;
				string[] user = token == null ? null : token.Split(':');
				if (user == null || user.Length != 4 || user[0] != "fb")
					listener.OnFacebookError(new FacebookError("An active access token must be used to query information about the current user."), state);
				else if (graphPath == "me/permissions")
					listener.OnComplete("{\"data\":[{\"installed\":1" + string.Concat(facebook.Granted.Select(p => ",\"" + p + "\":1")) + "}]}", state);
				else if (graphPath == "me") {
					string first = System.Uri.UnescapeDataString(user[2]), last = System.Uri.UnescapeDataString(user[3]);
					listener.OnComplete("{\"id\":\"" + user[1] + "\",\"first_name\":\"" + Json(first) + "\",\"last_name\":\"" + Json(last) + "\",\"name\":\"" + Json(first + " " + last) + "\"}", state);
				} else
					listener.OnFacebookError(new FacebookError("Unknown path components: /" + graphPath), state);
			}) { IsBackground = true }.Start();
		}

		static string Json(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}
	}

	/// <summary>Facebook's login button: after Init, a click signs in the device's Facebook user and tells the auth
	/// listeners (OnAuthSucceed, or OnAuthFail when the device has no Facebook user).</summary>
	public class LoginButton : Button
	{
		Facebook facebook;
		string[] permissions;
		bool clickSet;

		public LoginButton(Context context) : base(context)
		{
		}

		public LoginButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void Init(Activity activity, Facebook fb, string[] permissions)
		{
			facebook = fb;
			this.permissions = permissions;
			if (clickSet)
				return;
			clickSet = true;
			Click += (sender, e) => Looper.Post(() => {
				if (facebook.SignIn(this.permissions))
					SessionEvents.OnLoginSuccess();
				else
					SessionEvents.OnLoginError("No Facebook user is signed in on this device.");
			});
		}
	}
}
