/*
 * Carries one cached shift part: an id, the shift number, the day type, start and end times, and
 * the DelayTime and HurryTime values, all as plain get/set properties with no validation.
 * DayTypeEnum is computed from DayType on every read rather than stored, so it always matches the
 * current DayType.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Cache {
    public class ShiftPartCacheInformation {
        //Fields
        #region Fields

        private int _id;
        private short _shiftNo;
        private short _dayType;
        private int _startTime;
        private int _endTime;
        private int _delayTime;
        private int _hurryTime;
        #endregion

        //Properties
        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public short Shift_No
        {
            get { return _shiftNo; }
            set { _shiftNo = value; }
        }
        public short DayType
        {
            get { return _dayType; }
            set { _dayType = value; }
        }
        public int Start_Time
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        /// <summary>
        /// End_Time is not checked against Start_Time here, and neither is it checked against
        /// DelayTime or HurryTime.
        /// </summary>
        public int End_Time
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        public int DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }
        public int HurryTime
        {
            get { return _hurryTime; }
            set { _hurryTime = value; }
        }
        /// <summary>
        /// The cast does no range check. A DayType with no matching DayTypeEnumeration member still
        /// comes back as that number, and it will not equal any named member when compared.
        /// </summary>
        public DayTypeEnumeration DayTypeEnum
        {
            get { return (DayTypeEnumeration)DayType; }
        }
        #endregion
    }
}
