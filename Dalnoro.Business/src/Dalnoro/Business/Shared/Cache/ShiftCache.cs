/*
 * Holds one shift definition for the cache: its timing and limit columns as plain properties, plus
 * arrays of part, rest-part and overtime records attached to the shift, keyed by Shift_No through
 * GetKey. The derived end-time properties are recomputed from the stored columns on each read, so
 * changing End_Time or End_TimeRz changes them at once. The constructor starts ShiftParts and
 * ShiftRestParts as empty arrays, while ShiftOverTimes and SelfShift stay null until assigned.
 * ShiftRestPartCacheInformation holds one rest-part row, linked back by its own Shift_No.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    [System.Serializable]
    public class ShiftCache : ICacheable
    {
        #region Properties

        public short Shift_No { get; set; }
        public int BShift_No { get; set; } // اگر نبش باشد و شیفت ماخوذ لازم داشته باشیم رکورد لحظاتی قبل خود شیفت ذخیره گردد
        public string Title { get; set; }
        public string Shift_Id { get; set; }
        public short Shift_Type { get; set; }
        public int Start_Time { get; set; }
        public int Start_Time5 { get; set; }
        public int Start_TimeRz { get; set; }
        public int Start_Time5Rz { get; set; }
        public int End_Time { get; set; }
        public int End_Time5 { get; set; }
        public int End_TimeRz { get; set; }
        public int End_Time5Rz { get; set; }
        public int Shift_Time { get; set; }
        public int Shift_Time5 { get; set; }
        public int Shift_TimeRz { get; set; }
        public int Shift_Time5Rz { get; set; }
        public int Kasr_Gh { get; set; }
        public int Kasr_Gh5 { get; set; }
        public int Kasr_GhRz { get; set; }
        public int Kasr_Gh5Rz { get; set; } 
        public int Kasr_Bh { get; set; }
        public int Kasr_Bh5 { get; set; }
        public int Kasr_BhRz { get; set; }
        public int Kasr_Bh5Rz { get; set; }
        public int Kasr_Bim { get; set; }
        public int Kasr_Bim5 { get; set; }
        public int Kasr_BimRz { get; set; }
        public int Kasr_Bim5Rz { get; set; }
        public int MaxPrevOver { get; set; }
        public int MaxBainOver { get; set; }
        public int MaxAfterOver { get; set; }
        public int MinPrevOver { get; set; }
        public int MinBainOver { get; set; }
        public int MinAfterOver { get; set; }
        public int BranchCode { get; set; }
        public int DelayTime { get; set; }
        public int HurryTime { get; set; }
        public int MaxShiftOver { get; set; }
        public int AddedDay { get; set; }
        public int AddedDay5 { get; set; }
        public int AddedDayRz { get; set; }
        public int AddedDay5Rz { get; set; }
        public int MaxAbsS { get; set; }
        public int MaxMorS { get; set; }
        public bool SysActive { get; set; }
        public int Shift_Length { get; set; }
        public int Shift_Length5 { get; set; }
        public int Shift_Length5Rz { get; set; }
        public int Shift_LengthRz { get; set; }
        public int? HpShiftId { get; set; }
        public bool AfterOverTimeType { get; set; }
        public int Prev_BNOver { get; set; }
        public int Bain_BNOver { get; set; }
        public int After_BNOver { get; set; }

        /// <summary>
        /// The constructor sets this to an empty array, so its Length can be read and it can be
        /// iterated before assignment, unless a caller sets it to null.
        /// </summary>
        public ShiftPartCacheInformation[] ShiftParts
        {
            get;
            set;
        }

        public ShiftRestPartCacheInformation[] ShiftRestParts
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike ShiftParts and ShiftRestParts, this array is not set by the constructor and stays
        /// null until assigned, so callers must check it before iterating.
        /// </summary>
        public ShiftOverTimeCacheInformation[] ShiftOverTimes
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor also leaves this null; it holds a value only once something assigns it.
        /// </summary>
        public SelfShiftCacheInformation SelfShift // اطلاعاتی که مخصوص شیفتی که پرسنل در آن کار می کند، می باشد
        {
            get;
            set;
        }

        #endregion

        #region Additional Properies

        public ShiftTypeEnumeration ShiftTypeEnum { get { return (ShiftTypeEnumeration)Shift_Type; } }

        /// <summary>
        /// Passes End_Time and End_TimeRz each through ConvertMinuteToSecond and adds the two
        /// results; the sum is computed on every read, not stored.
        /// </summary>
        public int ProcessedShift_EndStandardTime // حقیقی پایان استاندارد شیفت
        {
            get { return End_Time.ConvertMinuteToSecond() + End_TimeRz.ConvertMinuteToSecond(); }
        }

        /// <summary>
        /// Same sum as ProcessedShift_EndStandardTime, taken over the End_Time5 and End_Time5Rz
        /// pair.
        /// </summary>
        public int ProcessedShift_End5StandardTime
        {
            get { return End_Time5.ConvertMinuteToSecond() + End_Time5Rz.ConvertMinuteToSecond(); }
        }

        public int ProcessedShift_EndRzStandardTime
        {
            get { return End_TimeRz.ConvertMinuteToSecond() + End_TimeRz.ConvertMinuteToSecond(); }
        }

        public int ProcessedShift_End5RzStandardTime
        {
            get { return End_Time5Rz.ConvertMinuteToSecond() + End_Time5Rz.ConvertMinuteToSecond(); }
        }

        #endregion

        #region Construct

        public ShiftCache() :
            base()
        {
            // Building an empty List and calling ToArray gives a zero-length array, the same
            // result as an empty array literal.
            ShiftParts = new List<ShiftPartCacheInformation>().ToArray();
            ShiftRestParts = new List<ShiftRestPartCacheInformation>().ToArray(); ;
        }

        #endregion

        #region Other

        public string GetKey()
        {
            // The key is Shift_No as decimal text, so shift 7 is cached under "7"; BranchCode is
            // not part of the key.
            return Shift_No.ToString();
        }

        #endregion
    }

    #region ShiftRestPartCacheMessage

    /// <summary>
    /// A plain rest-part row with its own Id; Shift_No repeats the owning shift's number, but
    /// nothing here checks it against the parent ShiftCache.
    /// </summary>
    public class ShiftRestPartCacheInformation 
    {
        public int Id { get; set; }
        public short Shift_No { get; set; }
        public short DayType { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }

        #region Additional Properies

        /// <summary>
        /// Cast from DayType on each read, with no check that the value matches an enum member.
        /// </summary>
        public DayTypeEnumeration DayTypeEnum { get { return (DayTypeEnumeration)DayType; } }

        #endregion

    }

    #endregion
}
