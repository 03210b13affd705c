// Stand-in for java.util.Timer and TimerTask: one real timer thread per Timer runs the scheduled tasks in
// order of their due time; Cancel drops the tasks not yet run.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Runtime;

namespace Java.Util
{
	[Register("java/util/TimerTask", DoNotGenerateAcw = true)]
	public abstract class TimerTask : Java.Lang.Object, Java.Lang.IRunnable
	{
		internal const int Virgin = 0, Scheduled = 1, Executed = 2, Cancelled = 3;
		internal int state;
		internal long due;

		protected TimerTask()
		{
		}

		protected TimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract void Run();

		/// <summary>True when this prevented a scheduled run, as in Java.</summary>
		public bool Cancel()
		{
			lock (this) {
				bool pending = state == Scheduled;
				state = Cancelled;
				return pending;
			}
		}
	}

	[Register("java/util/Timer", DoNotGenerateAcw = true)]
	public class Timer : Java.Lang.Object
	{
		readonly List<TimerTask> queue = new List<TimerTask>();
		readonly Stopwatch clock = Stopwatch.StartNew();
		System.Threading.Thread thread;
		bool cancelled;

		public Timer()
		{
		}

		public void Schedule(TimerTask task, long delay)
		{
			if (delay < 0)
				throw new Java.Lang.IllegalArgumentException("Negative delay.");
			lock (queue) {
				if (cancelled)
					throw new Java.Lang.IllegalStateException("Timer already cancelled.");
				lock (task) {
					if (task.state != TimerTask.Virgin)
						throw new Java.Lang.IllegalStateException("Task already scheduled or cancelled");
					task.state = TimerTask.Scheduled;
					task.due = clock.ElapsedMilliseconds + delay;
				}
				queue.Add(task);
				if (thread == null) {
					thread = new System.Threading.Thread(Loop) { IsBackground = true, Name = "Timer" };
					thread.Start();
				}
				System.Threading.Monitor.PulseAll(queue);
			}
		}

		/// <summary>Drops every task not yet run and ends the timer thread; a running task finishes.</summary>
		public void Cancel()
		{
			lock (queue) {
				cancelled = true;
				queue.Clear();
				System.Threading.Monitor.PulseAll(queue);
			}
		}

		void Loop()
		{
			while (true) {
				TimerTask next = null;
				lock (queue) {
					while (next == null) {
						if (cancelled)
							return;
						queue.RemoveAll(t => t.state == TimerTask.Cancelled);
						if (queue.Count == 0) {
							System.Threading.Monitor.Wait(queue);
							continue;
						}
						TimerTask first = queue[0];
						foreach (TimerTask t in queue)
							if (t.due < first.due)
								first = t;
						long wait = first.due - clock.ElapsedMilliseconds;
						if (wait > 0) {
							System.Threading.Monitor.Wait(queue, TimeSpan.FromMilliseconds(wait));
							continue;
						}
						queue.Remove(first);
						lock (first) {
							if (first.state == TimerTask.Scheduled) {
								first.state = TimerTask.Executed;
								next = first;
							}
						}
					}
				}
				next.Run();
			}
		}
	}
}
