/*
 * Plain parameter object holding an employee number, M_M_Date, EstehDayTimeStandardValue and an
 * IsMoreDay flag.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoRemainKardexDisplyParamaters
    {
        public int Emp_No { get; set; }

        public int M_M_Date { get; set; }

        public int EstehDayTimeStandardValue { get; set; }

        public bool IsMoreDay { get; set; }
    }
}
