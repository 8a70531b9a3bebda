/*
 * Shows a filtered grid of requests for a manager. A date range, an action list, a section list
 * and free-text employee info are passed to Requests.GetPrintViewer. On first load, both lists are
 * filled with an "all" entry at index 0, and the range runs from Mc.StartDate, or one month ago,
 * to one month ahead. Only then is the grid bound, since its data source reads every filter.
 * Changing a list or pressing search just rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

using WorkFlows.Tools.Component;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.Web
{
    public partial class PrintViewer : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                EditOperation.SelectedIndexChanged -= EditOperation_SelectedIndexChanged;
                FillEditOperation();
                EditOperation.SelectedIndexChanged += EditOperation_SelectedIndexChanged;
                if (Mc.StartDate.HasValue)
                {
                    EditFromDate.DateSelect = ShDate.DateToStr(Mc.StartDate.Value);
                }
                else
                {
                    EditFromDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddMonths(-1));
                }
                // The end date is always one month from today, whatever Mc.StartDate holds.
                EditToDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddMonths(1));
                EditSections.SelectedIndexChanged -=EditOperation_SelectedIndexChanged;
                FillEditSections();
                EditSections.SelectedIndexChanged +=EditOperation_SelectedIndexChanged;
                GrdList.BindDataSource();
            }
        }
        void FillEditSections()
        {
            // Sections are those where the current EmpNo holds the Manager role; the first item,
            // inserted with value 0, stands for all of them.
            var data = WorkFlowsDatabase.Instance.WFEmpRoleSection.
                Get(Mc.UserData.EmpNo, role: RoleEnumeration.Manager);
            EditSections.DataSource = data;
            EditSections.DataTextField = "Title";
            EditSections.DataValueField = "Sec_No";
            EditSections.DataBind();
            EditSections.Items.Insert(0, new ListItem("همه", "0"));
            EditSections.SelectedIndex = 0;

        }
        void FillEditOperation()
        {
            // A placeholder row with ActionId 0 is inserted at the top as the "all" entry. The
            // list binds to the default view, which leaves out ActionId 11.
            var data = WorkFlowsDatabase.Instance.Action.GetActiveAction(Mc.UserData.EmpNo, RoleEnumeration.Manager);
            var dataRowView = data.NewRow();
            dataRowView["ActionId"] = 0;
            dataRowView["Fdesc"] = "نمایش همه";
            data.Rows.InsertAt(dataRowView, 0);
            data.DefaultView.RowFilter = "ActionId<>11";
            EditOperation.DataSource = data.DefaultView;
            EditOperation.DataTextField = "Fdesc";
            EditOperation.DataValueField = "ActionId";
            EditOperation.DataBind();

        }
        protected void GrdList_DataSourceRequested(out DataTable dataSource)
        {
            List<int> operationId = new List<int>();
            // Index 0, or no selection, sends every item's value, including the 0 of the "all"
            // entry. For example, items 0, 5 and 7 give [0, 5, 7], while selecting 7 gives [7].
            if (EditOperation.SelectedItem != null && EditOperation.SelectedIndex > 0)
            {
                operationId = new List<int>() { EditOperation.SelectedValue.CastInt() };
            }
            else {
                operationId =  EditOperation.Items.Cast<ListItem>().Select(c => c.Value.CastInt()).ToList();
            }
            List<double> secNo = new List<double>();
            if (EditSections.SelectedItem!= null && EditSections.SelectedIndex > 0)
            {
                // A single section value is parsed as an int and widened to double; in the "all"
                // case, each value is parsed as a double.
                secNo = new List<double>() { EditSections.SelectedValue.CastInt() };
            }
            else {
                secNo = EditSections.Items.Cast<ListItem>().Select(c => c.Value.CastDouble()).ToList();
            }
            dataSource = WorkFlowsDatabase.Instance.Requests.GetPrintViewer(EditFromDate.Date,EditToDate.Date,operationId,secNo,EditEmpInfo.Text);
        }

        protected void GrdList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows with a bound item and more than six cells are reformatted.
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null && e.Row.Cells.Count > 6)
            {
                var dr = e.Row.DataItem as DataRowView;

                if (dr != null)
                {
                    // Cells 4, 5 and 7 are rewritten from the row's StartHour, StartDate and
                    // Duration. Cell 6 keeps its full trimmed text as a tooltip and is cut to 20
                    // characters plus "..." when longer, so a 25-character text shows its first 20
                    // characters.
                    e.Row.Cells[4].Text = UtilitiesTools.ConvertToTimeFormat(dr["StartHour"].ToString());
                    e.Row.Cells[5].Text = ShDate.DateToStr(Convert.ToDateTime(dr["StartDate"]), true);
                    e.Row.Cells[7].Text = UtilitiesTools.ConvertToTimeFormat(dr["Duration"].ToString());
                    e.Row.Cells[6].ToolTip = e.Row.Cells[6].Text.Trim();
                    if (e.Row.Cells[6].Text.Length > 20)
                        e.Row.Cells[6].Text = e.Row.Cells[6].Text.Substring(0, 20) + "...";
                }
            }
        }

        
       

    

        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            GrdList.BindDataSource();
        }

        protected void EditOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrdList.BindDataSource();
        }

        protected void EditSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrdList.BindDataSource();
        }
    }
}
