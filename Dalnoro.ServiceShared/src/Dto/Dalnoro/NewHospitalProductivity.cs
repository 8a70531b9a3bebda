/*
 * Holds a grade's G time and default G time as packed integers and exposes each as a total in
 * minutes. Each total is computed on its first read from the hour and minute parts and then cached
 * in a nullable field. A setter replaces the cached value directly. Changing GTime or DefaultGTime
 * after a read does not refresh the cached total.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public partial class NewHospitalProductivity
    {
        /// <summary>
        /// Stays null until GTimeStandardTime is first read or set. Once it holds a value, that
        /// value is returned unchanged.
        /// </summary>
        private int? _gTimeStandardTime;
        private int? _defaultGTimeStandardTime;

        public int Id { get; set; }
        public string Grade { get; set; }
        public int GTime { get; set; }
        public int DefaultGTime { get; set; }

        // Hour and minute parts of the packed (hour*1000+minute) times.
        private int GTimeHourPart => DalnoroDateAndTimeMethods.ExtractHourAndMinute(GTime)[0];
        private int GTimeMinutePart => DalnoroDateAndTimeMethods.ExtractHourAndMinute(GTime)[1];
        private int DefaultGTimeHourPart => DalnoroDateAndTimeMethods.ExtractHourAndMinute(DefaultGTime)[0];
        private int DefaultGTimeMinutePart => DalnoroDateAndTimeMethods.ExtractHourAndMinute(DefaultGTime)[1];


        public int GTimeStandardTime
        {
            get
            {
                // Hour part 2 and minute part 30 give 2*60 + 30 = 150. The assignment stores 150,
                // so later reads skip the extraction.
                return _gTimeStandardTime ?? (_gTimeStandardTime = GTimeHourPart*60 + this.GTimeMinutePart).Value;
            }
            set
            {
                _gTimeStandardTime = value;
            }
        }

        public int DefaultGTimeStandardTime
        {
            get
            {
                // Works the same way as GTimeStandardTime, but for DefaultGTime.
                return _defaultGTimeStandardTime ?? (_defaultGTimeStandardTime = DefaultGTimeHourPart * 60 + this.DefaultGTimeMinutePart).Value;
            }
            set
            {
                _defaultGTimeStandardTime = value;
            }
        }
    }
}
