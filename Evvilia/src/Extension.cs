using System;
using System.Globalization;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// Date conversions shared by the database and the server, which both store dates as
	/// "yyyy-MM-ddTHH:mm:ss".
	/// </summary>
	public static class Extension
	{
		public const string DATE_FORMAT = "yyyy-MM-ddTHH:mm:ss";
		
		private static readonly DateTime EPOCH = new DateTime(1970, 1, 1);
		
		public static string ConvertToString(this DateTime date)
		{
			return date.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// A null or empty text gives DateTime.MinValue.
		/// </summary>
		public static DateTime ConvertToDateTime(this string date)
		{
			if (string.IsNullOrEmpty(date))
				return DateTime.MinValue;
			return DateTime.ParseExact(date, DATE_FORMAT, CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// The date is taken as UTC, as the server reads it.
		/// </summary>
		public static long ConvertToUnixTimestampSeconds(DateTime date)
		{
			return (long)(date - EPOCH).TotalSeconds;
		}
		
		/// <summary>
		/// "05.03.2014", or "05.03." with withoutYear.
		/// </summary>
		public static string ToShortDateStringWithZeros(this DateTime date, bool withoutYear = false)
		{
			return date.ToString(withoutYear ? "dd.MM." : "dd.MM.yyyy", CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Rounds up to the next whole 5 minutes, the step of the minute wheels: 10:05:00 stays,
		/// 10:05:01 and 10:07 give 10:10.
		/// </summary>
		public static DateTime RoundTimeUp(this DateTime date)
		{
			long step = TimeSpan.FromMinutes(5).Ticks;
			return new DateTime((date.Ticks + step - 1) / step * step, date.Kind);
		}
	}
}
