/*
 * Plain data carriers for kardex balance summaries, remaining balances, sample and group shift day
 * values, shift dependency references, active users and branch calendar days. Most of them are
 * bare property bags. The group shift and calendar types are data contracts, and each keeps a
 * Gregorian DateTime and a PersianDateTime for the same day in step, so either form can be set and
 * the other read back. PersonelMazadMorInformation extends the kardex summary with a saved type, a
 * financial period and earlier record ids.
 */
using System;
using System.Collections.Generic;
using MD.PersianDateTime;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// Integer totals for one employee over a calculation run; the class does no arithmetic, so
    /// whoever fills it is responsible for start, end, increase and decrease values agreeing.
    /// </summary>
    public class KardexSummaryInformation
    {
        public int Emp_No { get; set; }
        public int InitialRemain { get; set; }
        /// <summary>
        /// مانده کاردکس موظفی در ابتدای محاسبه و بعد از محاسبه
        /// </summary>
        public int StartDateRemain { get; set; }
        /// <summary>
        /// مانده کاردکس موظفی در پایان محاسبه و بعد از محاسبه 
        /// </summary>
        public int EndDateRemain { get; set; }
        /// <summary>
        /// جمع کاهش ها 
        /// </summary>
        public int SumOfDecreament { get; set; }
        /// <summary>
        /// جمع افزایش ها  
        /// </summary>
        public int SumOfIncreament { get; set; }
        /// <summary>
        /// جمع کاهش روز کامل ساعتی
        /// </summary>
        public int SumOfAllHourlyDecreament { get; set; }
        /// <summary>
        /// جمع کاهش روز کامل روزانه 
        /// </summary>
        public int SumOfDailyDecreament { get; set; }
        /// <summary>
        /// جمع تعداد روزهای مرخصی روز انه
        /// </summary>
        public int DailyVacationDayCount { get; set; }
        // جمع کاهش های ساعتی 
        public int SumOfHourlyVaDecreament { get; set; }
        public int EstehDayTime { get; set; }
        public bool IsMoreDay { get; set; }
        public int M_M_Date { get; set; }
        // جمع استحقاق تعطیلات 
        public int SumOfHoliday { get; set; }
        public int SumOfRequestHourMin { get; set; }
    }
    /// <summary>
    /// Inherits every kardex summary field, so one instance carries both the balance totals and
    /// these extra values.
    /// </summary>
    public class PersonelMazadMorInformation : KardexSummaryInformation
    {
        public short SavedMorType { get; set; }
        /// <summary>
        /// Casts the stored short straight to the enum; a number with no matching member still
        /// casts, and with no setter here, changes go through SavedMorType.
        /// </summary>
        public SavedMorTypeEnumeration SavedMorTypeEnum { get { return (SavedMorTypeEnumeration)SavedMorType; } }
        public int Saved_More { get; set; }
        public int MandatoryVacation { get; set; }
        public int SumOfPreviousMazadMor { get; set; }
        public PersianDateTime StartDateFinancial { get; set; }
        public PersianDateTime EndDateFinancial { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until a caller assigns a list.
        /// </summary>
        public List<long> PreviousMazadMorMorMamIds { get; set; }

    }

    public class RemainKardexSummaryInformation
    {
        public int Emp_No { get; set; }
        public int BranchCode { get; set; }
        public int RemainCardexValue { get; set; }
    }

    public class SampleShiftStandardFormat 
    {
        public int SampleCode { get; set; }
        public short DayAssignedValue { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }


    [DataContract]
    public class GrpShiftStandardFormat
    {
        /// <summary>
        /// Backing fields kept in step by the two property setters; whichever property was set last
        /// decides both.
        /// </summary>
        private PersianDateTime _persianDate;
        private DateTime _date;

        public GrpShiftStandardFormat()
        {
            // Date is still default(DateTime) here, so the pair starts consistent before any
            // setter runs; DataContractSerializer skips constructors, so deserialized instances
            // get values only through the setters.
            _persianDate = new PersianDateTime(Date);
        }

        [DataMember]
        public short Grp_No { get; set; }

        [DataMember]
        public short DayAssignedValue { get; set; }

        [DataMember]
        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
                // Recomputing the Persian form on every set keeps PersianDate from returning a
                // stale day.
                _persianDate = new PersianDateTime(value);
            }
        }

        [DataMember]
        public PersianDateTime PersianDate
        {
            get
            {
                return _persianDate;
            }
            set
            {
                _persianDate = value;
                // Reverse conversion; since both members are serialized, a deserializer that
                // assigns both ends with the values of the one it sets last.
                _date = _persianDate.ToGregorianDateTime();
            }
        }

    }

    /// <summary>
    /// Every field besides the success flag is nullable, so any of them can be absent.
    /// </summary>
    public class ShiftDependancy
    {
        public bool IsOperationSuccefull { get; set; }
        public int? CycleProgramGroupNumber { get; set; }
        public int? EmployeeCalendarEmployeeNumber { get; set; }
        public int? EmployeeCalendarYear { get; set; }
        public int? EmployeeCalendarMonth { get; set; }
        public int? GroupCalendarGroupNumber { get; set; }
        public int? GroupCalendarYear { get; set; }
        public int? GroupCalendarMonth { get; set; }
        public int? SampleCode { get; set; }
    }

    [DataContract]
    public class ActiveUserInformation
    {
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string Username { get; set; }
        /// <summary>
        /// Nullable, so a user can be listed without an employee number.
        /// </summary>
        [DataMember]
        public int? Emp_No { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        [DataMember]
        public DateTime? LastActivity { get; set; }
    }
    [DataContract]
    public class CalendarStandardFormat
    {
        /// <summary>
        /// Same paired-date scheme as GrpShiftStandardFormat, with BranchCode and DayStatus instead
        /// of group number and day value.
        /// </summary>
        private PersianDateTime _persianDate;
        private DateTime _date;

        public CalendarStandardFormat()
        {
            _persianDate = new PersianDateTime(Date);
        }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public DayStatusCalenEnumeration DayStatus { get; set; }

        [DataMember]
        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
                _persianDate = new PersianDateTime(value);
            }
        }

        [DataMember]
        public PersianDateTime PersianDate
        {
            get
            {
                return _persianDate;
            }
            set
            {
                _persianDate = value;
                _date = _persianDate.ToGregorianDateTime();
            }
        }
    }
}
