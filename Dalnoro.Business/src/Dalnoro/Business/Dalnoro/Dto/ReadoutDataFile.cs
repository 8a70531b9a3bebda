/*
 * Holds one readout row: Emp_No, Date, Time, Status and Duration as numbers, plus Name and Family
 * strings. Date and Time are plain ints, and this class neither defines nor checks how they are
 * encoded.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ReadoutDataFile
    {
        public ReadoutDataFile()
        {

        }
        private int _Emp_No;
        private int _Date;
        private int _Time;
        /// <summary>
        /// Status is a short, unlike the int fields around it; like every numeric field here it
        /// starts at 0.
        /// </summary>
        private short _Status;
        private int _Duration;
        /// <summary>
        /// Name and Family start null until a caller sets them.
        /// </summary>
        private string _Name;
        private string _Family;

        public int Emp_No
        {
            get { return _Emp_No; }
            set { _Emp_No = value; }
        }
        
        public int Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        public short Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public int Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Family
        {
            get { return _Family; }
            set { _Family = value; }
        }

    }
}
