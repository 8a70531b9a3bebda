using System;
using MD.PersianDateTime;

namespace Dalnoro.Common
{
    public static class DateComparisonExtensions
    {
        public static bool IsAfterThan(this DateTime date, DateTime other)
        {
            return date > other;
        }
    }

    /// <summary>Month boundaries in the Persian calendar, for any caller (owner is not read).</summary>
    public static class RegionExtensions
    {
        public static PersianRegion Region(this object owner)
        {
            return PersianRegion.Instance;
        }
    }

    public sealed class PersianRegion
    {
        public static readonly PersianRegion Instance = new PersianRegion();

        /// <summary>The first day of the date's Persian month.</summary>
        public PersianDateTime[] DateStartOfMonth(PersianDateTime date)
        {
            return new[] { new PersianDateTime(date.Year, date.Month, 1) };
        }
    }
}
