/*
 * Exposes values of the current day in employeeWorkData as protected read/write properties on
 * BaseProc, so routine code can use them like plain parameters. Each getter fetches the current
 * day data and returns a null sentinel from ParameterValues when there is none. Otherwise it reads
 * one field from the object that ParameterBalanceHelper.CalculateDailyData returns. Each setter
 * writes the same field on the object that ParameterBalanceHelper.GetDailyData returns, and does
 * nothing when there is no current day. The properties keep no state of their own, so every result
 * depends on which day employeeWorkData treats as current at the moment of the call.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        #region --> Parameters.

        /// <summary>
        /// The only byte-typed property in this group. It maps to the Duration field rather than a
        /// field named after the property, and it uses CONSTNULLBYTE, not CONSTNULLINT, as its
        /// no-day sentinel.
        /// </summary>
        protected byte CountHourlySh
        {
            // The day data is fetched once into a local, so the null check and the read use the
            // same object.
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                // When there is no current day, the sentinel is returned instead of calling the
                // helper. Callers must compare against ParameterValues.CONSTNULLBYTE, because zero
                // is not used as the empty marker here.
                if (dayData == null)
                    return ParameterValues.CONSTNULLBYTE;
                // Reads go through CalculateDailyData, while writes go through GetDailyData. Code
                // that changes one of these helpers must keep both pointed at the same daily
                // fields, or a value just set may not be the one read back.
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Duration;
            }
            // With no current day the assignment is silently dropped. For example, setting 5 and
            // then reading gives CONSTNULLBYTE, not 5, and no error is raised.
            set
            {
                // GetCurrentNullableDayData is called twice: once for the check and once for the
                // write. The write relies on both calls returning the same day.
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Duration = value;
            }
        }

        /// <summary>
        /// Backed by the Fitness field of the daily data; the property name and the field name
        /// differ. It returns CONSTNULLINT when there is no current day.
        /// </summary>
        protected int HourlyJanbazi
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Fitness;
            }
            // Same guarded write as the other setters. A value assigned while no day is current is
            // discarded.
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Fitness = value;
            }
        }

        /// <summary>
        /// Reads and writes the Sport field. It pairs with ValidHourlySport, which uses SportValid.
        /// </summary>
        protected int HourlySport
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Sport;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Sport = value;
            }
        }

        /// <summary>
        /// Backed by Withsalary1. Note the different casing of the field name compared with the
        /// property.
        /// </summary>
        protected int HourlyWithSalary1
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Withsalary1;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Withsalary1 = value;
            }
        }
        /// <summary>
        /// Backed by Withsalary2. It follows the same null-day rule: the getter returns
        /// CONSTNULLINT and the setter is ignored.
        /// </summary>
        protected int HourlyWithSalary2
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Withsalary2;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Withsalary2 = value;
            }
        }

        /// <summary>
        /// The Bh1, Bh2 and Bh3 properties each map one-to-one onto the daily field of the same
        /// suffix.
        /// </summary>
        protected int HourlyBh1
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Bh1;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Bh1 = value;
            }
        }

        /// <summary>
        /// Backed by Bh2, with the same sentinel and guarded-write pattern as Bh1.
        /// </summary>
        protected int HourlyBh2
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Bh2;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Bh2 = value;
            }
        }

        /// <summary>
        /// Backed by Bh3, with the same sentinel and guarded-write pattern as Bh1.
        /// </summary>
        protected int HourlyBh3
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Bh3;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Bh3 = value;
            }
        }

        /// <summary>
        /// Backed by the Educational field of the daily data.
        /// </summary>
        protected int HourlyEducational
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Educational;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Educational = value;
            }
        }

        /// <summary>
        /// An int property over the Sh field, distinct from the byte CountHourlySh above, which
        /// maps to Duration.
        /// </summary>
        protected int HourlySh
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Sh;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Sh = value;
            }
        }

        /// <summary>
        /// The Valid properties mirror the Hourly ones, but each maps to the field with a Valid
        /// suffix. For example, this one uses FitnessValid, not Fitness, so writing one does not
        /// change the other through this code.
        /// </summary>
        protected int ValidHourlyJanbazi
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).FitnessValid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).FitnessValid = value;
            }
        }

        /// <summary>
        /// Backed by SportValid.
        /// </summary>
        protected int ValidHourlySport
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).SportValid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).SportValid = value;
            }
        }

        /// <summary>
        /// Backed by Withsalary1Valid.
        /// </summary>
        protected int ValidHourlyWithSalary1
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Withsalary1Valid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Withsalary1Valid = value;
            }
        }
        /// <summary>
        /// Backed by Withsalary2Valid.
        /// </summary>
        protected int ValidHourlyWithSalary2
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Withsalary2Valid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Withsalary2Valid = value;
            }
        }

        /// <summary>
        /// Backed by Bh1Valid.
        /// </summary>
        protected int ValidHourlyBh1
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Bh1Valid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Bh1Valid = value;
            }
        }

        /// <summary>
        /// Backed by Bh2Valid.
        /// </summary>
        protected int ValidHourlyBh2
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Bh2Valid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Bh2Valid = value;
            }
        }

        /// <summary>
        /// Backed by Bh3Valid.
        /// </summary>
        protected int ValidHourlyBh3
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).Bh3Valid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).Bh3Valid = value;
            }
        }

        /// <summary>
        /// Backed by EducationalValid.
        /// </summary>
        protected int ValidHourlyEducational
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).EducationalValid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).EducationalValid = value;
            }
        }

        /// <summary>
        /// Backed by ShValid. It returns CONSTNULLINT, like all the int properties, when no day is
        /// current.
        /// </summary>
        protected int ValidHourlySh
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).ShValid;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).ShValid = value;
            }
        }

        /// <summary>
        /// Maps directly to the MorShToNull field of the daily data, under the same name.
        /// </summary>
        protected int MorShToNull
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).MorShToNull;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).MorShToNull = value;
            }
        }

        /// <summary>
        /// Backed by ServiceDelay. Its partner below uses the field ValidServiceDelay, where Valid
        /// is a prefix instead of the suffix used by the other fields.
        /// </summary>
        protected int HourlyServiceDelay
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).ServiceDelay;
            }
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).ServiceDelay = value;
            }
        }
        /// <summary>
        /// Reads and writes ValidServiceDelay, using the same null-day handling as every other
        /// property in this region.
        /// </summary>
        protected int ValidHourlyServiceDelay
        {
            get
            {
                var dayData =
                    employeeWorkData.GetCurrentNullableDayData();
                if (dayData == null)
                    return ParameterValues.CONSTNULLINT;
                return
                    ParameterBalanceHelper.CalculateDailyData(dayData).ValidServiceDelay;
            }
            // As elsewhere, the write happens only if a current day exists at the moment of
            // assignment.
            set
            {
                if (employeeWorkData.GetCurrentNullableDayData() != null)
                    ParameterBalanceHelper.GetDailyData(
                        employeeWorkData.GetCurrentNullableDayData()).ValidServiceDelay = value;
            }
        }

        #endregion
    }
}
