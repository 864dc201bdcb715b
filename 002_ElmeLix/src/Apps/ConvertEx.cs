/*
 * Turns database field values into numbers or strings, returning 0 or an empty string for DBNull
 * instead of letting Convert throw.
 */
using System;

namespace ElmeLix.Apps
{
	public class ConvertEx
	{
		public static int ToInt32(object value)
		{
			// Only DBNull is screened; any other value goes to Convert, so a string like "abc"
			// still throws FormatException.
			if (value!=System.DBNull.Value)
				return Convert.ToInt32(value);
			return 0;
		}

		public static long ToInt64(object value)
		{
			if (value!=System.DBNull.Value)
				return Convert.ToInt64(value);
			return 0;
		}

		public static float ToSingle(object value)
		{
			if (value!=System.DBNull.Value)
				return Convert.ToSingle(value);
			return 0;
		}

		public static double ToDouble(object value)
		{
			if (value!=System.DBNull.Value)
				return Convert.ToDouble(value);
			return 0;
		}
		
		public static string ToString(object value)
		{
			if (value!=System.DBNull.Value)
				return Convert.ToString(value);
			return "";
		}
	}
}
