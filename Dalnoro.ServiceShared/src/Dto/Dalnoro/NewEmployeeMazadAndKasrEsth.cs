
/*
 * Adds to the employee summary an Ez_Type code, three Mazad time values, and the Kasr_Esth
 * settings with their holiday variants and type code.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeMazadAndKasrEsth : NewDalnoroEmployeeSummary
    {
        public short Ez_Type { get; set; }

        public int Mazad_Time { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Mazad_TimeRz { get; set; }

        public int Kasr_Esth { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Holiday_KasrBh { get; set; }
    }
}
