/*
 * Exposes the hourly figures of an employee's work record for the current working date as
 * protected properties of the procedure base, so that routines can read and write them like plain
 * members. Every getter asks employeeWorkData for the record matching employeeWorkData.CurrentDate
 * and reads one field of its HoursWithSalary part, falling back to a fixed default when no record
 * exists for that date. Every setter repeats the lookup and writes only when a record is found.
 * All properties share that one date, so CurrentDate must point at the intended day before any of
 * them is read or assigned; moving it re-targets every property at once.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Byte counter with a different default from the rest of this file: it reads 1, not 0,
        /// when the current date has no record. For example, with no record for CurrentDate a
        /// routine multiplying by CountHourlySh keeps its value unchanged instead of getting zero.
        /// </summary>
        protected byte CountHourlySh
        {
            get
            {
                // The getter does a single lookup and keeps the result in a local, so the null
                // check and the field read use the same record.
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                // A missing record is not an error here; the default 1 is returned and no
                // exception reaches the caller.
                if (hoursWithSalaryDto == null)
                    return 1;

                return hoursWithSalaryDto.HoursWithSalary.CountHourlySh;
            }
            set
            {
                // The setter looks the record up again rather than caching it; when the lookup
                // returns null the assigned value is discarded silently, so a later read on the
                // same date still returns the default.
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.CountHourlySh = value;
            }
        }

        /// <summary>
        /// Int field read and written under its own name; with no record for CurrentDate it reads 0
        /// and ignores assignments. For example, assigning 5 on a date with no record and then
        /// reading gives 0, not 5.
        /// </summary>
        protected int HourlyJanbazi
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                // The literal 00000 is simply the int zero; the leading zeros do not make it octal
                // in C#.
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyJanbazi;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyJanbazi = value;
            }
        }

        /// <summary>
        /// Same lookup-and-default pattern, over the HourlySport field of the current date's
        /// record; its default is 0.
        /// </summary>
        protected int HourlySport
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlySport;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlySport = value;
            }
        }

        /// <summary>
        /// Holds HourlyWithSalary1; ValidHourlyWithSalary1 further down is a separate field, and
        /// nothing in this file copies one into the other, so assigning this property leaves the
        /// Valid counterpart unchanged.
        /// </summary>
        protected int HourlyWithSalary1
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyWithSalary1;
            }

            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyWithSalary1 = value;
            }
        }

        /// <summary>
        /// Second salaried-hours field, independent of HourlyWithSalary1; each property reads and
        /// writes only its own field of the record.
        /// </summary>
        protected int HourlyWithSalary2
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyWithSalary2;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyWithSalary2 = value;
            }
        }

        /// <summary>
        /// The property name differs from the field it touches: HourlyBh1 maps to HourlyOffDayPay1.
        /// A search for the field name will not find this accessor, so keep the pairing in mind
        /// when renaming either side.
        /// </summary>
        protected int HourlyBh1
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyOffDayPay1;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyOffDayPay1 = value;
            }
        }

        /// <summary>
        /// Maps to HourlyOffDayPay2; the numbered Bh properties map one-to-one onto the numbered
        /// OffDayPay fields (1 to 1, 2 to 2, 3 to 3).
        /// </summary>
        protected int HourlyBh2
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyOffDayPay2;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyOffDayPay2 = value;
            }
        }

        /// <summary>
        /// Third of the numbered group, mapping to HourlyOffDayPay3, with the same default of 0 and
        /// the same dropped write when no record exists.
        /// </summary>
        protected int HourlyBh3
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyOffDayPay3;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyOffDayPay3 = value;
            }
        }

        /// <summary>
        /// Reads and writes HourlyEducational of the current date's record; with no record it reads
        /// 0.
        /// </summary>
        protected int HourlyEducational
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyEducational;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyEducational = value;
            }
        }

        /// <summary>
        /// Int field separate from the byte CountHourlySh above, with its own default of 0;
        /// changing one does not change the other.
        /// </summary>
        protected int HourlySh
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlySh;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlySh = value;
            }
        }

        /// <summary>
        /// First of the Valid group, which mirrors the Hourly properties one-to-one but stores its
        /// values in distinct Valid fields of the same record.
        /// </summary>
        protected int ValidHourlyJanbazi
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyJanbazi;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyJanbazi = value;
            }
        }

        /// <summary>
        /// Reads and writes ValidHourlySport, not HourlySport; the two can hold different values
        /// for the same date.
        /// </summary>
        protected int ValidHourlySport
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlySport;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlySport = value;
            }
        }

        /// <summary>
        /// Valid counterpart of HourlyWithSalary1, stored in its own field; reads 0 when the
        /// current date has no record.
        /// </summary>
        protected int ValidHourlyWithSalary1
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyWithSalary1;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyWithSalary1 = value;
            }
        }

        /// <summary>
        /// Valid counterpart of HourlyWithSalary2, following the same read-default and
        /// dropped-write rules.
        /// </summary>
        protected int ValidHourlyWithSalary2
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyWithSalary2;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyWithSalary2 = value;
            }
        }

        /// <summary>
        /// As with HourlyBh1, the name differs from the field: ValidHourlyBh1 maps to
        /// ValidHourlyOffDayPay1.
        /// </summary>
        protected int ValidHourlyBh1
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyOffDayPay1;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyOffDayPay1 = value;
            }
        }

        /// <summary>
        /// Maps to ValidHourlyOffDayPay2, keeping the same number-to-number pairing as the
        /// non-Valid Bh properties.
        /// </summary>
        protected int ValidHourlyBh2
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyOffDayPay2;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyOffDayPay2 = value;
            }
        }

        /// <summary>
        /// Maps to ValidHourlyOffDayPay3.
        /// </summary>
        protected int ValidHourlyBh3
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyOffDayPay3;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyOffDayPay3 = value;
            }
        }

        /// <summary>
        /// Valid counterpart of HourlyEducational, kept in ValidHourlyEducational.
        /// </summary>
        protected int ValidHourlyEducational
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyEducational;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyEducational = value;
            }
        }

        /// <summary>
        /// Valid counterpart of HourlySh, an int with default 0; it is unrelated to the byte
        /// CountHourlySh.
        /// </summary>
        protected int ValidHourlySh
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlySh;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlySh = value;
            }
        }

        /// <summary>
        /// Int field read and written under its own name, with the same 0 default and silent drop
        /// of writes when the current date has no record.
        /// </summary>
        protected int MorShToNull
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.MorShToNull;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.MorShToNull = value;
            }
        }

        /// <summary>
        /// Another renamed pairing: HourlyServiceDelay reads and writes the record's
        /// HourlyDelayHours field.
        /// </summary>
        protected int HourlyServiceDelay
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.HourlyDelayHours;
            }
            set
            {
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.HourlyDelayHours = value;
            }
        }

        /// <summary>
        /// Valid counterpart of HourlyServiceDelay, mapping to ValidHourlyDelayHours; like every
        /// int property here it reads 0 when no record exists for CurrentDate.
        /// </summary>
        protected int ValidHourlyServiceDelay
        {
            get
            {
                var hoursWithSalaryDto = employeeWorkData.GetValueOrNullBasedOnDate
                    (employeeWorkData.CurrentDate);
                if (hoursWithSalaryDto == null)
                    return 00000;

                return hoursWithSalaryDto.HoursWithSalary.ValidHourlyDelayHours;
            }
            set
            {
                // As in every setter here, the value is stored only when a record exists for
                // CurrentDate; otherwise the assignment does nothing and no error is raised.
                if (employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate) != null)
                    employeeWorkData.GetValueOrNullBasedOnDate(employeeWorkData.CurrentDate)
                        .HoursWithSalary.ValidHourlyDelayHours = value;
            }
        }

    }

}
