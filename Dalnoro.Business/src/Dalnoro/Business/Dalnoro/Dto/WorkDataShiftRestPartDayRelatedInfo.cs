/*
 * Describes one rest part of a shift: an Id, a Shift_No, and start and end times, each kept as a
 * StandardTime value and as a plain value. It is the element type of ShiftRestParts and, unlike
 * the shift part type, has no delay or hurry fields.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataShiftRestPartDayRelatedInfo
    {
        #region Members
        private Int32 _Id;
        private short _Shift_No;
        private Int32 _Start_TimeStandardTime;
        private Int32 _End_TimeStandardTime;
        /// <summary>
        /// Set independently of the StandardTime pair above; both pairs are zero until assigned.
        /// </summary>
        private Int32 _Start_Time;
        private Int32 _End_Time;
        #endregion
        public WorkDataShiftRestPartDayRelatedInfo()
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
    }
}
