// Stand-in for android.location.Address: a place's address lines and coordinates.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Util;

namespace Android.Locations
{
	[Register("android/location/Address", DoNotGenerateAcw = true)]
	public class Address : Java.Lang.Object
	{
		readonly Dictionary<int, string> lines = new Dictionary<int, string>();

		public Address(Locale locale)
		{
			Locale = locale;
		}

		public Locale Locale { get; private set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }

		/// <summary>The largest index with a line, -1 when there is none.</summary>
		public int MaxAddressLineIndex
		{
			get { return lines.Count == 0 ? -1 : lines.Keys.Max(); }
		}

		public string GetAddressLine(int index)
		{
			if (index < 0)
				throw new Java.Lang.IllegalArgumentException("index = " + index + " < 0");
			string line;
			return lines.TryGetValue(index, out line) ? line : null;
		}

		public void SetAddressLine(int index, string line)
		{
			if (index < 0)
				throw new Java.Lang.IllegalArgumentException("index = " + index + " < 0");
			if (line == null)
				lines.Remove(index);
			else
				lines[index] = line;
		}
	}
}
