/*
 * Input parameters for one Emp_No: a standard-value int, a day flag and an M_M_Date int.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewRemainKardexDisplyParamaters
    {
        public long Emp_No { get; set; }
        public int EstehDayTimeStandardValue { get; set; }
        public bool IsMoreDay { get; set; }
        public int M_M_Date { get; set; }
    }
}
