/*
 * Exposes hourly counters and amounts from the calculation data as protected properties, each
 * forwarding to the last interval of employeeWorkData. Every setter writes into the record
 * returned by GetLastProcCalculationData of that interval and does nothing when no interval
 * exists. Every getter reads from GetProcCalculationDataInCurrentTime of the same interval and
 * returns 50 when none exists. Because writes and reads use different lookups, a value set here is
 * seen by a later get only when both lookups give the same record. No property keeps its own
 * state; all of it lives in employeeWorkData.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// The base class for all procedures.
    /// </summary>
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyMam5
        {
            // The null check guards only the interval. With no interval the assignment is dropped
            // without notice, so a caller cannot tell a skipped write from a stored one. The
            // interval is looked up twice, once for the check and once for the write.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyMam5 = value; }
            // Example: with no interval, setting CountHourlyMam5 to 3 stores nothing and this
            // getter then returns 50. With an interval, it returns the value held by the record
            // for the current time, which need not be the record the setter wrote.
            get
            {
                // The interval is fetched once into a local, so the null test and the read that
                // follows both use the same result.
                var nowInterval = employeeWorkData.GetLastInterval();
                // 50 is the fallback for every property in this class, including the byte
                // counters, where it fits within the 0 to 255 range.
                if (nowInterval == null)
                    return 50;
                // Reading goes through GetProcCalculationDataInCurrentTime while the setter above
                // uses GetLastProcCalculationData, so reads follow the record chosen for the
                // current time rather than the last one.
                return nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyMam5;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyMam6
        {
            // Uses the same guarded write as CountHourlyMam5: the value lands in the last record's
            // CountHourlyMam6 field, or is discarded when there is no interval.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyMam6 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                // The byte field is returned unchanged; no conversion or range check happens on
                // either side of this property.
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyMam6;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int HourlyMam1
        {
            // HourlyMam1 through HourlyMam6 are int rather than byte, so this setter accepts any
            // int and stores it as is in the last record.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().HourlyMam1 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                // No clamping or validation applies; the getter only substitutes 50 when the
                // interval is missing. A stored 50 and a missing interval therefore read the same.
                return nowInterval.GetProcCalculationDataInCurrentTime().HourlyMam1;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int HourlyMam2
        {
            // Writes only the HourlyMam2 field; none of the other HourlyMam fields are touched by
            // this assignment.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().HourlyMam2 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                // Each get repeats the interval lookup, so two reads in a row can differ if
                // employeeWorkData gains or changes its last interval between them.
                return nowInterval.GetProcCalculationDataInCurrentTime().HourlyMam2;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int HourlyMam3
        {
            // This setter takes the same path as HourlyMam1, with the last record's HourlyMam3
            // field as the target.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().HourlyMam3 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().HourlyMam3;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int HourlyMam4
        {
            // A write made while no interval exists is lost rather than queued, so HourlyMam4
            // should be set only after an interval is present.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().HourlyMam4 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().HourlyMam4;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int HourlyMam5
        {
            // Writes to the last record's HourlyMam5 field; a missing interval skips the write.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().HourlyMam5 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().HourlyMam5;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int HourlyMam6
        {
            // HourlyMam6 ends the int group; its setter and getter keep the same split between the
            // last record and the current-time record.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().HourlyMam6 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().HourlyMam6;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int ValidHourlyMam1
        {
            // The ValidHourlyMam properties mirror HourlyMam1 through HourlyMam6 field for field.
            // Nothing here ties a Valid value to its HourlyMam counterpart, so each must be set
            // separately.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().ValidHourlyMam1 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                // Reads the ValidHourlyMam1 field of the current-time record; in this code that
                // value is independent of HourlyMam1.
                return nowInterval.GetProcCalculationDataInCurrentTime().ValidHourlyMam1;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int ValidHourlyMam2
        {
            // Stores into ValidHourlyMam2 of the last record, under the same interval check as the
            // others.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().ValidHourlyMam2 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().ValidHourlyMam2;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int ValidHourlyMam3
        {
            // Assigns ValidHourlyMam3 in the last record when an interval exists, and otherwise
            // ignores the value.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().ValidHourlyMam3 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().ValidHourlyMam3;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int ValidHourlyMam4
        {
            // Writes ValidHourlyMam4 to the last record; the value is stored without any bound
            // check.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().ValidHourlyMam4 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().ValidHourlyMam4;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int ValidHourlyMam5
        {
            // Assigns the last record's ValidHourlyMam5 only when an interval exists.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().ValidHourlyMam5 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().ValidHourlyMam5;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected int ValidHourlyMam6
        {
            // Sets ValidHourlyMam6; this int property closes the Valid group.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().ValidHourlyMam6 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return nowInterval.GetProcCalculationDataInCurrentTime().ValidHourlyMam6;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyJanbazi
        {
            // CountHourlyJanbazi goes back to the byte type, so a caller holding an int must cast
            // before assigning, and values above 255 cannot be passed in.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyJanbazi = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyJanbazi;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlySport
        {
            // Writes CountHourlySport to the last record under the same interval check; with no
            // interval the count is discarded.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlySport = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                // Returns the sport count from the current-time record, or the shared fallback of
                // 50.
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlySport;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyWithSalary1
        {
            // CountHourlyWithSalary1 and CountHourlyWithSalary2 use the same guarded write into
            // the last record, each targeting only its own field.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyWithSalary1 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().
                        CountHourlyWithSalary1;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyWithSalary2
        {
            // Stores CountHourlyWithSalary2 without touching CountHourlyWithSalary1, even though
            // the two are read side by side.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyWithSalary2 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().
                        CountHourlyWithSalary2;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyBh1
        {
            // CountHourlyBh1 through CountHourlyBh3 are three separate byte fields; setting one
            // leaves the other two as they were.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyBh1 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyBh1;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyBh2
        {
            // Writes CountHourlyBh2 into the last record when an interval exists.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyBh2 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyBh2;
            }
        }

        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyBh3
        {
            // Writes CountHourlyBh3, the last of the three Bh counters.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyBh3 = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyBh3;
            }
        }


        /// <summary>
        /// Check active interval and return calculation data.
        /// </summary>
        protected byte CountHourlyEducational
        {
            // CountHourlyEducational ends the set. A new property added here needs both lookups
            // and the 50 fallback to behave like the others.
            set { if (employeeWorkData.GetLastInterval() != null) employeeWorkData.GetLastInterval().GetLastProcCalculationData().CountHourlyEducational = value; }
            get
            {
                var nowInterval = employeeWorkData.GetLastInterval();
                if (nowInterval == null)
                    return 50;
                // Returns the educational count from the current-time record; with no interval the
                // getter returns 50 before this line runs.
                return
                    nowInterval.GetProcCalculationDataInCurrentTime().CountHourlyEducational;
            }
        }
    }
}
