/*
 * Plain data holder pairing an employee number with an integer Esteh_Save value.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEstehSave
    {
        public long Emp_No { get; set; }

        public int Esteh_Save { get; set; }
    }
}
