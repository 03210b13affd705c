// Stand-in for android.os.Looper and android.os.Handler: one UI thread with a queue of (time, action). The device program
// (or a test) plays the UI thread by driving the queue: RunPending, Advance (jump the clock) or Run (real time).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
	[Register("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object
	{
		sealed class Message
		{
			internal long When;
			internal long Seq;
			internal Action Action;
			internal object Owner;
			internal object Token;
		}

		static readonly Looper main = new Looper();
		static readonly object sync = new object();
		static readonly List<Message> queue = new List<Message>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static readonly long startWall = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		static long offset;
		static long seq;
		static Thread uiThread;

		Looper()
		{
		}

		public static Looper MainLooper
		{
			get { return main; }
		}

		/// <summary>The looper of the calling thread: the main looper on the UI thread, else null.</summary>
		public static Looper MyLooper()
		{
			lock (sync) {
				if (uiThread == null)
					uiThread = Thread.CurrentThread;
				return uiThread == Thread.CurrentThread ? main : null;
			}
		}

		/// <summary>Milliseconds since the device started, on the device clock (real time plus what Advance skipped).</summary>
		internal static long Uptime
		{
			get { lock (sync) return clock.ElapsedMilliseconds + offset; }
		}

		/// <summary>The device's wall clock in Unix milliseconds.</summary>
		internal static long WallMillis
		{
			get { return startWall + Uptime; }
		}

		internal static bool OnUiThread
		{
			get { return MyLooper() != null; }
		}

		/// <summary>Makes the calling thread the UI thread.</summary>
		internal static void Bind()
		{
			lock (sync)
				uiThread = Thread.CurrentThread;
		}

		internal static void Post(Action action, long delayMillis = 0, object owner = null, object token = null)
		{
			lock (sync) {
				queue.Add(new Message { When = Uptime + Math.Max(0, delayMillis), Seq = seq++, Action = action, Owner = owner, Token = token });
				Monitor.PulseAll(sync);
			}
		}

		/// <summary>Drops queued messages of the owner that match the action (when given) and the token (when given).</summary>
		internal static void Remove(object owner, Action action, object token)
		{
			lock (sync)
				queue.RemoveAll(m => m.Owner == owner && (action == null || m.Action == action) && (token == null || Equals(m.Token, token)));
		}

		static Message Next(long until)
		{
			lock (sync) {
				Message next = null;
				foreach (Message m in queue)
					if (m.When <= until && (next == null || m.When < next.When || m.When == next.When && m.Seq < next.Seq))
						next = m;
				if (next != null)
					queue.Remove(next);
				return next;
			}
		}

		/// <summary>Whether a message is due now.</summary>
		internal static bool HasDue
		{
			get {
				long now = Uptime;
				lock (sync)
					return queue.Exists(m => m.When <= now);
			}
		}

		/// <summary>Runs every message that is due now, and those they post that are due too, until none is due.</summary>
		internal static void RunPending()
		{
			Bind();
			Message m;
			while ((m = Next(Uptime)) != null)
				m.Action();
		}

		/// <summary>Jumps the device clock forward by the span, running the messages that fall due on the way in order.</summary>
		internal static void Advance(TimeSpan span)
		{
			Bind();
			long end = Uptime + (long)span.TotalMilliseconds;
			Message m;
			while ((m = Next(end)) != null) {
				lock (sync)
					offset += Math.Max(0, m.When - Uptime);
				m.Action();
				RunPending();
			}
			lock (sync)
				offset += Math.Max(0, end - Uptime);
		}

		/// <summary>Runs the looper in real time for the span, or until the condition holds (checked after each message);
		/// returns whether the condition held.</summary>
		internal static bool Run(TimeSpan span, Func<bool> until = null)
		{
			Bind();
			long end = Uptime + (long)span.TotalMilliseconds;
			while (true) {
				RunPending();
				if (until != null && until())
					return true;
				lock (sync) {
					long now = Uptime;
					if (now >= end)
						return false;
					long wait = end - now;
					foreach (Message q in queue)
						wait = Math.Min(wait, Math.Max(0, q.When - now));
					if (wait > 0)
						Monitor.Wait(sync, (int)Math.Min(wait, until == null ? int.MaxValue : 50));
				}
			}
		}
	}

	[Register("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
		public Handler() : this(Looper.MyLooper())
		{
		}

		public Handler(Looper looper)
		{
			if (looper == null)
				throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()");
			Looper = looper;
		}

		public Looper Looper { get; private set; }

		public bool Post(Action action)
		{
			return PostDelayed(action, 0);
		}

		public bool Post(Java.Lang.IRunnable runnable)
		{
			return PostDelayed(runnable.Run, 0);
		}

		public bool PostDelayed(Action action, long delayMillis)
		{
			Looper.Post(action, delayMillis, this);
			return true;
		}

		public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis)
		{
			Looper.Post(runnable.Run, delayMillis, this, runnable);
			return true;
		}

		public void RemoveCallbacks(Action action)
		{
			Looper.Remove(this, action, null);
		}

		public void RemoveCallbacks(Java.Lang.IRunnable runnable)
		{
			Looper.Remove(this, null, runnable);
		}

		public void RemoveCallbacksAndMessages(Java.Lang.Object token)
		{
			Looper.Remove(this, null, token);
		}
	}
}
