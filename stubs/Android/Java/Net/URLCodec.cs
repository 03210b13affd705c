// Stand-in for java.net.URLEncoder and URLDecoder: the HTML form encoding with Java's rules (letters, digits
// and ".-*_" stay, a space is "+", everything else is %XX of its UTF-8 bytes, hex in upper case).
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Java.Net
{
	[Register("java/net/URLEncoder", DoNotGenerateAcw = true)]
	public class URLEncoder : Java.Lang.Object
	{
		public static string Encode(string s)
		{
			return Encode(s, "UTF-8");
		}

		public static string Encode(string s, string charsetName)
		{
			var sb = new StringBuilder(s.Length);
			foreach (byte b in Encoding.GetEncoding(charsetName).GetBytes(s)) {
				char c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '*' || c == '_')
					sb.Append(c);
				else if (c == ' ')
					sb.Append('+');
				else
					sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}
	}

	[Register("java/net/URLDecoder", DoNotGenerateAcw = true)]
	public class URLDecoder : Java.Lang.Object
	{
		public static string Decode(string s)
		{
			return Decode(s, "UTF-8");
		}

		/// <summary>"+" is a space and each run of %XX is decoded as bytes of the charset; a broken escape
		/// throws IllegalArgumentException, as in Java.</summary>
		public static string Decode(string s, string enc)
		{
			Encoding encoding = Encoding.GetEncoding(enc);
			var sb = new StringBuilder(s.Length);
			var bytes = new List<byte>();
			for (int i = 0; i < s.Length; ) {
				if (s[i] == '%') {
					bytes.Clear();
					while (i < s.Length && s[i] == '%') {
						if (i + 2 >= s.Length)
							throw new Java.Lang.IllegalArgumentException("URLDecoder: Incomplete trailing escape (%) pattern");
						int v;
						if (!int.TryParse(s.Substring(i + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out v))
							throw new Java.Lang.IllegalArgumentException("URLDecoder: Illegal hex characters in escape (%) pattern");
						bytes.Add((byte)v);
						i += 3;
					}
					sb.Append(encoding.GetString(bytes.ToArray()));
				} else {
					sb.Append(s[i] == '+' ? ' ' : s[i]);
					i++;
				}
			}
			return sb.ToString();
		}
	}
}
