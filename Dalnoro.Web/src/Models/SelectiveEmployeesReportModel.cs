/*
 * A report model with user-picked columns. Columns lists the choices and SelectedColumns holds
 * ReportCell entries, with a JSON string beside them, a grid model and two further date strings.
 */
using Dalnoro.Report.Base;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SelectiveEmployeesReportModel : BaseReportModel
    {
        public SelectiveEmployeesReportModel()
        {
        }

        public MdsKnockoutGridViewModel GridViewModel { set; get; }

        public List<SelectiveEmployeesColumnsReportModel> Columns { set; get; }
        public List<ReportCell> SelectedColumns { set; get; }
        public string SelectedColumnsInJsonFormat { get; set; }
        /// <summary>
        /// Kept as unparsed strings, and null until bound.
        /// </summary>
        public string StartDateTo { get; set; }
        public string EndDateTo { get; set; }
    }
}
