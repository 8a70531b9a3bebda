/*
 * Holds one day's shift settings as a flat, mutable object. It carries identifiers and a title,
 * Max/Min over limits, a branch code, delay and hurry values, and two parallel groups of integer
 * time fields, one suffixed StandardTimeInDay and one suffixed InDay. Part and rest-part detail
 * hangs off it as arrays of WorkDataShiftPartDayRelatedInfo and
 * WorkDataShiftRestPartDayRelatedInfo. Every property simply reads or writes its backing field, so
 * nothing here keeps the groups, the limits or the arrays consistent; whoever fills the object
 * owns those rules.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataShiftDayRelatedInfo
    {
        #region Members
        /// <summary>
        /// Shift_No is a short while BShift_No is an Int32, so copying BShift_No into Shift_No
        /// needs a cast that overflows above 32767.
        /// </summary>
        private short _Shift_No;
        private Int32 _BShift_No;
        private string _Title;
        /// <summary>
        /// Shift_Id is a string beside the numeric Shift_No, so it is null until set and nothing
        /// keeps the two in agreement.
        /// </summary>
        private string _Shift_Id;
        private Int16 _Shift_Type;
        /// <summary>
        /// Max and Min limits come in matching Prev, Bain and After triples; nothing here checks
        /// that each Min is at or below its Max.
        /// </summary>
        private Int32 _MaxPrevOver;
        private Int32 _MaxBainOver;
        private Int32 _MaxAfterOver;
        private Int32 _MinPrevOver;
        private Int32 _MinBainOver;
        private Int32 _MinAfterOver;
        private Int32 _BranchCode;
        /// <summary>
        /// This level has only one DelayTime and one HurryTime, whereas each shift part carries
        /// both a plain and a StandardTime version.
        /// </summary>
        private Int32 _DelayTime;
        private Int32 _HurryTime;
        private Int32 _MaxShiftOver;
        private Int32 _MaxAbsS;
        private Int32 _MaxMorS;
        /// <summary>
        /// False until assigned, like any bool field.
        /// </summary>
        private bool _SysActive;
        /// <summary>
        /// The eight StandardTimeInDay fields are Start_Time, AddedDay, End_Time, Shift_Time,
        /// Shift_Length and the three Kasr values. Each has an InDay twin declared from
        /// _Start_TimeInDay on.
        /// </summary>
        private Int32 _Start_TimeStandardTimeInDay;
        /// <summary>
        /// AddedDay is stored as an Int32 like the times, with no range check.
        /// </summary>
        private Int32 _AddedDayStandardTimeInDay;
        private Int32 _End_TimeStandardTimeInDay;
        private Int32 _Shift_TimeStandardTimeInDay;
        private Int32 _Shift_LengthStandardTimeInDay;
        private Int32 _Kasr_GhStandardTimeInDay;
        private Int32 _Kasr_BhStandardTimeInDay;
        private Int32 _Kasr_BimStandardTimeInDay;
        /// <summary>
        /// The InDay group holds the same eight quantities in a different order, with Shift_Length
        /// last, so match twins by name rather than by position.
        /// </summary>
        private Int32 _Start_TimeInDay;
        private Int32 _AddedDayInDay;
        private Int32 _End_TimeInDay;
        private Int32 _Shift_TimeInDay;
        private Int32 _Kasr_GhInDay;
        private Int32 _Kasr_BhInDay;
        private Int32 _Kasr_BimInDay;
        private Int32 _Shift_LengthInDay;
        /// <summary>
        /// Both arrays are null until assigned, so callers must test for null before iterating; an
        /// empty array and null are distinct states.
        /// </summary>
        private WorkDataShiftPartDayRelatedInfo[] _ShiftParts;
        private WorkDataShiftRestPartDayRelatedInfo[] _ShiftRestParts;
        #endregion
        public WorkDataShiftDayRelatedInfo()
        {
        }
        public short Shift_No
        {
            get { return _Shift_No; }
            set { _Shift_No = value; }
        }
        public Int32 BShift_No
        {
            get { return _BShift_No; }
            set { _BShift_No = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Shift_Id
        {
            get { return _Shift_Id; }
            set { _Shift_Id = value; }
        }
        public Int16 Shift_Type
        {
            get { return _Shift_Type; }
            set { _Shift_Type = value; }
        }
        public Int32 MaxPrevOver
        {
            get { return _MaxPrevOver; }
            set { _MaxPrevOver = value; }
        }
        public Int32 MaxBainOver
        {
            get { return _MaxBainOver; }
            set { _MaxBainOver = value; }
        }
        public Int32 MaxAfterOver
        {
            get { return _MaxAfterOver; }
            set { _MaxAfterOver = value; }
        }
        public Int32 MinPrevOver
        {
            get { return _MinPrevOver; }
            set { _MinPrevOver = value; }
        }
        public Int32 MinBainOver
        {
            get { return _MinBainOver; }
            set { _MinBainOver = value; }
        }
        public Int32 MinAfterOver
        {
            get { return _MinAfterOver; }
            set { _MinAfterOver = value; }
        }
        public Int32 BranchCode
        {
            get { return _BranchCode; }
            set { _BranchCode = value; }
        }
        public Int32 DelayTime
        {
            get { return _DelayTime; }
            set { _DelayTime = value; }
        }
        public Int32 HurryTime
        {
            get { return _HurryTime; }
            set { _HurryTime = value; }
        }
        public Int32 MaxShiftOver
        {
            get { return _MaxShiftOver; }
            set { _MaxShiftOver = value; }
        }
        public Int32 MaxAbsS
        {
            get { return _MaxAbsS; }
            set { _MaxAbsS = value; }
        }
        public Int32 MaxMorS
        {
            get { return _MaxMorS; }
            set { _MaxMorS = value; }
        }
        public bool SysActive
        {
            get { return _SysActive; }
            set { _SysActive = value; }
        }
        public Int32 Start_TimeStandardTimeInDay
        {
            get { return _Start_TimeStandardTimeInDay; }
            set { _Start_TimeStandardTimeInDay = value; }
        }
        public Int32 AddedDayStandardTimeInDay
        {
            get { return _AddedDayStandardTimeInDay; }
            set { _AddedDayStandardTimeInDay = value; }
        }
        public Int32 End_TimeStandardTimeInDay
        {
            get { return _End_TimeStandardTimeInDay; }
            set { _End_TimeStandardTimeInDay = value; }
        }
        public Int32 Shift_TimeStandardTimeInDay
        {
            get { return _Shift_TimeStandardTimeInDay; }
            set { _Shift_TimeStandardTimeInDay = value; }
        }
        public Int32 Shift_LengthStandardTimeInDay
        {
            get { return _Shift_LengthStandardTimeInDay; }
            set { _Shift_LengthStandardTimeInDay = value; }
        }
        public Int32 Kasr_GhStandardTimeInDay
        {
            get { return _Kasr_GhStandardTimeInDay; }
            set { _Kasr_GhStandardTimeInDay = value; }
        }
        public Int32 Kasr_BhStandardTimeInDay
        {
            get { return _Kasr_BhStandardTimeInDay; }
            set { _Kasr_BhStandardTimeInDay = value; }
        }
        public Int32 Kasr_BimStandardTimeInDay
        {
            get { return _Kasr_BimStandardTimeInDay; }
            set { _Kasr_BimStandardTimeInDay = value; }
        }
        public Int32 Start_TimeInDay
        {
            get { return _Start_TimeInDay; }
            set { _Start_TimeInDay = value; }
        }
        public Int32 AddedDayInDay
        {
            get { return _AddedDayInDay; }
            set { _AddedDayInDay = value; }
        }
        public Int32 End_TimeInDay
        {
            get { return _End_TimeInDay; }
            set { _End_TimeInDay = value; }
        }
        public Int32 Shift_TimeInDay
        {
            get { return _Shift_TimeInDay; }
            set { _Shift_TimeInDay = value; }
        }
        public Int32 Kasr_GhInDay
        {
            get { return _Kasr_GhInDay; }
            set { _Kasr_GhInDay = value; }
        }
        public Int32 Kasr_BhInDay
        {
            get { return _Kasr_BhInDay; }
            set { _Kasr_BhInDay = value; }
        }
        public Int32 Kasr_BimInDay
        {
            get { return _Kasr_BimInDay; }
            set { _Kasr_BimInDay = value; }
        }
        public Int32 Shift_LengthInDay
        {
            get { return _Shift_LengthInDay; }
            set { _Shift_LengthInDay = value; }
        }
        /// <summary>
        /// The getter hands out the stored array reference, so changing elements through it changes
        /// this object's parts too.
        /// </summary>
        public WorkDataShiftPartDayRelatedInfo[] ShiftParts
        {
            get { return _ShiftParts; }
            set { _ShiftParts = value; }
        }
        /// <summary>
        /// Same reference behaviour as ShiftParts; rest parts hold only start and end times, with
        /// no delay or hurry values.
        /// </summary>
        public WorkDataShiftRestPartDayRelatedInfo[] ShiftRestParts
        {
            get { return _ShiftRestParts; }
            set { _ShiftRestParts = value; }
        }
    }
}
