/*
 * Exposes counters and amounts stored on the employee's current day data as protected properties,
 * so routines in BaseProc can read and write them by name. Every property follows one pattern: the
 * getter reads employeeWorkData.DayRelatedDataInInterval into a local and falls back to
 * RoutinesConstantValue.DefaultValue when it is null. The setter writes into that object's
 * Variables and does nothing when it is null. The values are not stored in BaseProc, so whatever
 * object DayRelatedDataInInterval holds at the time of a call decides what each read or write
 * touches.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {

        /// <summary>
        /// Byte-typed counter, so a `++` or `+=` in the default unchecked context wraps past 255
        /// back to 0 rather than throwing.
        /// </summary>
        protected byte CountHourlyMam5
        {
            get
            {
                // Reading the day object once into a local means the null test and the member
                // access use the same reference.
                var dd = employeeWorkData.DayRelatedDataInInterval;
                // The fallback is cast to byte so that both branches of the conditional have the
                // property's type.
                return dd != null ? dd.Variables.CountHourlyMam5 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                // A null day makes the write a silent no-op, with no exception and nothing stored
                // for later.
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyMam5 = value;
            }
        }

        /// <summary>
        /// Follows the same rules as CountHourlyMam5, including byte wrap-around and the silent
        /// no-op when there is no day data.
        /// </summary>
        protected byte CountHourlyMam6
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                // A caller cannot tell a missing day from a stored value that equals DefaultValue,
                // because both return the same number.
                return dd != null ? dd.Variables.CountHourlyMam6 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyMam6 = value;
            }
        }

        /// <summary>
        /// Int-typed amount; the getter and setter have the same null behaviour as the byte
        /// counters above.
        /// </summary>
        protected int HourlyMam1
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                // Worked case: with DayRelatedDataInInterval null, `HourlyMam1 += 5` reads
                // DefaultValue, adds 5, and the setter then drops the result, so nothing changes.
                return dd != null ? dd.Variables.HourlyMam1 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                // Unlike the getter, the setter reads DayRelatedDataInInterval twice: once in this
                // test and once for the assignment.
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.HourlyMam1 = value;
            }
        }

        /// <summary>
        /// Reads and writes HourlyMam2 on the day's Variables under the same null guard.
        /// </summary>
        protected int HourlyMam2
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                // With no day data, DefaultValue is returned and nothing from a previous day
                // carries over.
                return dd != null ? dd.Variables.HourlyMam2 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.HourlyMam2 = value;
            }
        }

        /// <summary>
        /// Reads and writes HourlyMam3 on the day's Variables, falling back to DefaultValue when
        /// there is no day.
        /// </summary>
        protected int HourlyMam3
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.HourlyMam3 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.HourlyMam3 = value;
            }
        }

        /// <summary>
        /// Reads and writes HourlyMam4 on the day's Variables, falling back to DefaultValue when
        /// there is no day.
        /// </summary>
        protected int HourlyMam4
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.HourlyMam4 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.HourlyMam4 = value;
            }
        }

        /// <summary>
        /// Reads and writes HourlyMam5 on the day's Variables; it is separate from the byte counter
        /// CountHourlyMam5 and is stored in its own member.
        /// </summary>
        protected int HourlyMam5
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.HourlyMam5 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.HourlyMam5 = value;
            }
        }

        /// <summary>
        /// Reads and writes HourlyMam6 on the day's Variables; it is separate from the byte counter
        /// CountHourlyMam6.
        /// </summary>
        protected int HourlyMam6
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.HourlyMam6 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.HourlyMam6 = value;
            }
        }

        /// <summary>
        /// ValidHourlyMam1 is stored in its own Variables member, apart from HourlyMam1, so writing
        /// one never changes the other.
        /// </summary>
        protected int ValidHourlyMam1
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.ValidHourlyMam1 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                // As with the other setters, a null day discards the value.
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.ValidHourlyMam1 = value;
            }
        }

        /// <summary>
        /// Same pattern for ValidHourlyMam2, kept apart from HourlyMam2.
        /// </summary>
        protected int ValidHourlyMam2
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.ValidHourlyMam2 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.ValidHourlyMam2 = value;
            }
        }

        /// <summary>
        /// Same pattern for ValidHourlyMam3, kept apart from HourlyMam3.
        /// </summary>
        protected int ValidHourlyMam3
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.ValidHourlyMam3 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.ValidHourlyMam3 = value;
            }
        }

        /// <summary>
        /// Same pattern for ValidHourlyMam4, kept apart from HourlyMam4.
        /// </summary>
        protected int ValidHourlyMam4
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.ValidHourlyMam4 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.ValidHourlyMam4 = value;
            }
        }

        /// <summary>
        /// Same pattern for ValidHourlyMam5, kept apart from HourlyMam5.
        /// </summary>
        protected int ValidHourlyMam5
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.ValidHourlyMam5 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.ValidHourlyMam5 = value;
            }
        }

        /// <summary>
        /// Same pattern for ValidHourlyMam6, kept apart from HourlyMam6.
        /// </summary>
        protected int ValidHourlyMam6
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.ValidHourlyMam6 : (int) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.ValidHourlyMam6 = value;
            }
        }

        /// <summary>
        /// Byte counter with the same wrap-around and null-day rules as the other Count properties.
        /// </summary>
        protected byte CountHourlyJanbazi
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyJanbazi : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyJanbazi = value;
            }
        }

        /// <summary>
        /// Byte counter for CountHourlySport, using the same null-guarded access.
        /// </summary>
        protected byte CountHourlySport
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlySport : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlySport = value;
            }
        }

        /// <summary>
        /// The two WithSalary counters are separate byte members; writing one does not affect the
        /// other.
        /// </summary>
        protected byte CountHourlyWithSalary1
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyWithSalary1 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyWithSalary1 = value;
            }
        }

        protected byte CountHourlyWithSalary2
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyWithSalary2 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyWithSalary2 = value;
            }
        }

        /// <summary>
        /// CountHourlyBh1, CountHourlyBh2 and CountHourlyBh3 are three independent byte members
        /// that share the same access pattern.
        /// </summary>
        protected byte CountHourlyBh1
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyBh1 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyBh1 = value;
            }
        }

        protected byte CountHourlyBh2
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyBh2 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyBh2 = value;
            }
        }

        protected byte CountHourlyBh3
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyBh3 : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyBh3 = value;
            }
        }

        /// <summary>
        /// Byte counter for CountHourlyEducational; like every property in this partial class, it
        /// holds no state of its own and only forwards to the current day's Variables.
        /// </summary>
        protected byte CountHourlyEducational
        {
            get
            {
                var dd = employeeWorkData.DayRelatedDataInInterval;
                return dd != null ? dd.Variables.CountHourlyEducational : (byte) RoutinesConstantValue.DefaultValue;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInInterval != null)
                    employeeWorkData.DayRelatedDataInInterval.Variables.CountHourlyEducational = value;
            }
        }
    }
}
