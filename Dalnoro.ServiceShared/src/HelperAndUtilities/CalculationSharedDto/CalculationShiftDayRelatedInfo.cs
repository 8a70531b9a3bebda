/*
 * Holds the data of one shift for one day in a calculation: a header object with shift number and
 * type, time values, allowance and limit values, and three arrays of sub-records for shift parts,
 * rest parts and overtimes. Every stored value goes through plain properties with no checks. A few
 * read-only properties derive a value from stored fields each time they are read. Nothing is
 * cached, so derived values follow the latest setter call and only mean something once the fields
 * they read are assigned. The part classes follow the same pattern with their own derived bounds.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Belongs to Day , To be exact Day Rule Type =1
    /// </summary>
    public class CalculationShiftDayRelatedInfo
    {
        /// <summary>
        /// The constructor sets nothing, so every number starts at zero and ShiftPart,
        /// ShiftRestPart and OverTimes stay null until assigned; code reading those arrays must
        /// handle null.
        /// </summary>
        public CalculationShiftDayRelatedInfo() { }
        short _Shift_No;
        short _Shift_Type;
        int _Start_Time;
        int _Start_TimeOrginal;
        int _AddedDay;
        int _End_TimeP;
        int _End_TimePOrginal;
        int _End_Time;
        int _PTime;
        int _PShiftTime;
        int _Shift_Time;
        int _Shift_Length;
        int _Kasr_Gh;
        int _Kasr_Bh;
        int _Kasr_Bim;
        int _MaxPrevOver;
        int _MaxBainOver;
        int _MaxAfterOver;
        int _MinPrevOver;
        int _MinBainOver;
        int _MinAfterOver;
        int _DelayTime;
        int _HurryTime;
        int _MaxShiftOver;
        int _MaxAbsS;
        int _MaxMorS;
        bool _AfterOverTimeType;
        int _Prev_BNOver;
        int _Bain_BNOver;
        int _After_BNOver;
        int _BranchCode;

        CalculationShiftPartDayRelatedInfo[] _ShiftPart;
        CalculationShiftRestPartDayRelatedInfo[] _ShiftRestPart;
        CalculationOverTimeInfo[] _OverTimes;

        public short Shift_No
        {
            get { return _Shift_No; }
            set { _Shift_No = value; }
        }

        public short Shift_Type
        {
            get { return _Shift_Type; }
            set { _Shift_Type = value; }
        }

        /// <summary>
        /// Cast from Shift_Type on each read; a short outside the enumeration still converts and
        /// gives an undefined enum value rather than an exception.
        /// </summary>
        public ShiftTypeEnumeration ShiftTypeEnum
        {
            //Careful Don't Change the table 
            get { return (ShiftTypeEnumeration)this.Shift_Type; }
        }

        /// <summary>
        /// Start_Time and End_Time are plain ints with no range check; IsInNextDay and the two
        /// adjusted-time properties below read them directly.
        /// </summary>
        public int Start_Time
        {
            get { return _Start_Time; }
            set { _Start_Time = value; }
        }

        /// <summary>
        /// Stored apart from Start_Time, and nothing here copies one into the other, so the caller
        /// must set both.
        /// </summary>
        public int Start_TimeOrginal
        {
            get { return _Start_TimeOrginal; }
            set { _Start_TimeOrginal = value; }
        }

        public int AddedDay
        {
            get { return _AddedDay; }
            set { _AddedDay = value; }
        }

        public int End_TimeP
        {
            get { return _End_TimeP; }
            set { _End_TimeP = value; }
        }

        public int End_TimePOrginal
        {
            get { return _End_TimePOrginal; }
            set { _End_TimePOrginal = value; }
        }

        public int End_Time
        {
            get { return _End_Time; }
            set { _End_Time = value; }
        }

        /// <summary>
        /// Strictly greater than 24 hours, so a shift ending exactly at 24 hours counts as the same
        /// day; End_Time is in seconds like the rest of this day data (24 hours = 86400).
        /// </summary>
        public bool IsInNextDay
        {
            get { return this.End_Time > 24 * 3600; }
        }

        public int PTime
        {
            get { return _PTime; }
            set { _PTime = value; }
        }

        public int PShiftTime
        {
            get { return _PShiftTime; }
            set { _PShiftTime = value; }
        }

        public int Shift_Time
        {
            get { return _Shift_Time; }
            set { _Shift_Time = value; }
        }

        public int Shift_Length
        {
            get { return _Shift_Length; }
            set { _Shift_Length = value; }
        }

        public int Kasr_Gh
        {
            get { return _Kasr_Gh; }
            set { _Kasr_Gh = value; }
        }

        public int Kasr_Bh
        {
            get { return _Kasr_Bh; }
            set { _Kasr_Bh = value; }
        }

        public int Kasr_Bim
        {
            get { return _Kasr_Bim; }
            set { _Kasr_Bim = value; }
        }

        public int MaxPrevOver
        {
            get { return _MaxPrevOver; }
            set { _MaxPrevOver = value; }
        }

        public int MaxBainOver
        {
            get { return _MaxBainOver; }
            set { _MaxBainOver = value; }
        }

        public int MaxAfterOver
        {
            get { return _MaxAfterOver; }
            set { _MaxAfterOver = value; }
        }

        public int MinPrevOver
        {
            get { return _MinPrevOver; }
            set { _MinPrevOver = value; }
        }

        public int MinBainOver
        {
            get { return _MinBainOver; }
            set { _MinBainOver = value; }
        }

        public int MinAfterOver
        {
            get { return _MinAfterOver; }
            set { _MinAfterOver = value; }
        }

        public int DelayTime
        {
            get { return _DelayTime; }
            set { _DelayTime = value; }
        }

        public int HurryTime
        {
            get { return _HurryTime; }
            set { _HurryTime = value; }
        }

        /// <summary>
        /// Recomputed from Start_Time and DelayTime on every read, e.g. Start_Time 28800 with
        /// DelayTime 600 gives 29400.
        /// </summary>
        public int StartTimeWithDelayApplied
        {
            get { return this.Start_Time + this.DelayTime; }
        }

        /// <summary>
        /// Subtracts HurryTime from End_Time on each read, e.g. End_Time 57600 with HurryTime 300
        /// gives 57300; a negative HurryTime would move the result later.
        /// </summary>
        public int EndTimeWithHurryApplied
        {
            get { return this.End_Time - this.HurryTime; }
        }

        public int MaxShiftOver
        {
            get { return _MaxShiftOver; }
            set { _MaxShiftOver = value; }
        }

        public int MaxAbsS
        {
            get { return _MaxAbsS; }
            set { _MaxAbsS = value; }
        }

        public int MaxMorS
        {
            get { return _MaxMorS; }
            set { _MaxMorS = value; }
        }

        public bool AfterOverTimeType
        {
            get { return _AfterOverTimeType; }
            set { _AfterOverTimeType = value; }
        }

        public int Prev_BNOver
        {
            get { return _Prev_BNOver; }
            set { _Prev_BNOver = value; }
        }

        public int Bain_BNOver
        {
            get { return _Bain_BNOver; }
            set { _Bain_BNOver = value; }
        }

        public int After_BNOver
        {
            get { return _After_BNOver; }
            set { _After_BNOver = value; }
        }

        public int BranchCode
        {
            get { return _BranchCode; }
            set { _BranchCode = value; }
        }

        /// <summary>
        /// The array properties hand out and accept the same array reference, so changes made
        /// through a caller's reference to the array are seen here too.
        /// </summary>
        public CalculationShiftPartDayRelatedInfo[] ShiftPart
        {
            get { return _ShiftPart; }
            set { _ShiftPart = value; }
        }

        public CalculationShiftRestPartDayRelatedInfo[] ShiftRestPart
        {
            get { return _ShiftRestPart; }
            set { _ShiftRestPart = value; }
        }

        public CalculationOverTimeInfo[] OverTimes
        {
            get { return _OverTimes; }
            set { _OverTimes = value; }
        }

    }

    /// <summary>
    /// One part of the shift with its own bounds and delay and hurry values; every other property
    /// is derived on read from these five stored values.
    /// </summary>
    public class CalculationShiftPartDayRelatedInfo
    {
        int _Id;
        int _Start_Time;
        int _End_Time;
        int _DelayTime;
        int _HurryTime;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int Start_Time
        {
            get { return _Start_Time; }
            set { _Start_Time = value; }
        }

        public int End_Time
        {
            get { return _End_Time; }
            set { _End_Time = value; }
        }

        public int DelayTime
        {
            get { return _DelayTime; }
            set { _DelayTime = value; }
        }

        public int HurryTime
        {
            get { return _HurryTime; }
            set { _HurryTime = value; }
        }

        /// <summary>
        /// Returns Start_Time unchanged, and StartTime below returns this same value, so both read
        /// the one stored field.
        /// </summary>
        public int PrevShiftEndTime
        {
            get { return this.Start_Time; }
        }

        /// <summary>
        /// Subtracts HurryTime from End_Time, e.g. End_Time 200 with HurryTime 10 gives 190.
        /// </summary>
        public int PrevShiftEndWithHurry
        {
            get { return this.End_Time - this.HurryTime; }
        }

        /// <summary>
        /// Returns End_Time unchanged; NextShiftStartTimeWithDelay and EndTime are both built on
        /// this value.
        /// </summary>
        public int NextShiftStartTime
        {
            get { return this.End_Time; }
        }

        /// <summary>
        /// Adds DelayTime to End_Time, e.g. End_Time 200 with DelayTime 5 gives 205.
        /// </summary>
        public int NextShiftStartTimeWithDelay
        {
            get { return this.End_Time + this.DelayTime; }
        }

        public int StartTime
        {
            get { return this.PrevShiftEndTime; }
        }

        /// <summary>
        /// One less than End_Time, so End_Time 200 gives 199, while ShiftPartDuration still uses
        /// End_Time itself and gives 100 for Start_Time 100.
        /// </summary>
        public int EndTime
        {
            get { return this.NextShiftStartTime - 1; }
        }

        /// <summary>
        /// Plain difference of End_Time minus Start_Time; it turns negative if End_Time was stored
        /// below Start_Time, since nothing here orders the two.
        /// </summary>
        public int ShiftPartDuration
        {
            get { return this.End_Time - this.Start_Time; }
        }

    }


    /// <summary>
    /// Holds only an Id and a start and end value with no derived members; it is the element type
    /// of ShiftRestPart.
    /// </summary>
    public class CalculationShiftRestPartDayRelatedInfo
    {
        int _Id;
        int _Start_Time;
        int _End_Time;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int Start_Time
        {
            get { return _Start_Time; }
            set { _Start_Time = value; }
        }

        public int End_Time
        {
            get { return _End_Time; }
            set { _End_Time = value; }
        }

    }

}
