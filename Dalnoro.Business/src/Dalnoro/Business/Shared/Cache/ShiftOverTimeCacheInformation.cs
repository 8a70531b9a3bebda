/*
 * Carries one cached row of shift overtime data: an id, the shift number, a start time and an end
 * time each paired with an added-day count, and a Mojaz flag. Every property is a plain wrapper
 * over its field with no validation. The empty constructor leaves every field at its default of
 * zero or false.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Cache {
    public class ShiftOverTimeCacheInformation {
        //Fields
        #region Fields

        private int _id;
        /// <summary>
        /// Shift_No is a short while Id is an int, so shift numbers above 32767 cannot be stored
        /// here.
        /// </summary>
        private short _shiftNo;
        private int _startTime;
        private int _addedday;
        private int _endTime;
        private int _endAddedDay;
        private bool _mojaz;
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

        public int StartTime {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// AddedDay goes with StartTime and EndAddedDay goes with EndTime. The class does not check
        /// that the end falls after the start.
        /// </summary>
        public int AddedDay {
            get { return _addedday; }
            set { _addedday = value; }
        }
        public int EndTime {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public int EndAddedDay {
            get { return _endAddedDay; }
            set { _endAddedDay = value; }
        }

        public bool Mojaz {
            get { return _mojaz; }
            set { _mojaz = value; }
        }
        #endregion

        //Constructors
        #region Constructors
        public ShiftOverTimeCacheInformation()
        {
            
        }
        #endregion
    }
}
