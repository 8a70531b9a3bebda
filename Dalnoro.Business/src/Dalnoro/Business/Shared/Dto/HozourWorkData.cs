/*
 * Holds attendance data for one employee and section. The data is split into days, each with its
 * date, a non-employee flag, raw data-file entries and an optional MorMam record. HozourDataResult
 * is a flat per-employee summary. It adds name, section title, shift number and times, and MorMam
 * details. It also reuses the data-file entry type for the chosen entrance and exit records.
 */
using MD.PersianDateTime;

namespace Dalnoro.Business.Shared.Dto
{
    public class HozourDayWorkData
    {
        #region ================================= Propery ==================================
        public PersianDateTime DatePersian { get; set; }
        public bool IsNotEmployee { get; set; }
        /// <summary>
        /// Array with no initializer, so it is null until assigned and callers must allow for a day
        /// with no entries.
        /// </summary>
        public HozourDataFileInfo[] DataFiles { get; set; }
        public HozourMorMamInfo MorMam { get; set; }
        #endregion
    }
    public class HozourWorkData
    {
        #region ================================= Propery ==================================
        public HozourDayWorkData[] DayWorkData { get; set; }
        public long Emp_No { get; set; }
        public int Sec_No { get; set; }
        #endregion
    }
    public class HozourDataFileInfo
    {
        #region ================================= Propery ==================================
        public int Date { get; set; }
        public int Time { get; set; }
        public int Duration { get; set; }
        public bool PrevDay { get; set; }
        public short Status { get; set; }
        public int TimeP { get; set; }
        public int? DeviceNumber { get; set; }

        /// <summary>
        /// Independent auto-property; it is not computed from Date and Time, so the producer must
        /// set both forms and keep them consistent.
        /// </summary>
        public PersianDateTime DateTimePersian { get; set; }
        #endregion
    }

    public class HozourDataResult
    {
        #region ================================= Propery ==================================
        public bool IsNotEmployee { get; set; }
        public long Emp_No { get; set; }
        public int Sec_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string SectionTitle { get; set; }
        public bool HasHozour { get; set; }
        public bool IsHourly { get; set; }
        public int Shift_No { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        /// <summary>
        /// Same type as the raw day entries, so one entry can be assigned here directly; null means
        /// no record was picked.
        /// </summary>
        public HozourDataFileInfo EnteranceRecord { get; set; }
        public HozourDataFileInfo ExitRecord { get; set; }
        /// <summary>
        /// Short like HozourMorMamInfo.Type, which casts to CardNumberEnumeration, so the two can
        /// be copied across without conversion.
        /// </summary>
        public short MorMamType { get; set; }
        public string MorMamSubTitle { get; set; }
        #endregion
    }
}
