// Stand-in for android.app.Service and android.app.IntentService: StartService creates the service once (OnCreate) and
// hands it each intent on the UI looper; an IntentService handles its intents one by one on its own worker thread and
// ends (OnDestroy) when stopSelf(startId) names the latest start.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public enum StartCommandResult
	{
		StickyCompatibility = 0,
		Sticky = 1,
		NotSticky = 2,
		RedeliverIntent = 3,
	}

	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
		Retry = 2,
	}

	[Register("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		/// <summary>The running services by type.</summary>
		internal static readonly Dictionary<Type, Service> Running = new Dictionary<Type, Service>();
		int lastStartId;

		protected Service()
		{
		}

		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual void OnCreate() { }
		public virtual void OnDestroy() { }

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		public abstract IBinder OnBind(Intent intent);

		public void StopSelf()
		{
			StopSelf(-1);
		}

		/// <summary>Stops the service unless a later start than startId came in (-1: stop regardless).</summary>
		public void StopSelf(int startId)
		{
			lock (Running) {
				Service s;
				if (startId != -1 && startId != lastStartId || !Running.TryGetValue(GetType(), out s) || s != this)
					return;
				Running.Remove(GetType());
			}
			Looper.Post(OnDestroy);
		}

		/// <summary>Context.StartService: on the UI looper, the service (made and created when not running) gets the intent.</summary>
		internal static ComponentName Start(Intent intent)
		{
			Type type = intent.Component.Type;
			Looper.Post(() => {
				Service s;
				bool created = false;
				lock (Running)
					if (!Running.TryGetValue(type, out s)) {
						Running[type] = s = (Service)Activator.CreateInstance(type);
						created = true;
					}
				if (created)
					s.OnCreate();
				int id;
				lock (Running)
					id = ++s.lastStartId;
				s.OnStartCommand(intent, 0, id);
			});
			return intent.Component;
		}

		internal static bool Stop(Intent intent)
		{
			Service s;
			lock (Running)
				if (!Running.TryGetValue(intent.Component.Type, out s))
					return false;
			s.StopSelf();
			return true;
		}
	}

	[Register("android/app/IntentService", DoNotGenerateAcw = true)]
	public abstract class IntentService : Service
	{
		readonly Queue<KeyValuePair<Intent, int>> work = new Queue<KeyValuePair<Intent, int>>();
		bool running, ended;

		protected IntentService()
		{
		}

		protected IntentService(string name)
		{
		}

		protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected abstract void OnHandleIntent(Intent intent);

		public override IBinder OnBind(Intent intent)
		{
			return null;
		}

		/// <summary>Queues the intent for the worker thread, which calls OnHandleIntent and then StopSelf(startId).</summary>
		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			lock (work) {
				work.Enqueue(new KeyValuePair<Intent, int>(intent, startId));
				if (running)
					return StartCommandResult.NotSticky;
				running = true;
			}
			StandIn.Workers.Begin();
			new Thread(Work) { IsBackground = true, Name = "IntentService[" + GetType().Name + "]" }.Start();
			return StartCommandResult.NotSticky;
		}

		void Work()
		{
			while (true) {
				KeyValuePair<Intent, int> item;
				lock (work) {
					if (ended || work.Count == 0) {
						running = false;
						StandIn.Workers.End();
						return;
					}
					item = work.Dequeue();
				}
				OnHandleIntent(item.Key);
				StopSelf(item.Value);
			}
		}

		/// <summary>Ends the worker: intents still queued are dropped.</summary>
		public override void OnDestroy()
		{
			lock (work)
				ended = true;
		}
	}
}
