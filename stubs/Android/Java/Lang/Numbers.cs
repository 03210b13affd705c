// Stand-in for java.lang.Number, Integer, Long and Boolean: boxed values with Java's equality and text.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract class Number : Object
	{
		public abstract int IntValue();
		public abstract long LongValue();
		public abstract double DoubleValue();

		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == GetType() && ((Number)obj).LongValue() == LongValue();
		}

		public override int GetHashCode()
		{
			return LongValue().GetHashCode();
		}

		public override string ToString()
		{
			return LongValue().ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	[Register("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Number
	{
		readonly int value;

		public Integer(int value)
		{
			this.value = value;
		}

		public override int IntValue() { return value; }
		public override long LongValue() { return value; }
		public override double DoubleValue() { return value; }
	}

	[Register("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Number
	{
		readonly long value;

		public Long(long value)
		{
			this.value = value;
		}

		public override int IntValue() { return (int)value; }
		public override long LongValue() { return value; }
		public override double DoubleValue() { return value; }
	}

	[Register("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		readonly bool value;

		public Boolean(bool value)
		{
			this.value = value;
		}

		public bool BooleanValue()
		{
			return value;
		}

		public override bool Equals(object obj)
		{
			return obj is Boolean && ((Boolean)obj).value == value;
		}

		public override int GetHashCode()
		{
			return value ? 1231 : 1237;
		}

		public override string ToString()
		{
			return value ? "true" : "false";
		}
	}
}
