/*
 * Exposes fields of the Hourly record inside employeeWorkData.CalculationHourlyDayRelatedData as
 * protected properties of HourlyBaseProc, so the routine's other code can read and write them as
 * plain members. Every getter returns zero when CalculationHourlyDayRelatedData is null and
 * otherwise converts the stored field to byte or int. Every setter writes straight through to the
 * same field, or does nothing when that object is null. No value is held here: the shared
 * employeeWorkData object keeps them, so a write is seen by any later reader of that object.
 * CalculationHourlyDayRelatedData must be assigned before any setter runs, or those writes are
 * lost.
 */
using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Reads and writes Hourly.CountHourlyMam1 as a byte; the next five CountHourlyMam
        /// properties repeat this pattern, each over its own field.
        /// </summary>
        protected byte CountHourlyMam1
        {
            get
            {
                // The object is read once into a local, so the null check and the field read below
                // use the same instance.
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                // Only the outer object is checked; Hourly is dereferenced without a check, so
                // once CalculationHourlyDayRelatedData exists its Hourly must be set too.
                if (model == null)
                    return Convert.ToByte(0);
                // Convert.ToByte checks the range: a stored value outside 0 to 255, such as 256,
                // raises OverflowException instead of wrapping to 0.
                return Convert.ToByte(model.Hourly.CountHourlyMam1);
            }
            set
            {
                // With no CalculationHourlyDayRelatedData the assignment is silently skipped, so
                // setting 3 and then reading back gives 0, not 3.
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyMam1 = value;
            }
        }
        /// <summary>
        /// Same zero-on-null read, range-checked byte conversion and skipped write as
        /// CountHourlyMam1, over Hourly.CountHourlyMam2.
        /// </summary>
        protected byte CountHourlyMam2
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyMam2);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyMam2 = value;
            }
        }
        /// <summary>
        /// Same pattern over Hourly.CountHourlyMam3; a stored value above 255 throws on read rather
        /// than being truncated.
        /// </summary>
        protected byte CountHourlyMam3
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyMam3);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyMam3 = value;
            }
        }
        /// <summary>
        /// Same pattern over Hourly.CountHourlyMam4.
        /// </summary>
        protected byte CountHourlyMam4
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyMam4);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyMam4 = value;
            }
        }
        /// <summary>
        /// Same pattern over Hourly.CountHourlyMam5.
        /// </summary>
        protected byte CountHourlyMam5
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyMam5);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyMam5 = value;
            }
        }
        /// <summary>
        /// Same pattern over Hourly.CountHourlyMam6, the last of the byte-typed CountHourlyMam
        /// group.
        /// </summary>
        protected byte CountHourlyMam6
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyMam6);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyMam6 = value;
            }
        }
        /// <summary>
        /// Reads and writes Hourly.HourlyMam1 as an int; a null CalculationHourlyDayRelatedData
        /// gives 0 on read and drops writes, as with the count properties.
        /// </summary>
        protected int HourlyMam1
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                // Convert.ToInt32 accepts whatever numeric type the field has; if it is
                // fractional, halves round to the even neighbour, so 2.5 becomes 2 and 3.5 becomes
                // 4, and a value beyond the int range raises OverflowException.
                return Convert.ToInt32(model.Hourly.HourlyMam1);
            }
            set
            {
                // The setter reads CalculationHourlyDayRelatedData afresh, so it writes into
                // whichever object is assigned at the moment of the call.
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.HourlyMam1 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.HourlyMam2.
        /// </summary>
        protected int HourlyMam2
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.HourlyMam2);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.HourlyMam2 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.HourlyMam3.
        /// </summary>
        protected int HourlyMam3
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.HourlyMam3);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.HourlyMam3 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.HourlyMam4.
        /// </summary>
        protected int HourlyMam4
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.HourlyMam4);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.HourlyMam4 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.HourlyMam5.
        /// </summary>
        protected int HourlyMam5
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.HourlyMam5);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.HourlyMam5 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.HourlyMam6.
        /// </summary>
        protected int HourlyMam6
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.HourlyMam6);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.HourlyMam6 = value;
            }
        }
        /// <summary>
        /// Reads and writes Hourly.ValidHourlyMam1 as an int. It is a separate field from
        /// HourlyMam1, and nothing in these properties copies or compares one to the other, so any
        /// link between the two must be kept by the calling code.
        /// </summary>
        protected int ValidHourlyMam1
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                // As with HourlyMam1, a read on a missing CalculationHourlyDayRelatedData returns
                // 0, which cannot be told apart from a stored 0.
                return Convert.ToInt32(model.Hourly.ValidHourlyMam1);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.ValidHourlyMam1 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.ValidHourlyMam2.
        /// </summary>
        protected int ValidHourlyMam2
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.ValidHourlyMam2);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.ValidHourlyMam2 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.ValidHourlyMam3.
        /// </summary>
        protected int ValidHourlyMam3
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.ValidHourlyMam3);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.ValidHourlyMam3 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.ValidHourlyMam4.
        /// </summary>
        protected int ValidHourlyMam4
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.ValidHourlyMam4);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.ValidHourlyMam4 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.ValidHourlyMam5.
        /// </summary>
        protected int ValidHourlyMam5
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.ValidHourlyMam5);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.ValidHourlyMam5 = value;
            }
        }
        /// <summary>
        /// Same int pattern over Hourly.ValidHourlyMam6.
        /// </summary>
        protected int ValidHourlyMam6
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return 0;
                return Convert.ToInt32(model.Hourly.ValidHourlyMam6);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.ValidHourlyMam6 = value;
            }
        }
        /// <summary>
        /// Byte-typed like the CountHourlyMam group: reads Hourly.CountHourlyJanbazi with the 0 to
        /// 255 range check and writes only when CalculationHourlyDayRelatedData is present.
        /// </summary>
        protected byte CountHourlyJanbazi
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyJanbazi);
            }
            set
            {
                // The incoming byte is always within 0 to 255, so writes can never put a value
                // here that the getter's ToByte conversion rejects.
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyJanbazi = value;
            }
        }
        /// <summary>
        /// Same byte pattern over Hourly.CountHourlySport.
        /// </summary>
        protected byte CountHourlySport
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlySport);
            }
            set
            {
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlySport = value;
            }
        }
        /// <summary>
        /// Same byte pattern over Hourly.CountHourlyWithSalary1.
        /// </summary>
        protected byte CountHourlyWithSalary1
        {
            get
            {
                var model = (employeeWorkData.CalculationHourlyDayRelatedData);
                if (model == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(model.Hourly.CountHourlyWithSalary1);
            }
            set
            {
                // As in every setter here, a null CalculationHourlyDayRelatedData makes this
                // assignment a no-op with no exception or signal to the caller.
                if (employeeWorkData.CalculationHourlyDayRelatedData != null)
                    employeeWorkData.CalculationHourlyDayRelatedData.Hourly.CountHourlyWithSalary1 = value;
            }
        }
    }
}
