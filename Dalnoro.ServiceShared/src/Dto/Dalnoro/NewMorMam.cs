/*
 * Defines data-carrying types for MorMam records, their save results, attendance data and Kardex
 * summaries, holding plain values with no persistence logic. The main type, NewMorMam, keeps dates
 * as integers alongside DateTime fields and turns them into PersianDateTime values on demand. Each
 * converted value is cached in a nullable field the first time it is read. NewKardexRecord extends
 * NewMorMam, so Kardex records carry every MorMam field plus their own two counters.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewMorMam
    {
        public long RefNumber { get; set; }

        public long Emp_No { get; set; }
        public int S_Date { get; set; }
        public DateTime S_DateStandard { get; set; }
        public int? E_Date { get; set; }
        public DateTime? E_DateStandard { get; set; }

        public int Requested { get; set; }
        public int StandardRequested { get; set; }

        public string SerialNumber { get; set; }
        public int Issue_Date { get; set; }

        public short Type { get; set; }
        public string Babat { get; set; }
        public short? Inc_Type { get; set; }
        public Guid UserId { get; set; }
        public DateTime LastModifyDate { get; set; }

        /// <summary>
        /// Returns null when Inc_Type is null; otherwise casts the short directly to the enum.
        /// There is no range check, so a number with no named member still produces an enum value.
        /// </summary>
        public IncTypeEnumeration? IncTypeEnum
        { 
            get 
            {
                IncTypeEnumeration? result = null;
                short? val = this.Inc_Type;
                if (val != null)
                {
                    val = this.Inc_Type;
                    result = new IncTypeEnumeration?((IncTypeEnumeration)val.Value);
                }
                return result;
            } 
        }

        /// <summary>
        /// A direct cast of Type with no range check, so any short gives a value even if no member
        /// is named for it.
        /// </summary>
        public CardNumberEnumeration MorMamTypeEnum 
        {
            get
            {
                return (CardNumberEnumeration)this.Type;
            }
        }

        /// <summary>
        /// Null means not computed yet. The getter fills it once, and assigning the public property
        /// replaces it.
        /// </summary>
        PersianDateTime? m_S_DateStandardDatePersian = null;
        /// <summary>
        /// Converts S_Date with the ToPersianDateTime extension on the first read and reuses that
        /// result afterwards. A later change to S_Date does not update a cached value; assign this
        /// property to replace it.
        /// </summary>
        public PersianDateTime S_DateStandardDatePersian
        {
            get
            {
                if (m_S_DateStandardDatePersian == null)
                    m_S_DateStandardDatePersian = S_Date.ToPersianDateTime();
                return m_S_DateStandardDatePersian.Value;
            }
            set
            {
                m_S_DateStandardDatePersian = value;
            }
        }

        PersianDateTime? m_E_DateStandardDatePersian = null;
        /// <summary>
        /// Stays null while E_Date is null and nothing has been assigned. In that case every read
        /// checks E_Date again, so a later E_Date is picked up until a value is cached.
        /// </summary>
        public PersianDateTime? E_DateStandardDatePersian
        {
            get
            {
                if (m_E_DateStandardDatePersian == null)
                {
                    if(E_Date != null)
                        m_E_DateStandardDatePersian = E_Date.Value.ToPersianDateTime();
                }
                return m_E_DateStandardDatePersian;
            }
            set
            {
                m_E_DateStandardDatePersian = value;
            }
        }

        PersianDateTime? m_Issue_DateStandardDatePersian = null;
        /// <summary>
        /// Converted from Issue_Date once and then cached, following the same pattern as
        /// S_DateStandardDatePersian.
        /// </summary>
        public PersianDateTime Issue_DateStandardDatePersian
        {
            get
            {
                if (m_Issue_DateStandardDatePersian == null)
                    m_Issue_DateStandardDatePersian = Issue_Date.ToPersianDateTime();
                return m_Issue_DateStandardDatePersian.Value;
            }
            set
            {
                m_Issue_DateStandardDatePersian = value;
            }
        }

        PersianDateTime? m_ChangeDateStandardDatePersian = null;
        /// <summary>
        /// Built from LastModifyDate with the PersianDateTime constructor on the first read and
        /// cached. A later change to LastModifyDate does not update a cached value.
        /// </summary>
        public PersianDateTime ChangeDateStandardDatePersian
        {
            get
            {
                if (m_ChangeDateStandardDatePersian == null)
                    m_ChangeDateStandardDatePersian = new PersianDateTime(LastModifyDate);
                return m_ChangeDateStandardDatePersian.Value;
            }
            set
            {
                m_ChangeDateStandardDatePersian = value;
            }
        }
    }

    public class NewMorMamSaveResult
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them right away.
        /// </summary>
        public NewMorMamSaveResult() 
        {
            SuccessMorMams = new List<NewMorMam>();
            FailedMorMams = new List<NewMorMam>();
        }
        public List<NewMorMam> SuccessMorMams { get; set; }
        public List<NewMorMam> FailedMorMams { get; set; }
    }

    public class NewMorMamWithAttendance
    {
        /// <summary>
        /// Starts DataFileInData as an empty list so that items can be added without a null check.
        /// </summary>
        public NewMorMamWithAttendance()
        {
            DataFileInData = new List<NewMorMamWithAttendanceDataFileInfo>();
        }
        public long RefNumber { get; set; }

        public long Emp_No { get; set; }
        public int S_Date { get; set; }

        public int? E_Date { get; set; }

        public int Type { get; set; }
        public int CurrentDate { get; set; }

        public List<NewMorMamWithAttendanceDataFileInfo> DataFileInData { get; set; }
    }

    public class NewMorMamWithAttendanceDataFileInfo
    {
        public long Id { get; set; }
        public int Time { get; set; }
        public short Status { get; set; }
    }


    public class NewKardex
    {
        /// <summary>
        /// KardexRecords starts as an empty list. RemainKardexAtStartDate stays null until it is
        /// set.
        /// </summary>
        public NewKardex() 
        {
            KardexRecords = new List<NewKardexRecord>();
        }

        public long Emp_No { get; set; }
        public NewRemainKardexExtendedInformation RemainKardexAtStartDate { get; set; }
        public List<NewKardexRecord> KardexRecords { get; set; }

    }

    /// <summary>
    /// Because it inherits from NewMorMam, each record also has its own lazily cached Persian date
    /// values.
    /// </summary>
    public class NewKardexRecord : NewMorMam 
    {
        public int RemainTime { get; set; }
        public int SaveTime { get; set; }
    }

    public class NewPersonelInMorMam
    {
        public long Emp_No { get; set; }

        public int Date {get;set;}
        public int Type { get; set; }
        public string Babat { get; set; }
        public long RefNumber { get; set; }
    }

    public class NewKardexSummaryInformation
    {
        public long Emp_No { get; set; }
        public Int32 InitialRemain { get; set; }

        public Int32 StartDateRemain { get; set; }
        public Int32 EndDateRemain { get; set; }

        public Int32 SumOfDecreament { get; set; }
        public Int32 SumOfIncreament { get; set; }
        public Int32 SumOfAllHourlyDecreament { get; set; }



        public Int32 SumOfDailyDecreament { get; set; }
        public Int32 DailyVacationDayCount { get; set; }

        public Int32 SumOfHourlyVaDecreament { get; set; }

        public Int32 EstehDayTime { get; set; }
        public Boolean IsMoreDay { get; set; }
        public Int32 M_M_Date { get; set; }
    }

}
