
/*
 * Repeats the Kasr_Esth fields of the Mazad variant and adds MonthOfKhedmat, HardWorkPercent,
 * UnusualTurnShiftTime and a HospitalProductivityId that may be null.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeProductivityAndKasrEsth : NewDalnoroEmployeeSummary
    {
        public int Kasr_Esth { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int MonthOfKhedmat { get; set; }
        public int HardWorkPercent { get; set; }
        public int UnusualTurnShiftTime { get; set; }
        public int? HospitalProductivityId { get; set; }
    }
}
