// Stand-in for java.util.Locale: language and country codes, and the process-wide default locale (at start
// the machine's culture, English where it names none).
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Util
{
	[Register("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		static Locale current;

		public Locale(string language) : this(language, "")
		{
		}

		public Locale(string language, string country)
		{
			if (language == null || country == null)
				throw new Java.Lang.NullPointerException();
			Language = language.ToLowerInvariant();
			Country = country.ToUpperInvariant();
		}

		public string Language { get; private set; }
		public string Country { get; private set; }

		public static Locale Default
		{
			get
			{
				if (current == null) {
					CultureInfo c = CultureInfo.CurrentCulture;
					string region = "";
					try {
						if (!c.IsNeutralCulture && c.Name.Length > 0)
							region = new RegionInfo(c.Name).TwoLetterISORegionName;
					} catch (ArgumentException) {
					}
					current = c.Name.Length == 0 ? new Locale("en", "") : new Locale(c.TwoLetterISOLanguageName, region);
				}
				return current;
			}
			set
			{
				if (value == null)
					throw new Java.Lang.NullPointerException("Can't set default locale to NULL");
				current = value;
			}
		}

		public override bool Equals(object obj)
		{
			Locale other = obj as Locale;
			return other != null && other.Language == Language && other.Country == Country;
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public override string ToString()
		{
			return Country.Length == 0 ? Language : Language + "_" + Country;
		}
	}
}
