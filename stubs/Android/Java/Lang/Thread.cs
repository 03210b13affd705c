// Stand-in for java.lang.Thread and java.lang.Runnable: Start runs the body on a real background thread.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Runnable", DoNotGenerateAcw = true)]
	public sealed class Runnable : Object, IRunnable
	{
		readonly Action handler;

		public Runnable(Action handler)
		{
			this.handler = handler;
		}

		public void Run()
		{
			handler();
		}
	}

	[Register("java/lang/Thread", DoNotGenerateAcw = true)]
	public partial class Thread : Object, IRunnable
	{
		readonly IRunnable target;
		readonly Action handler;
		System.Threading.Thread thread;

		public Thread()
		{
		}

		public Thread(Action runHandler)
		{
			handler = runHandler;
		}

		public Thread(IRunnable runnable)
		{
			target = runnable;
		}

		public bool IsAlive
		{
			get { return thread != null && thread.IsAlive; }
		}

		public virtual void Run()
		{
			if (handler != null)
				handler();
			else if (target != null)
				target.Run();
		}

		/// <summary>Starts the thread once, as Java does (a second Start throws IllegalThreadStateException).</summary>
		public void Start()
		{
			lock (this) {
				if (thread != null)
					throw new IllegalThreadStateException("Thread already started");
				thread = new System.Threading.Thread(() => {
					try {
						Run();
					} finally {
						StandIn.Workers.End();
					}
				}) { IsBackground = true };
			}
			StandIn.Workers.Begin();
			thread.Start();
		}

		public static void Sleep(long time)
		{
			System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(time));
		}
	}
}
