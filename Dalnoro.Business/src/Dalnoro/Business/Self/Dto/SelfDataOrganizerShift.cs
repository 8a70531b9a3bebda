/*
 * Describes one shift with a number, start, end and added-day integers and eight Term flags. Its
 * two display properties are computed when read.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerShift
    {
        public SelfDataOrganizerShift()
        {
        }
        public short Shift_No { get; set; }
        public int Start_Time { get; set; }
        /// <summary>
        /// Has no setter and passes Start_Time through ConvertMinutesToHour on every read, so it
        /// always follows the current Start_Time. End_TimeShowFormat does the same with End_Time.
        /// </summary>
        public int Start_TimeShowFormat => Start_Time.ConvertMinutesToHour();
        public int AddedDay { get; set; }
        public int End_Time { get; set; }
        public int End_TimeShowFormat => End_Time.ConvertMinutesToHour(); 
        public int End_TimeP { get; set; }
        public bool Term1 { get; set; }
        public bool Term2 { get; set; }
        public bool Term3 { get; set; }
        public bool Term4 { get; set; }
        public bool Term5 { get; set; }
        public bool Term6 { get; set; }
        public bool Term7 { get; set; }
        public bool Term8 { get; set; }

    }

}
