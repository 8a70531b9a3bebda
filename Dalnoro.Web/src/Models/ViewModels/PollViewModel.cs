/*
 * Plain view model for a poll entry with an id, a byte type code, a title, and start and end
 * dates.
 */
namespace Dalnoro.Web.Models.ViewModels
{
    public class PollViewModel
    {
        #region Props
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Being a byte, the type code is limited to the range 0 to 255.
        /// </summary>
        private byte _s_type;

        public byte SType
        {
            get { return _s_type; }
            set { _s_type = value; }
        }
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Dates are held as already formatted strings, so no parsing happens here and nothing
        /// checks that the start comes before the end.
        /// </summary>
        private string _startDate;

        public string StartDateString
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        private string _endDate;

        public string EndDateString
        {
            get { return _endDate; }
            set { _endDate = value; }
        }


        #endregion
    }
}
