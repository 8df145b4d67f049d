/*
 * Inclusive range checks for uint, int, float and double as extension methods, all routed through
 * one generic comparer. The static ThrowException switch is false by default and is shared by
 * every caller. It decides whether an out-of-range value returns false or throws
 * ArgumentOutOfRangeException.
 */
using System;

namespace Dorvinex
{
    public static class RangeChecker
    {
        public static bool ThrowException;

        private static bool InRange<T>(T value, T min, T max)
            where T : IComparable
        {
            bool output = true;
            // Max is tested first, so when min is greater than max, a value above max is reported
            // against max. For example, 11.InRange(1, 10) is false and 10.InRange(1, 10) is true.
            if (value.CompareTo(max) > 0)
            {
                if (ThrowException)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), value + " is greater than " + max);
                }
                output = false;
            }
            else if (value.CompareTo(min) < 0)
            {
                if (ThrowException)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), value + " is less than " + min);
                }
                output = false;
            }
            return output;
        }

        public static bool InRange(this uint value, uint min, uint max)
        {
            return InRange<uint>(value, min, max);
        }

        public static bool InRange(this uint value, uint max)
        {
            // A uint is never below 0, so this form can only fail on max.
            return InRange<uint>(value, 0, max);
        }

        public static bool InRange(this int value, int min, int max)
        {
            return InRange<int>(value, min, max);
        }

        public static bool InRange(this float value, float min, float max)
        {
            return InRange<float>(value, min, max);
        }

        public static bool InRange(this double value, double min, double max)
        {
            return InRange<double>(value, min, max);
        }
    }
}
