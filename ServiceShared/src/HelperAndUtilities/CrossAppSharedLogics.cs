/*
 * Translates raw readings from attendance devices into the application's own status and date
 * values. One method maps a producer-specific in/out code to a status constant. Another does the
 * same for codes read from plain text files. A third splits a hardware date and an HHmmss-style
 * time into a date/time pair, carrying times past 23:59:59 into the next day. All three are
 * stateless static helpers, so callers may use them in any order, and any code missing from a
 * table yields the not-accessible status instead of an exception.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.HelperAndUtilities
{
    public static class CrossAppSharedLogics
    {
        /// <summary>
        /// Maps a device's raw in/out code to a Dalnoro status according to its maker; the same code
        /// can mean different things for different makers, so the producer decides which table
        /// applies.
        /// </summary>
        public static short ConvertClockStatusDalnoroStatus(short ioType, ProducerEnumeration producer)
        {
            // Fallback returned when the producer has no table here or the code is not in its
            // table; for example, code 5 from the first producer group breaks out of its switch
            // and reaches the final return as NotAccessible.
            var def = DalnoroDefinitions.Status.NotAccessible;

            // Each producer case either returns from its inner switch or breaks out to the
            // fallback, so an unmatched code never falls into another producer's table.
            switch (producer)
            {
                case ProducerEnumeration.ZkSoftware:
                case ProducerEnumeration.SarpandSoftware: 
                    switch (ioType)
                    {
                        case 0:
                            return DalnoroDefinitions.Status.In; 
                        case 1:
                            return DalnoroDefinitions.Status.Out; 
                    }
                    break;
                // This table accepts several codes for each direction: 0, 2 and 14 mean in, and 1,
                // 3 and 15 mean out.
                case ProducerEnumeration.ZeusSoftClient: 
                    switch (ioType)
                    {
                        case 0: 
                        case 2:
                        case 14:
                            return DalnoroDefinitions.Status.In; 
                        case 1: 
                        case 3:
                        case 15:
                            return DalnoroDefinitions.Status.Out; 
                    }
                    break;
                case ProducerEnumeration.SakhtAfzarFanvaranSoftware: 
                    switch (ioType)
                    {
                        case 0:
                        case 6: 
                            return DalnoroDefinitions.Status.In; 
                        case 1:
                        case 2:
                        case 3:
                            return DalnoroDefinitions.Status.Out; 
                    }
                    break;
                case ProducerEnumeration.MorattabSoftware:
                    switch (ioType)
                    {
                        case 0: 
                            return DalnoroDefinitions.Status.In; 
                        case 1:
                        case 4: 
                            return DalnoroDefinitions.Status.Out; 
                    }
                    break; 
                case ProducerEnumeration.RayaneTejarat:
                case ProducerEnumeration.PayaPardazRayaneTejaratSoftware:
                case ProducerEnumeration.SazanSoftware:
                    switch (ioType)
                    {
                        case 0:
                            return DalnoroDefinitions.Status.In;
                        case 1:
                        case 2:
                            return DalnoroDefinitions.Status.Out;
                    }
                    break;
                // This producer is the only one whose codes can map to HourlyLeave, through codes
                // 2, 12, 13 and 14.
                case ProducerEnumeration.MhrDesign:
                    switch (ioType)
                    {
                        case 0:
                        case 3: 
                        case 4:
                        case 5: 
                        case 6: 
                        case 7: 
                        case 8:
                        case 9:
                        case 10:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                            return DalnoroDefinitions.Status.In;
                        case 1:
                        case 11: 
                            return DalnoroDefinitions.Status.Out;
                        case 2:
                        case 12: 
                        case 13:
                        case 14:
                            return DalnoroDefinitions.Status.HourlyLeave;
                    }
                    break;
                // This table tells apart the reasons for leaving and returning (meal, work,
                // praying) but has no entry for a plain out, so code 1 from this producer returns
                // NotAccessible.
                case ProducerEnumeration.ArvinSystemSoftware:
                    switch (ioType)
                    {
                        case 0:
                            return DalnoroDefinitions.Status.In;
                        case 3:
                            return DalnoroDefinitions.Status.OutMeal;
                        case 4:
                            return DalnoroDefinitions.Status.InMeal;
                        case 5:
                            return DalnoroDefinitions.Status.OutWork;
                        case 6:
                            return DalnoroDefinitions.Status.InWork;
                        case 7:
                            return DalnoroDefinitions.Status.OutPraying;
                        case 8:
                        case 9: 
                        case 10:
                            return DalnoroDefinitions.Status.InPraying;
                        case 11:
                            return DalnoroDefinitions.Status.OutGold;
                    }
                    break;
            }

            return def;
        }

        /// <summary>
        /// تبدیل وضعیت فایل های متنی قابل خواندن به وضعیت کارا
        /// </summary>
        public static short ConvertFreeFileFormatDalnoroStatus(short ioType)
        {
            // Unlike the producer tables, this mapping takes no producer: codes 0 to 5 are kinds
            // of entry, 10 to 13 are kinds of exit, and 6 to 9, negatives or anything above 13
            // return NotAccessible.
            var def = DalnoroDefinitions.Status.NotAccessible;

            switch (ioType)
            {
                case 0:
                    return DalnoroDefinitions.Status.In;
                case 1:
                    return DalnoroDefinitions.Status.InPraying;
                case 2:
                    return DalnoroDefinitions.Status.InMeal;
                case 3:
                    return DalnoroDefinitions.Status.InWork;
                case 4:
                    return DalnoroDefinitions.Status.InPublic;
                case 5:
                    return DalnoroDefinitions.Status.InOrgOut;
                case 10:
                    return DalnoroDefinitions.Status.Out;
                case 11:
                    return DalnoroDefinitions.Status.OutPraying;
                case 12:
                    return DalnoroDefinitions.Status.OutMeal;
                case 13:
                    return DalnoroDefinitions.Status.OutWork;
            }
            return def;
        }

        /// <summary>
        /// Converts the hardware date time to dalnoro date time.
        /// </summary>
        /// <param name="datePersian">The date persian.</param>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        public static int[] ConvertHardwareDateTimeToDalnoroDateTime(int datePersian, int time)
        {
            // A time above 235959 places the punch past the end of the given day, so the date is
            // rolled forward one day through the date extension methods. For example, date D with
            // time 243000 becomes D plus one day.
            var dt = time > 235959 ? datePersian.ToPdt().AddDays(+1).ToInt() : datePersian;
            // The same condition subtracts 24 hours in HHmmss form, so 243000 becomes 3000, which
            // is 00:30:00. Only one day is ever carried, and times at or below 235959 pass through
            // unchanged.
            var t = time > 235959 ? time - 240000 : time;
            // The result always has two elements: index 0 holds the possibly advanced date and
            // index 1 the adjusted time.
            var dateTime = new int[2];
            dateTime[0] = dt;
            dateTime[1] = t;
            return dateTime;
        }
    }
}
