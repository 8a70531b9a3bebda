/*
 * Holds one overtime entry for a shift: an id, the shift number, start and end times, two
 * added-day counts and a Mojaz flag. Every property reads and writes its field directly, with no
 * checks and no minute conversion, so values keep whatever units the caller uses.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewShiftOverTime
    {      

        private int pId;

        private short pShift_No;

        private int pStartTime;

        private int pEndTime;

        private int pAddedDay;

        private bool pMojaz;

        /// <summary>
        /// Kept separate from pAddedDay; nothing here derives one from the other or from the times.
        /// </summary>
        private int pEndAddedDay;

        public int Id
        {
            get { return this.pId; }
            set { this.pId = value; }
        }

        public short Shift_No
        {
            get { return this.pShift_No; }
            set { this.pShift_No = value; }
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

        public bool Mojaz
        {
            get { return this.pMojaz; }
            set { this.pMojaz = value; }
        }

        public int EndAddedDay
        {
            get { return this.pEndAddedDay; }
            set { this.pEndAddedDay = value; }
        }               

    }

}
