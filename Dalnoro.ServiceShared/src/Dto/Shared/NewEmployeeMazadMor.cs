/*
 * Plain data holder pairing an employee number with an integer EjbariMor value.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeMazadMor
    {
        public long Emp_No { get; set; }

        public int EjbariMor { get; set; }
    }
}
