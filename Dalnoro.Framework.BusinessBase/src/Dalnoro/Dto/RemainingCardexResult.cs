/*
 * Pairs each Emp_No with its KardexRemaining value as one result row.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class RemainingCardexResult
    {
        public int Emp_No { get; set; }
        public int KardexRemaining { get; set; }
    }
}
