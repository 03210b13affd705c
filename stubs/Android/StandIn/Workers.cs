// Stand-in helper (not Android API): counts the app's background threads at work, so that the device and the tests
// can wait until the app has settled.
using System;
using System.Threading;

namespace StandIn
{
	internal static class Workers
	{
		static int busy;

		internal static bool Idle
		{
			get { return Volatile.Read(ref busy) == 0; }
		}

		internal static void Begin()
		{
			Interlocked.Increment(ref busy);
		}

		internal static void End()
		{
			Interlocked.Decrement(ref busy);
		}
	}
}
