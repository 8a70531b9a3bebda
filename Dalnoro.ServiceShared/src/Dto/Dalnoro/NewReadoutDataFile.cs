/*
 * Plain data record of one readout row: an employee number, a Date and a Time held as ints, a
 * status code, a duration, and a name pair.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewReadoutDataFile
    {
        /// <summary>
        /// This Emp_No is a long, unlike the int Emp_No in NewKarkardDayStatus.
        /// </summary>
        public long Emp_No { get; set; }
        public int Date { get; set; }
        public int Time { get; set; }
        public short Status { get; set; }
        public int Duration { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
    }
}
