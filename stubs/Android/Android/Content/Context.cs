// Stand-in for android.content.Context and android.content.ContextWrapper: every context of the app shares the one
// device (its resources, storage under StandIn.Device.Root, system services, activity stack and UI looper).
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
		Append = 32768,
		WorldReadable = 1,
		WorldWriteable = 2,
		MultiProcess = 4,
	}

	[Register("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string LocationService = "location";
		public const string NotificationService = "notification";
		public const string VibratorService = "vibrator";
		public const string WindowService = "window";

		static readonly Dictionary<string, object> services = new Dictionary<string, object>();

		protected Context()
		{
		}

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual Resources Resources
		{
			get { return Resources.System; }
		}

		public virtual AssetManager Assets
		{
			get { return AssetManager.Instance; }
		}

		public virtual Context ApplicationContext
		{
			get { return Application.Context; }
		}

		public virtual string PackageName
		{
			get { return StandIn.Device.Package; }
		}

		public virtual PackageManager PackageManager
		{
			get { return PackageManager.Instance; }
		}

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}

		public string GetText(int resId)
		{
			return Resources.GetText(resId);
		}

		/// <summary>The system service named (AlarmService, NotificationService...); a LayoutInflater bound to this context.</summary>
		public virtual Java.Lang.Object GetSystemService(string name)
		{
			if (name == LayoutInflaterService)
				return LayoutInflater.From(this);
			lock (services) {
				object service;
				if (!services.TryGetValue(name, out service))
					services[name] = service = NewService(name);
				return (Java.Lang.Object)service;
			}
		}

		static object NewService(string name)
		{
			switch (name) {
			case AlarmService: return new AlarmManager();
			case NotificationService: return new NotificationManager();
			case VibratorService: return new Vibrator();
			case ConnectivityService: return new Android.Net.ConnectivityManager();
			case WindowService: return new WindowManagerImpl();
			// Types of other parts of the stand-in, made through their parameterless constructor.
			case LocationService: return Other("Android.Locations.LocationManager");
			case InputMethodService: return Other("Android.Views.InputMethods.InputMethodManager");
			}
			return null;
		}

		static object Other(string type)
		{
			Type t = typeof(Context).Assembly.GetType(type);
			return t == null ? null : Activator.CreateInstance(t, true);
		}

		public virtual void StartActivity(Intent intent)
		{
			Activity.Start(intent);
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}

		public virtual ComponentName StartService(Intent service)
		{
			return Service.Start(service);
		}

		public virtual bool StopService(Intent service)
		{
			return Service.Stop(service);
		}

		public virtual void SendBroadcast(Intent intent)
		{
			BroadcastReceiver.Send(intent);
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			return SharedPreferences.Open(StandIn.Device.InFolder("shared_prefs", name + ".xml"));
		}

		public virtual Java.IO.File FilesDir
		{
			get { return new Java.IO.File(Path.GetDirectoryName(StandIn.Device.InFolder("files", "x"))); }
		}

		/// <summary>The app's own folder on external storage, &lt;device&gt;/sdcard/Android/data/&lt;package&gt;/files (created;
		/// the type names a subfolder).</summary>
		public virtual Java.IO.File GetExternalFilesDir(string type)
		{
			string path = Path.Combine(StandIn.Device.Root, "sdcard", "Android", "data", StandIn.Device.Package, "files", type ?? "");
			Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}

		public virtual Java.IO.File GetDatabasePath(string name)
		{
			return new Java.IO.File(StandIn.Device.DatabasePath(name));
		}

		public virtual Java.IO.File GetFileStreamPath(string name)
		{
			return new Java.IO.File(StandIn.Device.InFolder("files", name));
		}

		public virtual Stream OpenFileInput(string name)
		{
			string path = StandIn.Device.InFolder("files", name);
			if (!File.Exists(path))
				throw new Java.IO.FileNotFoundException(path + ": open failed: ENOENT (No such file or directory)");
			return File.OpenRead(path);
		}

		public virtual Stream OpenFileOutput(string name, FileCreationMode mode)
		{
			return new FileStream(StandIn.Device.InFolder("files", name), mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create);
		}

		public virtual bool DeleteFile(string name)
		{
			string path = StandIn.Device.InFolder("files", name);
			if (!File.Exists(path))
				return false;
			File.Delete(path);
			return true;
		}
	}

	[Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper(Context context)
		{
			BaseContext = context;
		}

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal ContextWrapper()
		{
		}

		/// <summary>The context this one wraps (the application context for activities and services).</summary>
		public Context BaseContext
		{
			get { return baseContext ?? Application.Context; }
			private set { baseContext = value; }
		}

		Context baseContext;
	}
}
