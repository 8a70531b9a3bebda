/*
 * Holds one employee-group entry and a list of displacement entries. It also works out a CSS class
 * that expands or collapses the day-count section.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.OleDb;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل انتقال افراد گروه به گروه های مشابه
    /// </summary>
    public class DisplacementEmployeesInGroupsModel
    {
        public EmpGrpsModel EmpGrps { get; set; }

        public List<EmpGrpsModel> KoAllDisplacements { get; set; }

        
        public string DayCountVisibilityCssClass 
        {
            get
            {
                // A value strictly greater than the constant gives "collapse in"; an equal or
                // smaller value gives "collapse". Reading EmpGrps.DayCount throws if EmpGrps is
                // null.
                if (EmpGrps.DayCount > global::EmbeddedDataReader.GetConstant(12160))
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string GroupsAutoCompleteString { get; set; }

        [Support.ColumnName("UntilFurtherNotice")]
        public int DurationInNewGroup { get; set; }
    }
}
