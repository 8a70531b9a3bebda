/*
 * Carries one data-file record of person, gate, section, date, time, status and card fields as
 * settable properties, with no logic.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDataFileExtendedInfo
    {
        public long Id { get; set; }
        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public int GateId { get; set; }
        public string GateTitle { get; set; }
        public int Sec_No { get; set; }
        public string SectionTitle { get; set; }
        /// <summary>
        /// Date and Time are plain integers, not DateTime, so their format depends on whoever fills
        /// them.
        /// </summary>
        public int Date { get; set; }
        public int Time { get; set; }
        public short Status { get; set; }
        public string CardTitle { get; set; }
    }
}
