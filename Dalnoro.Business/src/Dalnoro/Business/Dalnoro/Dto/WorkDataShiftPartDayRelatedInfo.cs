/*
 * Describes one part of a shift with an Id, its own Shift_No and four times (Start, End, Delay and
 * Hurry), each stored twice: once with a StandardTime suffix and once plain. Instances fill the
 * ShiftParts array of WorkDataShiftDayRelatedInfo, and every member is a plain field behind
 * get/set.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataShiftPartDayRelatedInfo
    {
        #region Members
        private Int32 _Id;
        /// <summary>
        /// A short like the parent's Shift_No, so the two compare without a cast, but nothing ties
        /// them together.
        /// </summary>
        private short _Shift_No;
        private Int32 _Start_TimeStandardTime;
        private Int32 _End_TimeStandardTime;
        private Int32 _DelayTimeStandardTime;
        private Int32 _HurryTimeStandardTime;
        /// <summary>
        /// Plain twins of the StandardTime fields above; the two sets are set independently and
        /// default to zero.
        /// </summary>
        private Int32 _Start_Time;
        private Int32 _End_Time;
        private Int32 _DelayTime;
        private Int32 _HurryTime;
        #endregion
        public WorkDataShiftPartDayRelatedInfo()
        {
        }
        public Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public short Shift_No
        {
            get { return _Shift_No; }
            set { _Shift_No = value; }
        }
        public Int32 Start_TimeStandardTime
        {
            get { return _Start_TimeStandardTime; }
            set { _Start_TimeStandardTime = value; }
        }
        public Int32 End_TimeStandardTime
        {
            get { return _End_TimeStandardTime; }
            set { _End_TimeStandardTime = value; }
        }
        public Int32 DelayTimeStandardTime
        {
            get { return _DelayTimeStandardTime; }
            set { _DelayTimeStandardTime = value; }
        }
        public Int32 HurryTimeStandardTime
        {
            get { return _HurryTimeStandardTime; }
            set { _HurryTimeStandardTime = value; }
        }
        public Int32 Start_Time
        {
            get { return _Start_Time; }
            set { _Start_Time = value; }
        }
        public Int32 End_Time
        {
            get { return _End_Time; }
            set { _End_Time = value; }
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
    }
}
