/*
 * Bundles a grid view model with changed data as a JSON string, a grid filtering string, and one
 * short value tagged Fix_Kar.
 */
using System.Diagnostics.CodeAnalysis;
using System.Web;
using Support;

namespace Dalnoro.Web.Models
{
    public class FixKarEmployeesManagementModel
    {
        public string ChangedDataInJsonFormat { get; set; }

        public string GridViewFilteringString { get; set; }

        [ColumnName("Fix_Kar")]
        public short FixKarForAll { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
