// Stand-in for java.nio.channels.FileChannel: the channel of a file stream (size, transfer, close).
using System;
using System.IO;
using Android.Runtime;

namespace Java.Nio.Channels
{
	[Register("java/nio/channels/FileChannel", DoNotGenerateAcw = true)]
	public class FileChannel : Java.Lang.Object
	{
		readonly FileStream stream;
		bool closed;

		internal FileChannel(FileStream stream)
		{
			this.stream = stream;
		}

		void Check()
		{
			if (closed)
				throw new Java.IO.IOException("ClosedChannelException");
		}

		public long Size()
		{
			Check();
			return stream.Length;
		}

		/// <summary>Copies up to count bytes from src (at its position, which advances) into this file at
		/// position, without moving this channel's position; nothing when position is past the end.</summary>
		public long TransferFrom(FileChannel src, long position, long count)
		{
			Check();
			src.Check();
			if (position < 0 || count < 0)
				throw new Java.Lang.IllegalArgumentException("position or count negative");
			if (position > stream.Length)
				return 0;
			long keep = stream.Position, done = 0;
			byte[] buffer = new byte[81920];
			stream.Position = position;
			while (done < count) {
				int n = src.stream.Read(buffer, 0, (int)System.Math.Min(buffer.Length, count - done));
				if (n <= 0)
					break;
				stream.Write(buffer, 0, n);
				done += n;
			}
			stream.Flush();
			stream.Position = keep;
			return done;
		}

		public void Close()
		{
			if (closed)
				return;
			closed = true;
			stream.Dispose();
		}
	}
}
