/*
 * Plain data holder with no logic: an int Id, long Emp_No, and unchecked int Year and Month.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewHandworkSelectByKeyResult
    {
        public int Id { get; set; }
        public long Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
