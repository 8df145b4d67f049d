/*
 * Converts between a count of whole seconds since 1 January 2000 and a .NET DateTime, either
 * through an instance wrapping a uint or through the static helpers.
 */
using System;

namespace Dorvinex
{
    public class AldatorTime
    {
        /// <summary>
        /// Seconds from 1 January of year 1 to 1 January 2000, the same value GetOffset computes.
        /// For example, GetDotNetTime(86400) yields 2 January 2000 00:00.
        /// </summary>
        private const long SECONDS_OFFSET = 63082281600L;
        private readonly uint _AldatorTime;

        public AldatorTime(uint aldatorTime)
        {
            _AldatorTime = aldatorTime;
        }

        public DateTime ToDotNetDateTime()
        {
            return GetDotNetTime(_AldatorTime);
        }

        public static DateTime GetDotNetTime(uint aldatorTime)
        {
            return new DateTime((aldatorTime + SECONDS_OFFSET) * TimeSpan.TicksPerSecond);
        }

        public static int GetAldatorTime(DateTime dotNetTime)
        {
			// Integer division drops any sub-second ticks.
			return (int)((dotNetTime.Ticks / TimeSpan.TicksPerSecond) - SECONDS_OFFSET);
        }

        private static long GetOffset()
        {
            DateTime dt = new DateTime(1,1,1);
            DateTime dt2 = new DateTime(2000, 1, 1);
            return (long)(dt2.Subtract(dt)).TotalSeconds;
        }
    }
}
