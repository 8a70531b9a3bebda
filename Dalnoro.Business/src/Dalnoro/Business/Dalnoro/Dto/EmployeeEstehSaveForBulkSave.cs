/*
 * Adds two integer Esteh_Save values, a main one and a plain one, to the employee summary fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeEstehSaveForBulkSave : EmployeeSummaryInformation
    {
        public int Esteh_Save_Main { get; set; }
        public int Esteh_Save { get; set; }
    }
}
