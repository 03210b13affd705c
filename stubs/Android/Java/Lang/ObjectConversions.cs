// Stand-in for Xamarin.Android's conversions of Java.Lang.Object from and to C# values: a value becomes its
// boxed Java object (Integer, Long, Boolean, String) and converts back to the same value.
using System;

namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object(int value)
		{
			return new Integer(value);
		}

		public static implicit operator Object(long value)
		{
			return new Long(value);
		}

		public static implicit operator Object(bool value)
		{
			return new Boolean(value);
		}

		public static implicit operator Object(string value)
		{
			return value == null ? null : new String(value);
		}

		public static explicit operator int(Object value)
		{
			return Number(value).IntValue();
		}

		public static explicit operator long(Object value)
		{
			return Number(value).LongValue();
		}

		public static explicit operator bool(Object value)
		{
			if (value is Boolean)
				return ((Boolean)value).BooleanValue();
			throw new InvalidCastException("java.lang.ClassCastException: " + value.GetType().Name + " cannot be cast to java.lang.Boolean");
		}

		public static explicit operator string(Object value)
		{
			return value == null ? null : value.ToString();
		}

		static Number Number(Object value)
		{
			if (value is Number)
				return (Number)value;
			throw new InvalidCastException("java.lang.ClassCastException: " + value.GetType().Name + " cannot be cast to java.lang.Number");
		}
	}
}
