// Stand-in for android.content.BroadcastReceiver: each broadcast makes a new receiver of the named component (or of
// every manifest receiver whose intent filter takes the action) and calls OnReceive on the UI looper.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver()
		{
		}

		protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract void OnReceive(Context context, Intent intent);

		internal static void Send(Intent intent)
		{
			IEnumerable<Type> targets = intent.Component != null ? new[] { intent.Component.Type } : StandIn.Device.Receivers(intent.Action);
			foreach (Type type in targets.Where(t => t != null).ToList()) {
				var copy = new Intent(intent);
				Looper.Post(() => ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application.Context, copy));
			}
		}
	}
}
