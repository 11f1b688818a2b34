/*
 * Shared sentinel values that other code can compare against to mark a missing int, decimal,
 * string, date or time value.
 */
using System;
namespace BOL
{
    public static class NullValue
    {
        public static int intNull = -987654;
        public static int decimalNull = -987654;
        public static string stringNull = "ZstringNull";
        public static DateTime datetimeNull = new DateTime(1800, 01, 02, 03, 04, 05, 06);
        public static TimeSpan timeNull = new TimeSpan(1);
    }
}
