/*
 * Carries a shift's raw time values together with minute-based versions of them. Each
 * ...StandardTime property is filled lazily: on first read it passes the matching raw field
 * through DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes and caches the result. Its setter
 * can supply the value directly instead. Once a cached value exists it is returned as is, so
 * changing the raw property afterwards does not change the minute value.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewHpShift
    {      

        private int pId;

        private string pShiftId;

        private int pStartTime;

        private int pEndTime;

        private int pAddedDay;

        private int pShiftTime;

        private int pPTime;

        private int? pGSTime;

        private int? pGETime;

        /// <summary>
        /// Null in these six fields means not yet computed; the getters below test HasValue to
        /// decide whether to convert.
        /// </summary>
        private int? pStartTimeStandardTime = null;

        private int? pEndTimeStandardTime = null;

        private int? pShiftTimeStandardTime = null;

        private int? pPTimeStandardTime = null;

        private int? pGSTimeStandardTime = null;

        private int? pGETimeStandardTime = null;

        public int Id
        {
            get { return this.pId; }
            set { this.pId = value; }
        }

        public string ShiftId
        {
            get { return this.pShiftId; }
            set { this.pShiftId = value; }
        }

        public int StartTime
        {
            get { return this.pStartTime; }
            set { this.pStartTime = value; }
        }

        public int EndTime
        {
            get { return this.pEndTime; }
            set { this.pEndTime = value; }
        }

        public int AddedDay
        {
            get { return this.pAddedDay; }
            set { this.pAddedDay = value; }
        }

        public int ShiftTime
        {
            get { return this.pShiftTime; }
            set { this.pShiftTime = value; }
        }

        public int PTime
        {
            get { return this.pPTime; }
            set { this.pPTime = value; }
        }

        public int? GSTime
        {
            get { return this.pGSTime; }
            set { this.pGSTime = value; }
        }

        public int? GETime
        {
            get { return this.pGETime; }
            set { this.pGETime = value; }
        }

        /// <summary>
        /// The setter wins over conversion: setting this to 480 makes the getter return 480
        /// whatever StartTime holds, and a later StartTime change is not seen.
        /// </summary>
        public int StartTimeStandardTime
        {
            set { this.pStartTimeStandardTime = value; }

            get
            {
                if (!this.pStartTimeStandardTime.HasValue)
                {
                    this.pStartTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pStartTime);
                }
                // The cast turns the cached int? into int; the line above fills it whenever it was
                // empty.
                return ((int)(this.pStartTimeStandardTime));
            }
        }

        public int EndTimeStandardTime
        {
            set { this.pEndTimeStandardTime = value; }

            get
            {
                if (!this.pEndTimeStandardTime.HasValue)
                {
                    this.pEndTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pEndTime);
                }
                return ((int)(this.pEndTimeStandardTime));
            }
        }

        public int ShiftTimeStandardTime
        {
            set { this.pShiftTimeStandardTime = value; }

            get
            {
                if (!this.pShiftTimeStandardTime.HasValue)
                {
                    this.pShiftTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pShiftTime);
                }
                return ((int)(this.pShiftTimeStandardTime));
            }
        }

        public int PTimeStandardTime
        {
            set { this.pPTimeStandardTime = value; }

            get
            {
                if (!this.pPTimeStandardTime.HasValue)
                {
                    this.pPTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pPTime);
                }
                return ((int)(this.pPTimeStandardTime));
            }
        }

        /// <summary>
        /// Unlike the four int properties above, this one stays nullable because GSTime may be
        /// null.
        /// </summary>
        public int? GSTimeStandardTime
        {
            set { this.pGSTimeStandardTime = value; }

            get
            {
                if (!this.pGSTimeStandardTime.HasValue)
                {
                    // If the conversion gives null, nothing is cached and each later read calls it
                    // again.
                    this.pGSTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pGSTime);
                }
                return this.pGSTimeStandardTime;
            }
        }

        /// <summary>
        /// Follows the same rules as GSTimeStandardTime, based on GETime.
        /// </summary>
        public int? GETimeStandardTime
        {
            set { this.pGETimeStandardTime = value; }

            get
            {
                if (!this.pGETimeStandardTime.HasValue)
                {
                    this.pGETimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pGETime);
                }
                return this.pGETimeStandardTime;
            }
        }

    }


}
