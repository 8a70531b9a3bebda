/*
 * Holds the integer KardexRemaining value computed for one Emp_No.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewRemainingCardexResult
    {
        public long Emp_No { get; set; }
        public int KardexRemaining { get; set; }
    }
}
