/*
 * Holds one attendance record for display: who (employee numbers and names), where (gate and
 * section), which card, and when, kept both as a DateTime and as the preformatted TimeString and
 * PersianDateTime strings.
 */
namespace Dalnoro.Web.Models
{
    public class AttendanceMonitoringModel
    {
        public int EmpNo { get; set; }

        public long PersNo { get; set; }

        public string EmpNoString { get; set; }

        public string NameFamily { get; set; }

        public string FamilyName { get; set; }

        public int GateId { get; set; }

        public string GateTitle { get; set; }

        public int SecNo { get; set; }

        public string SectionTitle { get; set; }

        public System.DateTime DateTime { get; set; }

        public string TimeString { get; set; }

        public string PersianDateTime { get; set; }

        public short CardNo { get; set; }

        public string CardTitle { get; set; }
    }
}
