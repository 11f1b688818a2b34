/*
 * Gives the current time and date converted into the India time zone, found by its Windows id with
 * a fallback to the IANA id, and reports the server's own standard zone name.
 */
using System;

public class IndianDateTime
{
    // Windows names the zone "India Standard Time"; Mono on Linux knows it as "Asia/Kolkata".
    private static TimeZoneInfo IndianZone
    {
        get
        {
            try { return TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"); }
            catch (TimeZoneNotFoundException) { return TimeZoneInfo.FindSystemTimeZoneById("Asia/Kolkata"); }
        }
    }
    public static DateTime Now
    {
        get
        {
            TimeZoneInfo INDIAN_ZONE = IndianZone;
            DateTime utcTime = DateTime.Now;
            // DateTime.Now has Local kind, so ConvertTime shifts it from the machine's zone into
            // India time.
            return TimeZoneInfo.ConvertTime(utcTime, INDIAN_ZONE);
        }
    }
    public static DateTime Today
    {
        get
        {
            TimeZoneInfo INDIAN_ZONE = IndianZone;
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
