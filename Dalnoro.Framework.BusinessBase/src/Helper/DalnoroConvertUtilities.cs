namespace Dalnoro.Framework.BusinessBase.Helper
{
    using System;

    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    using MD.PersianDateTime;

    /// <summary>
    /// Conversions the self-service data organizer DTOs show their values through
    /// </summary>
    public static class DalnoroConvertUtilities
    {
        /// <summary>
        /// Minutes in the show format of the other time views, hour * 1000 + minute: 510 gives 8030.
        /// </summary>
        public static int DisplayTime(int minutes)
        {
            return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(minutes);
        }

        /// <summary>
        /// The Persian date of a Gregorian date.
        /// </summary>
        public static PersianDateTime ConvertMiladiDateToPersianDate(DateTime miladiDate)
        {
            return new PersianDateTime(miladiDate);
        }

        /// <summary>
        /// The Persian date of a Gregorian date written as a yyyymmdd number, so 20230605 gives 1402/03/15.
        /// </summary>
        public static PersianDateTime ConvertMiladiDateToPersianDate(int miladiDate)
        {
            return ConvertMiladiDateToPersianDate(new DateTime(miladiDate / 10000, miladiDate / 100 % 100, miladiDate % 100));
        }
    }
}
