/*
 * Stores one record of an Id with a StartTime and an EndTime as plain integer properties; the
 * class itself applies no range or ordering rule to the two times.
 */
namespace SelleZo.Data.Classes
{
    public class NewDeviceDeActiveTime
    {
        private int _id;

        private int _startTime;

        private int _endTime;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public int EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
    }
}
