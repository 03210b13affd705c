// Stand-in for android.app.PendingIntent: an intent to start an activity or service or to send a broadcast later.
// Its identity is the kind, request code and intent (action, data, type, component, categories; not the extras), as on
// Android: getting one equal to a live one returns that one (UpdateCurrent takes the new extras, CancelCurrent ends it).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		NoCreate = 0x20000000,
		CancelCurrent = 0x10000000,
		UpdateCurrent = 0x08000000,
	}

	[Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		enum Kind { Activity, Broadcast, Service }

		static readonly List<PendingIntent> live = new List<PendingIntent>();
		readonly Kind kind;
		readonly int requestCode;
		readonly bool oneShot;

		PendingIntent(Kind kind, int requestCode, Intent intent, bool oneShot)
		{
			this.kind = kind;
			this.requestCode = requestCode;
			this.oneShot = oneShot;
			Intent = intent;
		}

		/// <summary>A copy of the intent this sends.</summary>
		internal Intent Intent { get; private set; }

		internal bool Canceled { get; private set; }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(Kind.Activity, context, requestCode, intent, flags);
		}

		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(Kind.Broadcast, context, requestCode, intent, flags);
		}

		public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(Kind.Service, context, requestCode, intent, flags);
		}

		static PendingIntent Get(Kind kind, Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			lock (live) {
				PendingIntent old = live.Find(p => p.kind == kind && p.requestCode == requestCode && p.Intent.FilterEquals(intent));
				if (old != null && (flags & PendingIntentFlags.CancelCurrent) != 0) {
					old.Cancel();
					old = null;
				}
				if (old != null) {
					if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
						old.Intent.ReplaceExtras(intent);
					return old;
				}
				if ((flags & PendingIntentFlags.NoCreate) != 0)
					return null;
				var created = new PendingIntent(kind, requestCode, new Intent(intent), (flags & PendingIntentFlags.OneShot) != 0);
				live.Add(created);
				return created;
			}
		}

		public void Cancel()
		{
			lock (live) {
				Canceled = true;
				live.Remove(this);
			}
		}

		/// <summary>Carries out the intent: starts the activity or service, or sends the broadcast. A canceled one does nothing.</summary>
		public void Send()
		{
			if (Canceled)
				return;
			if (oneShot)
				Cancel();
			var intent = new Intent(Intent);
			Context context = Application.Context;
			switch (kind) {
			case Kind.Activity: context.StartActivity(intent); break;
			case Kind.Broadcast: context.SendBroadcast(intent); break;
			case Kind.Service: context.StartService(intent); break;
			}
		}

		public override bool Equals(object obj)
		{
			var o = obj as PendingIntent;
			return o != null && (o == this || o.kind == kind && o.requestCode == requestCode && o.Intent.FilterEquals(Intent));
		}

		public override int GetHashCode()
		{
			return requestCode ^ (int)kind;
		}

		public override string ToString()
		{
			return "PendingIntent{" + kind + " #" + requestCode + " " + Intent + "}";
		}
	}
}
