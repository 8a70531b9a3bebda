/*
 * Holds one shift number with its date string and holiday flag.
 */
namespace Dalnoro.Web.Models
{
    public class DayShiftsWithDate
    {
        public short ShiftNumber { get; set; }
        public string Date { get; set; }
        public bool IsHoliday { get; set; }
    }
}
