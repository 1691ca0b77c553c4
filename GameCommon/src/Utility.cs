/*
 * Converts strings to typed values. Each converter returns its supplied default for null or empty
 * input and otherwise defers to Convert or Enum.Parse, which throw on text they cannot read.
 * StringToGeneral dispatches to these converters by type.
 */
using System;

namespace GameCommon
{
	public static class Utility
	{
		public static int StringToInt32(string val, int defaultVal = 0)
		{
			if (string.IsNullOrEmpty(val)) return defaultVal;
			// "12" gives 12, "12.5" throws FormatException and "3000000000" throws
			// OverflowException.
			return Convert.ToInt32(val);
		}
		public static uint StringToUInt32(string val, uint defaultVal = 0)
		{
			if (string.IsNullOrEmpty(val)) return defaultVal;
			return Convert.ToUInt32(val);
		}
		public static float StringToSingle(string val, float defaultVal = 0.0f)
		{
			if (string.IsNullOrEmpty(val)) return defaultVal;
			// Convert.ToSingle reads the decimal separator of the current culture.
			return Convert.ToSingle(val);
		}
		public static string StringToString(string val, string defaultVal = "")
		{
			if (string.IsNullOrEmpty(val)) return defaultVal;
			return Convert.ToString(val);
		}
		public static bool StringToBoolean(string val, bool defaultVal = false)
		{
			if (string.IsNullOrEmpty(val)) return defaultVal;
			return Convert.ToBoolean(val);
		}
		public static T StringToEnum<T>(string val, T defaultVal = default(T))
		{
			if (string.IsNullOrEmpty(val)) return defaultVal;
			// Case is ignored, and numeric strings parse even when no member has that value.
			return (T)Enum.Parse(typeof(T), val, true);
		}
		public static T StringToGeneral<T>(string val, T defaultVal = default(T))
		{
			object defaultValue = defaultVal;
			object retVal = null;

			var tType = typeof(T);
			// Only these five exact types are handled; any other T, enums included, throws
			// NotSupportedException even for empty input.
			if (tType == typeof(int))
			{
				retVal = StringToInt32(val, (int)defaultValue);
			}
			else if (tType == typeof(uint))
			{
				retVal = StringToUInt32(val, (uint)defaultValue);
			}
			else if (tType == typeof(float))
			{
				retVal = StringToSingle(val, (float)defaultValue);
			}
			else if (tType == typeof(bool))
			{
				retVal = StringToBoolean(val, (bool)defaultValue);
			}
			else if (tType == typeof(string))
			{
				retVal = StringToString(val, (string)defaultValue);
			}
			else
			{
				throw new NotSupportedException(string.Format("Not Support Type: {0} Convert!", tType.Name));
			}

			return (T)retVal;
		}
	}
}
