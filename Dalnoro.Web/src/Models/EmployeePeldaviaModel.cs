/*
 * Adds a Peldavia_Prsnt double to the inherited employee summary fields, mapped to its own grid
 * column.
 */
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    public class EmployeePeldaviaModel : EmployeeSummaryInformationModel
    {
        [ColumnName("Peldavia_Prsnt")]
        [ClientInteger]
        public double Peldavia_Prsnt { get; set; }
    }
}
