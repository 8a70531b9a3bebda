/*
 * Pairs an employee number with one integer Esteh_Save value, without any of the summary fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeEstehSave
    {
        public int Emp_No { get; set; }
        public int Esteh_Save { get; set; }
    }
}
