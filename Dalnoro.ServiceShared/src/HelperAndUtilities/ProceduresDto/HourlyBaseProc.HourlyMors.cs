/*
 * Exposes per-day hourly counters and totals as protected properties that read and write the
 * current day record held in employeeWorkData.CurrentDayData. Each getter fetches CurrentDayData
 * again on every access, so it always reflects whichever day record is current at the moment of
 * the call. When there is no current day, getters fall back to a 32-bit integer read from
 * EmbeddedBlobReader, and setters discard the value. The fallback offsets run from 2400 to 2484 in
 * steps of 4, one slot per property in declaration order. The byte properties come first, then the
 * int totals, then the Valid totals.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {

        #region بخش مربوط به متغیر های برون داده
        /// <summary>
        /// The getter and setter each re-read CurrentDayData instead of caching it. A value set
        /// while no day is current is lost, and a later read returns the blob fallback rather than
        /// that value. Example: setting 5 while CurrentDayData is null and then reading gives
        /// whatever is stored at offset 2400.
        /// </summary>
        protected byte CountHourlyWithSalary2
        {
            get
            {

                // Fetched fresh so that switching the current day between accesses redirects reads
                // and writes to the new day without any reset step.
                var DayInfo = employeeWorkData.CurrentDayData;
                // A null day takes the blob path. The 32-bit value is narrowed to byte, so only
                // its low 8 bits survive in the default unchecked context.
                if (DayInfo == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(2400);
                else
                {
                    // Narrowing to byte keeps the low 8 bits in the default unchecked context. A
                    // stored count of 300 reads back as 44, because 300 − 256 = 44.
                    return (byte)DayInfo.CountHourlyWithSalary2;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                // A null check is the only guard. When no day is current the assignment is a
                // silent no-op, with no exception and no buffering.
                if (DayInfo != null)
                    DayInfo.CountHourlyWithSalary2 = value;
            }
        }
        /// <summary>
        /// Same pattern as CountHourlyWithSalary2. Its fallback slot at 2404 is the next 4-byte
        /// position after 2400.
        /// </summary>
        protected byte CountHourlyBh1
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(2404);
                else
                {
                    // Same byte narrowing as the other count getters: values of 256 or more wrap
                    // in an unchecked context.
                    return (byte)DayInfo.CountHourlyBh1;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.CountHourlyBh1 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2408, four bytes after CountHourlyBh1. Keep this spacing if a property is
        /// inserted, or neighbouring slots will overlap.
        /// </summary>
        protected byte CountHourlyBh2
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(2408);
                else
                {
                    return (byte)DayInfo.CountHourlyBh2;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.CountHourlyBh2 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2412. Reads and writes go to the day record only while CurrentDayData is
        /// non-null.
        /// </summary>
        protected byte CountHourlyBh3
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(2412);
                else
                {
                    return (byte)DayInfo.CountHourlyBh3;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.CountHourlyBh3 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2416. A setter call made before a day is current leaves no trace.
        /// </summary>
        protected byte CountHourlyEducational
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(2416);
                else
                {
                    return (byte)DayInfo.CountHourlyEducational;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.CountHourlyEducational = value;
            }
        }
        /// <summary>
        /// Last of the byte-typed counts, with fallback slot 2420. The next slot, 2424, begins the
        /// int-typed totals.
        /// </summary>
        protected byte CountHourlySh
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(2420);
                else
                {
                    return (byte)DayInfo.CountHourlySh;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.CountHourlySh = value;
            }
        }


        /// <summary>
        /// The int-typed properties follow the same null-day rule, but their fallback is returned
        /// without narrowing. The full 32-bit blob value at 2424 comes back unchanged.
        /// </summary>
        protected int HourlyJanbazi
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2424);
                else
                {
                    // The explicit int cast is applied to the day field on read. The setter
                    // assigns the int value directly, with no conversion.
                    return (int)DayInfo.HourlyJanbazi;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                // As with the byte properties, a write is dropped when there is no current day.
                if (DayInfo != null)
                    DayInfo.HourlyJanbazi = value;
            }
        }
        /// <summary>
        /// Fallback slot 2428. Unlike the count properties, no narrowing happens, so large values
        /// read back intact.
        /// </summary>
        protected int HourlySport
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2428);
                else
                {
                    return (int)DayInfo.HourlySport;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlySport = value;
            }
        }

        /// <summary>
        /// Fallback slot 2432. The getter and setter touch only the HourlyWithSalary1 field of the
        /// current day.
        /// </summary>
        protected int HourlyWithSalary1
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2432);
                else
                {
                    return (int)DayInfo.HourlyWithSalary1;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlyWithSalary1 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2436. This int total is separate from the byte CountHourlyWithSalary2 at
        /// slot 2400. The two are independent fields on the day record, and writing one does not
        /// change the other.
        /// </summary>
        protected int HourlyWithSalary2
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2436);
                else
                {
                    return (int)DayInfo.HourlyWithSalary2;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlyWithSalary2 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2440. Like every property here, it has no side effects beyond the single
        /// day field it maps to.
        /// </summary>
        protected int HourlyBh1
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2440);
                else
                {
                    return (int)DayInfo.HourlyBh1;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlyBh1 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2444.
        /// </summary>
        protected int HourlyBh2
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2444);
                else
                {
                    return (int)DayInfo.HourlyBh2;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlyBh2 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2448.
        /// </summary>
        protected int HourlyBh3
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2448);
                else
                {
                    return (int)DayInfo.HourlyBh3;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlyBh3 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2452. It is independent of CountHourlyEducational, which is stored and
        /// narrowed separately.
        /// </summary>
        protected int HourlyEducational
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2452);
                else
                {
                    return (int)DayInfo.HourlyEducational;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlyEducational = value;
            }
        }
        /// <summary>
        /// Fallback slot 2456, the last of the plain hourly totals before the Valid group.
        /// </summary>
        protected int HourlySh
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2456);
                else
                {
                    return (int)DayInfo.HourlySh;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.HourlySh = value;
            }
        }

        /// <summary>
        /// The Valid properties repeat the int pattern for a second set of day fields, starting at
        /// fallback slot 2460. Nothing in this code derives them from the plain totals, and
        /// assigning a plain total leaves its Valid counterpart unchanged.
        /// </summary>
        protected int ValidHourlyJanbazi
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2460);
                else
                {
                    return (int)DayInfo.ValidHourlyJanbazi;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.ValidHourlyJanbazi = value;
            }
        }
        /// <summary>
        /// Fallback slot 2464.
        /// </summary>
        protected int ValidHourlySport
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2464);
                else
                {
                    return (int)DayInfo.ValidHourlySport;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.ValidHourlySport = value;
            }
        }

        /// <summary>
        /// Fallback slot 2468. Reading it with no current day does not populate the day record.
        /// </summary>
        protected int ValidHourlyWithSalary1
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2468);
                else
                {
                    return (int)DayInfo.ValidHourlyWithSalary1;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.ValidHourlyWithSalary1 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2472.
        /// </summary>
        protected int ValidHourlyWithSalary2
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2472);
                else
                {
                    return (int)DayInfo.ValidHourlyWithSalary2;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.ValidHourlyWithSalary2 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2476.
        /// </summary>
        protected int ValidHourlyBh1
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2476);
                else
                {
                    return (int)DayInfo.ValidHourlyBh1;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.ValidHourlyBh1 = value;
            }
        }
        /// <summary>
        /// Fallback slot 2480.
        /// </summary>
        protected int ValidHourlyBh2
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2480);
                else
                {
                    return (int)DayInfo.ValidHourlyBh2;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo != null)
                    DayInfo.ValidHourlyBh2 = value;
            }
        }
        /// <summary>
        /// Last property, with fallback slot 2484. Its four bytes end at offset 2488, so any
        /// property added after it would take 2488 to keep the 4-byte spacing.
        /// </summary>
        protected int ValidHourlyBh3
        {
            get
            {

                var DayInfo = employeeWorkData.CurrentDayData;
                if (DayInfo == null)
                    return EmbeddedBlobReader.ReadInt32At(2484);
                else
                {
                    return (int)DayInfo.ValidHourlyBh3;

                }
            }
            set
            {
                var DayInfo = employeeWorkData.CurrentDayData;
                // Same silent no-op as every other setter when CurrentDayData is null. Callers
                // needing the value stored must ensure a current day exists first.
                if (DayInfo != null)
                    DayInfo.ValidHourlyBh3 = value;
            }
        }
        #endregion بخش مربوط به متغیر های برون داده

    }

}
