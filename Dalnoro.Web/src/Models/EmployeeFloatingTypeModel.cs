/*
 * Extends EmployeeSummaryInformationModel with a FloatingType code and a FloatingState flag, each
 * tagged by ColumnName with its own property name.
 */
using Support;
using Dalnoro.Common;

namespace Dalnoro.Web.Models
{
    public class EmployeeFloatingTypeModel : EmployeeSummaryInformationModel
    {
        public EmployeeFloatingTypeModel()
        {
        }

        [ColumnName("FloatingType")]
        public short FloatingType { get; set; }

        [ColumnName("FloatingState")]
        public bool FloatingState { get; set; }
    }
}
