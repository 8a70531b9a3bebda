/*
 * An employee search box with a paged grid. The three text boxes become substring LIKE filters,
 * and optional conditions limit results to section managers or leave out one employee number.
 * GrdEmployee_DataSourceRequested combines these conditions and fetches one page from
 * WF_GetEmployee_VI through GetPagingData, then sets the pager's page count. Pager changes set the
 * page size and index before rebinding, and row selection is re-raised as this control's
 * SelectedIndexChanged event.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.UC
{
    public partial class SearchEmp : System.Web.UI.UserControl
    {
        /// <summary>
        /// When unset this reads 0, since Convert.ToInt32 of null is 0, and 0 means no employee is
        /// excluded.
        /// </summary>
        public int ExceptEmpNo
        {
            get { return Convert.ToInt32(ViewState["ExceptEmpNo"]); }
            set { ViewState["ExceptEmpNo"] = value; }
        }

        public event EventHandler SelectedIndexChanged;

        public bool IsShowManager
        {
            // Stored in BtnSearchEmp's CommandArgument, so it lives with the button's state. An
            // empty argument reads as false.
            get => !string.IsNullOrEmpty(BtnSearchEmp.CommandArgument) && Convert.ToBoolean(BtnSearchEmp.CommandArgument);
            set => BtnSearchEmp.CommandArgument = value.ToString();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // The first-load bind happens only when IsShowManager was never set; otherwise it
                // is skipped here.
                if (string.IsNullOrEmpty(BtnSearchEmp.CommandArgument))
                {
                    GrdEmployee.BindDataSource();
                }
            }
            // Subscribed on every load, postbacks included, because event handlers are not kept
            // between requests.
            custPager.PageChanged += custPager_PageChanged;
        }

        public void BindDataSource()
        {
            GrdEmployee.BindDataSource();
        }

        protected void custPager_PageChanged(object sender, CustomPageChangeArgs e)
        {
            GrdEmployee.PageSize = e.CurrentPageSize;
            GrdEmployee.PageIndex = e.CurrentPageNumber;
            GrdEmployee.BindDataSource();
        }

        /// <summary>
        /// Example: name "Ali", IsShowManager true and ExceptEmpNo 5 give the manager IN clause AND
        /// Name LIKE N'%Ali%' AND EMP_NO&lt;&gt;5.
        /// </summary>
        protected void GrdEmployee_DataSourceRequested(out DataTable dataSource)
        {
            var serverCount = 0;
            var sortExpresssion = "";
            var where = SearchSqlValue();
            if (IsShowManager)
            {
                where = string.IsNullOrEmpty(where) ? " WF_GetEmployee_VI.EMP_NO IN (SELECT s.ManagerEmp_No FROM SECTIONS s ) " + where : " WF_GetEmployee_VI.EMP_NO IN (SELECT s.ManagerEmp_No FROM SECTIONS s ) AND " + where;
            }

            if (ExceptEmpNo > 0)
            {
                if (!string.IsNullOrEmpty(where))
                {
                    where += " AND ";
                }
                where += " WF_GetEmployee_VI.EMP_NO<>" + ExceptEmpNo;

            }

            if (!string.IsNullOrEmpty(GrdEmployee.CurrentSortExpression))
            {
                // The sort text is the grid's column expression plus ASC or DESC.
                sortExpresssion = GrdEmployee.CurrentSortExpression + (GrdEmployee.CurrentSortDirection == SortDirection.Ascending ? " ASC" : " DESC");
            }

            dataSource = WorkFlowsDatabase.Instance.Requests.GetPagingData("WF_GetEmployee_VI", "WF_GetEmployee_VI.EMP_NO", sortExpresssion, GrdEmployee.PageIndex, GrdEmployee.PageSize, "*", where, ref serverCount);

            GrdEmployee.FilterExpression = "";

            // Page count rounds up. 25 rows at page size 10 give 3 pages and 20 rows give 2.
            // PageSize must be nonzero.
            custPager.TotalPages = serverCount % GrdEmployee.PageSize == 0
                                       ? serverCount / GrdEmployee.PageSize
                                       : (serverCount / GrdEmployee.PageSize) + 1;


        }

        /// <summary>
        /// Each non-empty box adds one substring LIKE condition, joined with AND. The employee
        /// number is matched as text too.
        /// </summary>
        private string SearchSqlValue()
        {
            var filter = string.IsNullOrEmpty(EditEmpName.Text) ? "" : "WF_GetEmployee_VI.Name LIKE N'%" + EscapeSql(EditEmpName.Text) + "%'";
            filter += string.IsNullOrEmpty(EditEmpNo.Text) ? "" : (string.IsNullOrEmpty(filter) ? "" : " AND ") + " WF_GetEmployee_VI.Emp_No like N'%" + EscapeSql(EditEmpNo.Text) + "%'";
            filter += string.IsNullOrEmpty(EditEmpFamily.Text) ? "" : (string.IsNullOrEmpty(filter) ? "" : " AND ") + " WF_GetEmployee_VI.FAMILY LIKE N'%" + EscapeSql(EditEmpFamily.Text) + "%'";
            return filter;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the N'...' literal. Nothing else
        /// changes, so % and _ typed by the user still act as LIKE wildcards.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("'", "''");
        }

        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            GrdEmployee.BindDataSource();
        }

        protected void GrdEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            On_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Raised only when a handler is attached, passing the grid's sender and arguments through.
        /// </summary>
        public void On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(sender, e);
            }
        }
    }



}
