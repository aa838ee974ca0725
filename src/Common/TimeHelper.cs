/*
 * Unix time stamps (seconds) for the date ranges of search queries.
 */
using System;

namespace Common
{
    public class TimeHelper
    {
        public static long GetCurrDayStamp()
        {
            return Stamp(DateTime.Now);
        }

        public static long GetNearlyAWeekStamp()
        {
            return Stamp(DateTime.Now.AddDays(-7));
        }

        public static long GetNearlyAMonthStamp()
        {
            return Stamp(DateTime.Now.AddMonths(-1));
        }

        private static long Stamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
