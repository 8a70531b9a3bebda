/*
 * Adds two kinds of members to the partial procedure class. Three integer totals are built by
 * adding the results of static Fetch calls on many procedure types, each given the current
 * instance. A set of byte and int properties reads and writes fields on the first entry of
 * employeeWorkData.HourlyCalculationDayRelatedData. Nothing here caches a value, so every read
 * runs its Fetch calls again or reads the first entry again. All the entry-backed properties share
 * one rule: a null collection reads as zero and ignores writes, and a write to the entry is seen
 * by later reads of that entry.
 */
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Adds seventeen procedure results, each computed from this instance. Six of them
        /// (Am477And17, Am9441_2, Am879_10, Am951_4, BimMorIt and TFazel) are also summed by the
        /// two narrower totals below. Reading more than one total therefore runs those procedures
        /// again.
        /// </summary>
        protected int CountDailyMors
        {
            get
            {
                // Every Fetch receives this same instance, so each procedure works from the state
                // the class holds at the moment of the read. Reading this value before that state
                // is filled in gives a total built from whatever is there at that time.
                return
                    Am1344And45596_16Procedure.Fetch(this)
                    + Am418Procedure.Fetch(this)
                    + Am477And17Procedure.Fetch(this)
                    + Am9441_2Procedure.Fetch(this)
                    + Am879_10Procedure.Fetch(this)
                    + Am951_4Procedure.Fetch(this)
                    + Am965_4Procedure.Fetch(this)
                    + AmsAzkarProcedure.Fetch(this)
                    + BaHabMorFProcedure.Fetch(this)
                    + BaHabMorItProcedure.Fetch(this)
                    + BahMorFProcedure.Fetch(this)
                    + BimMorFProcedure.Fetch(this)
                    + BimMorItProcedure.Fetch(this)
                    + FajrProcedure.Fetch(this)
                    + MaghrebProcedure.Fetch(this)
                    + TaminEjtemaProcedure.Fetch(this)
                    + TFazelProcedure.Fetch(this);
            }
        }

        /// <summary>
        /// Uses four of the seventeen terms above. For example, if those four calls return 1, 0, 2
        /// and 0, this total is 3. Provided Fetch gives the same values on each call,
        /// CountDailyMors holds that same 3 within its larger sum.
        /// </summary>
        protected int CountDailyBhMors
        {
            get
            {
                return
                    Am477And17Procedure.Fetch(this)
                    + Am9441_2Procedure.Fetch(this)
                    + Am879_10Procedure.Fetch(this)
                    + Am951_4Procedure.Fetch(this);
            }

        }

        /// <summary>
        /// Mixes terms instead of taking a subset. BimMorIt and TFazel also appear in
        /// CountDailyMors, but BahMorIt does not, because that total uses BahMorF. So this sum can
        /// hold an amount the broader total never counts.
        /// </summary>
        protected int CountDailyBhAndBimAndZayemanMors
        {
            get
            {
                return
                    BahMorItProcedure.Fetch(this)
                    + BimMorItProcedure.Fetch(this)
                    + TFazelProcedure.Fetch(this);
            }
        }

        /// <summary>
        /// Byte count stored as CountAm2 on the first day-related entry, so it holds 0 to 255. The
        /// numbering is shifted by one: Mam1 to Mam5 map to Am2 to Am6, and Mam6 maps to Am17. The
        /// HourlyMam and ValidHourlyMam groups below use the same mapping.
        /// </summary>
        protected byte CountHourlyMam1
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                // A null collection reads as 0 rather than throwing. A non-null but empty
                // collection still reaches First(), which throws InvalidOperationException.
                if (hourlyData == null) return 0;
                // Only the first entry is consulted, and any further entries in the collection are
                // ignored by every property in this file.
                return hourlyData.First().CountAm2;
            }
            set
            {
                // A write to a null collection is dropped without notice, so setting 5 and reading
                // back gives 0 in that case. An empty collection makes First() throw here as well.
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().CountAm2 = value;
            }
        }

        /// <summary>
        /// Second count, backed by CountAm3, with the same null and empty handling as
        /// CountHourlyMam1.
        /// </summary>
        protected byte CountHourlyMam2
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().CountAm3;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().CountAm3 = value;
            }
        }

        /// <summary>
        /// Third count, backed by CountAm4.
        /// </summary>
        protected byte CountHourlyMam3
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().CountAm4;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().CountAm4 = value;

            }
        }

        /// <summary>
        /// Fourth count, backed by CountAm5.
        /// </summary>
        protected byte CountHourlyMam4
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().CountAm5;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().CountAm5 = value;

            }
        }

        /// <summary>
        /// Fifth count, backed by CountAm6.
        /// </summary>
        protected byte CountHourlyMam5
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().CountAm6;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().CountAm6 = value;

            }
        }

        /// <summary>
        /// The sixth count breaks the run and uses CountAm17 instead of CountAm7. Code that loops
        /// over the fields by number must handle this jump.
        /// </summary>
        protected byte CountHourlyMam6
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().CountAm17;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().CountAm17 = value;
            }
        }

        /// <summary>
        /// Int-valued partner of CountHourlyMam1, backed by Am2 rather than CountAm2. Its range is
        /// that of int rather than byte.
        /// </summary>
        protected int HourlyMam1
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Am2;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Am2 = value;

            }
        }

        /// <summary>
        /// Backed by Am3 on the first entry.
        /// </summary>
        protected int HourlyMam2
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Am3;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Am3 = value;

            }
        }

        /// <summary>
        /// Backed by Am4 on the first entry.
        /// </summary>
        protected int HourlyMam3
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Am4;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Am4 = value;

            }
        }

        /// <summary>
        /// Backed by Am5 on the first entry.
        /// </summary>
        protected int HourlyMam4
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Am5;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Am5 = value;

            }
        }

        /// <summary>
        /// Backed by Am6 on the first entry.
        /// </summary>
        protected int HourlyMam5
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Am6;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Am6 = value;

            }
        }

        /// <summary>
        /// Backed by Am17, matching the jump taken by CountHourlyMam6.
        /// </summary>
        protected int HourlyMam6
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Am17;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Am17 = value;
            }
        }

        /// <summary>
        /// Third parallel group, backed by ValidAm2 through ValidAm6 and ValidAm17 with the same
        /// null handling. Like the others, the setter stores the value as given, with no range
        /// check or link to the matching Am or CountAm field.
        /// </summary>
        protected int ValidHourlyMam1
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().ValidAm2;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().ValidAm2 = value;
            }
        }

        /// <summary>
        /// Backed by ValidAm3.
        /// </summary>
        protected int ValidHourlyMam2
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().ValidAm3;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().ValidAm3 = value;
            }
        }

        /// <summary>
        /// Backed by ValidAm4.
        /// </summary>
        protected int ValidHourlyMam3
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().ValidAm4;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().ValidAm4 = value;
            }
        }

        /// <summary>
        /// Backed by ValidAm5.
        /// </summary>
        protected int ValidHourlyMam4
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().ValidAm5;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().ValidAm5 = value;
            }
        }

        /// <summary>
        /// Backed by ValidAm6.
        /// </summary>
        protected int ValidHourlyMam5
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().ValidAm6;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().ValidAm6 = value;
            }
        }

        /// <summary>
        /// Backed by ValidAm17, keeping the sixth member of this group in step with HourlyMam6.
        /// </summary>
        protected int ValidHourlyMam6
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().ValidAm17;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().ValidAm17 = value;
            }
        }

        /// <summary>
        /// Byte count backed by Ham10 on the same first entry, outside the Am numbering used above.
        /// It reads as zero and drops writes when the collection is null, and it throws through
        /// First() when the collection is empty.
        /// </summary>
        protected byte CountHourlyJanbazi
        {
            get
            {
                var hourlyData = employeeWorkData.HourlyCalculationDayRelatedData;
                if (hourlyData == null) return 0;
                return hourlyData.First().Ham10;
            }
            set
            {
                if (employeeWorkData.HourlyCalculationDayRelatedData != null)
                    employeeWorkData.HourlyCalculationDayRelatedData.First().Ham10 = value;
            }
        }
    }
}
