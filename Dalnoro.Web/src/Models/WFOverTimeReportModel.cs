/*
 * A report model with selectable columns. Columns lists RequestStautsReportModel entries, and
 * SelectedColumns, along with its JSON string, holds the chosen ReportCell set.
 */
using Dalnoro.Report.Base;
using System;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class WFOverTimeReportModel : BaseReportModel
    {
        public WFOverTimeReportModel()
        {
        }

        public WFOverTimeReportModel GridViewModel { set; get; }

        public List<RequestStautsReportModel> Columns { set; get; }
        public List<ReportCell> SelectedColumns { set; get; }
        public string SelectedColumnsInJsonFormat { get; set; }
    }

    /// <summary>
    /// One choosable column, made of an Int16 id, a title, an order number and an IsSelected flag.
    /// They start at 0, null or false, because the constructor sets nothing.
    /// </summary>
    public class RequestStautsReportModel
    {
        public RequestStautsReportModel()
        {        
        }
        public Int16 ColumnId { get; set; }
        public string Title { get; set; }
        public int Order { get; set; }
        public bool IsSelected { get; set; }
    }
}
