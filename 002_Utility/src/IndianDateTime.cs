using System;

public class IndianDateTime
{
    public static DateTime Now
    {
        get
        {
            TimeZoneInfo INDIAN_ZONE = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
            DateTime utcTime = DateTime.Now;
            return TimeZoneInfo.ConvertTime(utcTime, INDIAN_ZONE);
        }
    }
    public static DateTime Today
    {
        get
        {
            TimeZoneInfo INDIAN_ZONE = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
            DateTime utcTime = DateTime.Now;
            return TimeZoneInfo.ConvertTime(utcTime, INDIAN_ZONE).Date;
        }
    }
    public static string ServerTimeZoneName
    {
        get
        {
            return TimeZone.CurrentTimeZone.StandardName;
        }
    }
}
