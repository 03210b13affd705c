// Stand-in for android.media.MediaPlayer: nothing sounds here, so it records what it was asked to play.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
	[Register("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public partial class MediaPlayer : Java.Lang.Object
	{
		/// <summary>Every sound played in this process, by its resource id, oldest first.</summary>
		public static readonly List<int> Played = new List<int>();

		public MediaPlayer()
		{
		}

		protected MediaPlayer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int ResourceId { get; private set; }
		public bool IsPlaying { get; private set; }

		public static MediaPlayer Create(Context context, int resid)
		{
			return new MediaPlayer { ResourceId = resid };
		}

		public void Start()
		{
			IsPlaying = true;
			lock (Played)
				Played.Add(ResourceId);
		}

		public void Stop()
		{
			IsPlaying = false;
		}

		public void Release()
		{
			IsPlaying = false;
		}
	}
}
