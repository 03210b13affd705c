/*
 * Launcher screen that signs the user in through Facebook, exchanges the Facebook token for a
 * server token, and then hands over to MainActivity. OnCreate chooses a path from the stored
 * CurrentUserId and from whether a saved Facebook session can be restored: show the login button,
 * load the user in the background, or show a short splash and continue. AuthListener reacts to
 * login results by saving the session and calling RequestUser. RequestUser stores tokens and user
 * data, synchronizes with the server, registers for push messages and starts MainActivity.
 * PermissionRequestListener logs the user out if a required Facebook permission is no longer
 * granted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Xamarin.Facebook.XAndroid;
using Java.Lang;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Net;
using Android.Gms.Common;
using Android.Gms.Gcm;
using Android.Provider;
using Android.Locations;

namespace cz.evvilia.Evvilia
{
    [Activity(Label = "Login", MainLauncher = true, Icon = "@drawable/icon")]
    public class LoginActivity : Activity
    {
        private const string SENDER_ID = "YOUR_GCM_SENDER_ID";
        public Facebook mFacebook;
        private AsyncFacebookRunner mAsyncRunner;
        /// <summary>
        /// Cleared by OnTouchEvent on the UI thread and read by the splash thread, hence volatile.
        /// Clearing it ends the splash wait early.
        /// </summary>
        private volatile bool _active = true;
        /// <summary>
        /// Splash length in milliseconds, counted in 100 ms steps by the splash thread.
        /// </summary>
        private int _splashTime = 2000;
        /// <summary>
        /// Requested at login, then compared, as a sorted comma-joined string, with the set
        /// recorded after the last successful permission check.
        /// </summary>
        private string[] permissions = new string[] { "email", "user_events" };
        public LoginButton lbFacebookLogin;
        private ImageView ivLoadingAnim;
        private LinearLayout llLogin;
        private LinearLayout llLoading;
        private TextView tvLoading;
        private TextView tvVersion;

        /// <summary>
        /// Set when the activity was started with the Unauthorized extra; it changes what Back
        /// does.
        /// </summary>
        bool unauthorized;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Unhandled exceptions anywhere in the app domain are sent to ExternalData.Log
            // together with their stack trace.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                System.Exception ex = e.ExceptionObject as System.Exception;
                if (ex != null)
                {
                    ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                }
            };

            SetContentView(Resource.Layout.login);

            this.llLogin = (LinearLayout)FindViewById(Resource.Id.llLogin);
            this.llLoading = (LinearLayout)FindViewById(Resource.Id.llLoading);

            this.lbFacebookLogin = (LoginButton)FindViewById(Resource.Id.lbFacebookLogin);

            this.ivLoadingAnim = (ImageView)FindViewById(Resource.Id.ivLoadingAnim);
            this.tvLoading = (TextView)FindViewById(Resource.Id.tvLoading);
            this.tvVersion = (TextView)FindViewById(Resource.Id.tvVersion);

            Typeface tf = Typeface.CreateFromAsset(this.Assets, "Fonts/OpenSans-Light.ttf");
            tvLoading.SetTypeface(tf, TypefaceStyle.Normal);
            tvLoading.PaintFlags = tvLoading.PaintFlags | PaintFlags.UnderlineText;

            tvVersion.SetTypeface(tf, TypefaceStyle.Normal);
            tvVersion.PaintFlags = tvVersion.PaintFlags | PaintFlags.UnderlineText;

            tvVersion.Text = Utils.GetAppVersion(this);

            this.lbFacebookLogin.SetTypeface(tf, TypefaceStyle.Normal);
            lbFacebookLogin.PaintFlags = lbFacebookLogin.PaintFlags | PaintFlags.UnderlineText;

            // A value of -1 is treated below as no signed-in user; any other value is the local id
            // of the last user.
            long current_user = DataStorage.GetLong("CurrentUserId", this);

            if (Intent.HasExtra("Unauthorized"))
            {
                unauthorized = Intent.GetBooleanExtra("Unauthorized", false);
                // Clears the stored session before the Restore calls below read it.
                SessionStore.Clear(this);
            }

            mFacebook = new Facebook("YOUR_FACEBOOK_APP_ID");
            mAsyncRunner = new AsyncFacebookRunner(mFacebook);

            if (current_user == -1)
            {
                // The login layout is shown first, so a restored session's loading animation replaces
                // it rather than being hidden by it.
                InitLogin();

                // With no local user but a restorable session, the button is hidden and
                // RequestUser signs in against the server without asking the user.
                if (SessionStore.Restore(mFacebook, this))
                {
                    lbFacebookLogin.Visibility = ViewStates.Gone;

                    StartLoadingAnim();

                    RequestUser();
                }

                // The listener is registered on this path and on the missing-session path, so
                // AuthListener handles the outcome of a login started from the button.
                SessionEvents.AddAuthListener(new AuthListener(this));

                lbFacebookLogin.Init(this, mFacebook, permissions);
            }
            else
            {

                // A known local user whose session cannot be restored is shown the login button
                // again.
                if (!SessionStore.Restore(mFacebook, this))
                {
                    lbFacebookLogin.Visibility = ViewStates.Visible;

                    SessionEvents.AddAuthListener(new AuthListener(this));

                    lbFacebookLogin.Init(this, mFacebook, permissions);

                    InitLogin();
                }
                else
                {
                    string fbperm = DataStorage.GetString("FacebookPermissions", this);

                    // nove povoleni aplikaci
                    if (fbperm == null || fbperm != this.GetPermissionsAsString())
                    {
                        // The permission check is not awaited; the splash below runs in parallel,
                        // and PermissionRequestListener logs out if a required permission is
                        // missing.
                        mAsyncRunner.Request("me/permissions", new AuthListener.PermissionRequestListener(this, permissions));
                    }
                    
                    // Invisible rather than Gone keeps the button's space in the layout during the
                    // splash.
                    lbFacebookLogin.Visibility = ViewStates.Invisible;

                    RegisterGCM();

                    // The splash thread sleeps in 100 ms steps until 2000 ms have passed or a
                    // touch clears _active. The finally block starts MainActivity on the UI thread
                    // even if the wait is interrupted. A touch at about 700 ms stops the loop at
                    // its next check, so MainActivity opens at roughly that point.
                    new Java.Lang.Thread(new Java.Lang.Runnable(() =>
                    {
                        try
                        {
                            int waited = 0;
                            while (_active && (waited < _splashTime))
                            {
                                Java.Lang.Thread.Sleep(100);
                                if (_active)
                                {
                                    waited += 100;
                                }
                            }
                        }
                        finally
                        {
                            RunOnUiThread(() =>
                            {
                                StartActivity(typeof(MainActivity));

                                Finish();
                            });
                        }
                    })).Start();
                }
            }
        }

        public override void OnBackPressed()
        {
            if (!unauthorized)
            {
                base.OnBackPressed();
            }
            else
            {
                // After an Unauthorized start, Back sends the whole task to the background instead
                // of finishing this screen.
                this.MoveTaskToBack(true);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Hands the result of the Facebook login activity back to the Facebook object; no
            // request codes are filtered here.
            this.mFacebook.AuthorizeCallback(requestCode, (int)resultCode, data);
        }

        public override bool OnTouchEvent(MotionEvent eve)
        {
            if (eve.Action == MotionEventActions.Down)
            {
                // Any touch-down ends the splash wait; returning true consumes the event.
                _active = false;
            }

            return true;
        }

        public void StartLoadingAnim()
        {
            llLogin.Visibility = ViewStates.Gone;
            llLoading.Visibility = ViewStates.Visible;

            // The background must be set from the animation resource before it can be cast to
            // AnimationDrawable and started.
            ivLoadingAnim.SetBackgroundResource(Resource.Drawable.loading_animation);
            AnimationDrawable animationDrawable = (AnimationDrawable)ivLoadingAnim.Background;
            animationDrawable.Start();
        }

        public void InitLogin()
        {
            llLogin.Visibility = ViewStates.Visible;
            llLoading.Visibility = ViewStates.Gone;
        }

        public void RequestUser()
        {
            // Runs on a new thread because it makes blocking network and storage calls; UI work
            // goes back through RunOnUiThread or ShowErrorMessage.
            new Java.Lang.Thread(() =>
            {
                User user = null;

                // The Facebook token is stored before the server call, so it is kept even when
                // authentication fails.
                DataStorage.PutString("FBAccessToken", mFacebook.AccessToken, this);

                string token = null;

                try
                {
                    // Authenticate returns the server token and fills user through the out
                    // parameter. An UnauthorizedException leaves both null, which leads to the
                    // error message below like any other failure.
                    token = ExternalData.Authenticate(mFacebook.AccessToken, out user);
                }
                catch (UnauthorizedException)
                {
                    // neopravneny pristup, zobrazit se tlacitko znovu
                }
                catch (System.Exception ex)
                {
                    ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                }

                if (token != null && user != null)
                {
                    DataStorage.PutString("AccessToken", token, this);
                    ExternalData.AuthToken = token;
                    ExternalData.FacebookId = user.facebookid;
                    ExternalData.AppVersion = Utils.GetAppVersion(this);
                }
                else
                {
                    ShowErrorMessage(this, Resource.String.login_failed);
                    return;
                }

                long loguser_id = DataStorage.GetLong("CurrentUserId", this);
                long new_loguser_id;

                // If the previous local user has the same Facebook id, the stored data is reused
                // and MainActivity starts at once, skipping the insert, picture download,
                // synchronization and GCM registration below. A different id or a missing record
                // clears the database before the new user is added.
                if (loguser_id != -1)
                {
                    User loguser_data = DataObjects.GetUser(loguser_id, this);
                    
                    if (loguser_data != null)
                    {
                        if (loguser_data.facebookid != user.facebookid)
                        {
                            DataObjects.ClearDatabase(this);
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                StartActivity(typeof(MainActivity));
                                Finish();
                            });

                            return;
                        }
                    }
                    else
                    {
                        DataObjects.ClearDatabase(this);
                    }
                }

                new_loguser_id = DataObjects.AddUser(user, this);
                // The user is read back by its new id, so the stored id and names come from the
                // database record.
                user = DataObjects.GetUser(new_loguser_id, this);
                DataStorage.PutLong("CurrentUserId", user.id, this);
                DataStorage.PutString("CurrentUserFB", user.facebookid, this);
                DataStorage.PutString("CurrentUserName", user.firstname + " " + user.lastname, this);

                byte[] picture = Utils.DownloadFile(Utils.GetFBProfilePictureUrl(user.facebookid));
                // A failed download gives null and is skipped. The file is named from the Facebook
                // id, for example 123.jpg for id 123.
                if (picture != null)
                {
                    DataStorage.StoreFile(user.facebookid + ".jpg", picture, this);
                }

                // provest synchronizaci s serverem pri startu, cekat na dokonceni synchronizace
                ExternalData.SynchronizeWithServer(this, this);

                // Registration starts its own thread, so MainActivity is launched without waiting
                // for it.
                RegisterGCM();

                // po dokonceni startu pusti hlavni aktivitu
                RunOnUiThread(() =>
                {
                    StartActivity(typeof(MainActivity));
                    Finish();
                });

            }).Start();
        }

        public void RegisterGCM()
        {
            // Without Play Services, registration is skipped silently.
            if (CheckPlayServices())
            {
                new Java.Lang.Thread(() =>
                {
                    try
                    {
                        // Register is a blocking network call, hence the thread. The registration
                        // id reaches DataStoreService as the registrationId extra.
                        GoogleCloudMessaging gcm = GoogleCloudMessaging.GetInstance(this);
                        string regid = gcm.Register(SENDER_ID);
                        Intent dataStoreService = new Intent(this, typeof(DataStoreService));
                        dataStoreService.PutExtra("registrationId", regid);
                        this.StartService(dataStoreService);
                    }
                    catch (System.Exception ex)
                    {
                        // Failures go only to the console; no retry is made here.
                        System.Console.WriteLine(ex.Message + "\n\n" + ex.StackTrace);
                    }
                }).Start();
            }
        }

        private bool CheckPlayServices()
        {
            int resultCode = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this);
            // Any result other than Success counts as unavailable, including states the user could
            // resolve; no dialog is shown.
            if (resultCode != ConnectionResult.Success)
            {
                return false;
            }
            return true;
        }

        public void ShowErrorMessage(Context context, int message_id)
        {
            // Posted to the UI thread because it is called from RequestUser's background thread
            // and from AuthListener.
            RunOnUiThread(() =>
            {
                MessageDialog dialog = new MessageDialog(context, Resource.String.dialog_title_error, message_id);

                // Cancelling and the negative button do the same thing: dispose of the dialog and
                // show the login button again, re-initialized with the same permissions.
                dialog.CancelEvent += (sender, e) =>
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;

                    lbFacebookLogin.Visibility = ViewStates.Visible;

                    lbFacebookLogin.Init(this, mFacebook, permissions);

                    InitLogin();
                };

                // Only the negative button is offered.
                dialog.PositiveButton.Visibility = ViewStates.Gone;

                dialog.NegativeButton.Click += (sender, e) =>
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;

                    lbFacebookLogin.Visibility = ViewStates.Visible;

                    lbFacebookLogin.Init(this, mFacebook, permissions);

                    InitLogin();
                };

                // Skipped when the activity is already finishing, so no dialog is attached to a
                // closing window.
                if (!IsFinishing) { dialog.Show(); }
            });
        }

        public string GetPermissionsAsString()
        {
            // Sorts the permissions field in place, so the result does not depend on declaration
            // order: {"user_events", "email"} gives "email,user_events".
            Array.Sort(permissions);
            return string.Join(",", permissions);
        }
    }

    public class AuthListener : SessionEvents.IAuthListener
    {
        LoginActivity activity = null;

        public AuthListener(LoginActivity activity)
        {
            this.activity = activity;
        }

        #region IAuthListener implementation

        public void OnAuthSucceed()
        {
            // The session is saved first so a later start can restore it. The UI changes are
            // posted to the UI thread before RequestUser starts its own thread.
            SessionStore.Save(activity.mFacebook, activity);

            activity.RunOnUiThread(() =>
            {
                activity.lbFacebookLogin.Visibility = ViewStates.Gone;
                activity.StartLoadingAnim();
            });

            activity.RequestUser();

        }

        public void OnAuthFail(string error)
        {
            // Shows the error dialog, whose buttons bring back the login button.
            activity.ShowErrorMessage(activity, Resource.String.job_failed_reconanect);
        }

        #endregion

        #region Facebook API Callbacks

        public class PermissionRequestListener : BaseRequestListener
        {
            LoginActivity activity = null;
            List<string> required_permissions = null;

            public PermissionRequestListener(LoginActivity activity, string[] required_permissions)
            {
                this.activity = activity;
                // Copied into a list so that Contains can check each required name.
                this.required_permissions = new List<string>(required_permissions);
            }

            public override void OnComplete(string response, Java.Lang.Object state)
            {
                try
                {
                    System.Json.JsonObject jsonObject = (System.Json.JsonObject)System.Json.JsonObject.Parse(response);

                    System.Json.JsonArray array = (System.Json.JsonArray)jsonObject["data"];

                    List<string> granted = new List<string>();

                    // Each entry of data is scanned key by key, and a key counts as granted only
                    // when its value is the number 1. For data [{"email":1,"user_events":0}], only
                    // email is granted, so user_events is missing.
                    foreach (System.Json.JsonObject item in array)
                    {
                        foreach (string key in item.Keys)
                        {
                            if ((long)item[key] == 1)
                                granted.Add(key);
                        }
                    }

                    foreach (string r_perm in required_permissions)
                    {
                        // The first missing permission logs out of Facebook and empties the server
                        // AccessToken. FacebookPermissions stays unchanged, so OnCreate runs the
                        // check again on its next restored-session start.
                        if (!granted.Contains(r_perm))
                        {
                            // javne pozadovane povoleni chybi
                            // odhlasit uzivatele
                            activity.mFacebook.Logout(activity);
                            DataStorage.PutString("AccessToken", string.Empty, activity);
                            return;
                        }
                    }

                    // Recorded only when every required permission is granted; OnCreate compares
                    // this string to skip the check on later starts.
                    DataStorage.PutString("FacebookPermissions", activity.GetPermissionsAsString(), activity);
                }
                catch (System.Exception ex)
                {
                    // A malformed reply is logged and nothing is stored, so the check is repeated
                    // on the next start.
                    ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                }
            }
        }

        #endregion
    }
}
