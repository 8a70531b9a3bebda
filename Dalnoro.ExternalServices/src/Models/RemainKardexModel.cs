/*
 * Per-employee record pairing an integer remain value and EstehDayTime with hour-minute and
 * day-hour-minute strings.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class RemainKardexModel
    {
        public int EmployeeNumber { get; set; }
        public int RemainKardex { get; set; }
        public int EstehDayTime { get; set; }
        public string ReaminKardexHourMinuteString { get; set; }
        public string ReaminKardexDayHourMinuteString { get; set; }
    }
}
