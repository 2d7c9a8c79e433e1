/*
 * Rounds a DateTime down to its hour or up to its day's last tick, and counts whole days, hours or
 * minutes between two times.
 */
using System;

namespace Valmetor.WebSignIn.Extensions
{
    public enum DateInterval
    {
        Day,
        Hour,
        Minute
    }

    public static class DateTimeExtensions
    {
        public static DateTime ToStartOfHour(this DateTime value)
        {
            // Minutes, seconds and ticks drop (8:47:12.5 gives 8:00:00), and Kind is kept.
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0, value.Kind);
        }

        public static DateTime ToEndOfTheDay(this DateTime value)
        {
            return value.Date.AddDays(1).AddTicks(-1);
        }

        /// <summary>
        /// Whole intervals from start to end: 8:00 to 9:59 is 1 hour, the 1st to the 3rd at 23:59
        /// is 2 days.
        /// </summary>
        public static long DateDiff(this DateTime start, DateTime end, DateInterval interval)
        {
            // The cast truncates toward zero, so an end 90 minutes before start gives -1 hour;
            // intervals not listed count minutes.
            var span = end - start;
            switch (interval)
            {
                case DateInterval.Day:
                    return (long)span.TotalDays;
                case DateInterval.Hour:
                    return (long)span.TotalHours;
                default:
                    return (long)span.TotalMinutes;
            }
        }
    }
}
