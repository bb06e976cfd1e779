/*
 * Turns a count of seconds from the Unix epoch into local time, held in time.
 */
using System;

public class MyDateTime
{
    public DateTime time;
    public MyDateTime(int seconds)
    {
        DateTime starttime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        time = starttime.AddSeconds(seconds);
        DateTime.SpecifyKind(time, DateTimeKind.Unspecified);
    }
}
