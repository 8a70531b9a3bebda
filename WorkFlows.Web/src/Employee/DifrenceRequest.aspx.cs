/*
 * Lists the current employee's requests and their durations in a filterable grid. On first load,
 * the operation list is filled and the dates are defaulted before a first search. Each search
 * builds a filter string from the operation, section, date range and employee text, then hands it
 * to GrdList before rebinding. GrdList_DataSourceRequested supplies the rows from
 * GetDifrenceDuration and rebuilds the section list from them, keeping the earlier selection where
 * it still exists.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using WorkFlows.Web.UC;
using Convert = System.Convert;

namespace WorkFlows.Web.Employee
{
    public class DifrenceRequest : BasePage
    {
        protected DropDownList EditOperation;
        protected TextBox EditEmpInfo;
        protected ImageButton BtnSearchEmp;
        protected DropDownList EditSections;
        protected DatePicker EditFromDate;
        protected DatePicker EditToDate;
        protected GridViewEx GrdList;

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillEditOperation();

                // The from-date is prefilled only when Mc.StartDate has a value, while the to-date
                // always defaults to the current date string.
                if (Mc.StartDate != null)
                    EditFromDate.DateSelect = ShDate.DateToStr(Mc.StartDate.Value);

                EditToDate.DateSelect = ShDate.CurrentDateStr();

                SearchWithOperationStatus();
            }
        }

        /// <summary>
        /// Adds a first row with OperationID 0, which the search methods treat as no operation
        /// filter. It hides OperationID 6 through the view's RowFilter, so the list binds to the
        /// filtered view rather than the whole table.
        /// </summary>
        private void FillEditOperation()
        {
            DataTable db = WorkFlowsDatabase.Instance.OperationTypes.OperationTypesGetData();
            DataRow newRow = db.NewRow();
            newRow["OperationID"] = 0;
            newRow["NAME"] = "نمایش همه";
            db.Rows.InsertAt(newRow, 0);
            db.DefaultView.RowFilter = "OperationID<>6";
            EditOperation.DataSource = db.DefaultView;
            EditOperation.DataTextField = "NAME";
            EditOperation.DataValueField = "OperationID";
            EditOperation.DataBind();
        }

        /// <summary>
        /// Each criterion that is set adds one clause, joined by " and ". For example, operation 3
        /// with section 12 gives "OperationsID=3 and EmpSecNo=12".
        /// </summary>
        private void SearchWithOperationStatus()
        {
            string filtertxt = "";
            if (EditOperation.SelectedItem != null && EditOperation.SelectedValue != "0")
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                filtertxt = filtertxt + "OperationsID=" + EditOperation.SelectedValue;
            }

            // The section clause is skipped for the "All" item that GrdList_DataSourceRequested
            // inserts and for a value of 0.
            if (EditSections.SelectedItem != null && !EditSections.SelectedValue.Equals("All") && EditSections.SelectedValue != "0")
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                filtertxt = filtertxt + "EmpSecNo=" + EditSections.SelectedValue;
            }


            if (EditFromDate.IsValid && !string.IsNullOrEmpty(EditFromDate.DateSelect))
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                filtertxt += "StartDate >='" + EditFromDate.DateSelect + "'";
            }

            if (EditToDate.IsValid && !string.IsNullOrEmpty(EditToDate.DateSelect))
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                // The upper bound is the picked date moved forward twelve hours and formatted by
                // ShDate.DateToStr with true. The lower bound uses the DateSelect string
                // unchanged.
                filtertxt += "StartDate <='" + ShDate.DateToStr(EditToDate.Date.AddHours(12), true) + "'";
            }

            if (!string.IsNullOrEmpty(EditEmpInfo.Text))
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }
                filtertxt += GetSearchEmployeStr();
            }

            // The expression is stored both as a grid attribute and in FilterExpression before
            // BindDataSource rebinds the grid.
            GrdList.Attributes["FilterExpression"] = filtertxt;
            GrdList.FilterExpression = filtertxt;
            GrdList.BindDataSource();
        }




        /// <summary>
        /// Returns the rows for Mc.UserData.EmpNo. It also rebinds EditSections from the distinct
        /// EmpSecNo and EmpSecTitle pairs in those rows, with an "All" item at index 0.
        /// </summary>
        protected void GrdList_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Requests.GetDifrenceDuration(Mc.UserData.EmpNo);

            // The selected item is captured before DataBind replaces the items. IndexOf then looks
            // for an equal item in the new list and gives -1 if that section is gone.
            ListItem selectedlst = EditSections.SelectedItem;
            EditSections.DataSource = dataSource.DefaultView.ToTable(true, "EmpSecNo", "EmpSecTitle");
            EditSections.DataTextField = "EmpSecTitle";
            EditSections.DataValueField = "EmpSecNo";
            EditSections.DataBind();
            EditSections.Items.Insert(0, new ListItem("همه", "All"));
            EditSections.SelectedIndex = selectedlst == null ? 0 : EditSections.Items.IndexOf(selectedlst);
        }



        protected void GrdList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows with more than six cells are reformatted, and cell 6 keeps its bound
            // text.
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null && e.Row.Cells.Count > 6)
            {
                DataRowView dataView = e.Row.DataItem as DataRowView;
                if (dataView != null)
                {
                    // StartHour, Duration and PrimeryDuration go through
                    // UtilitiesTools.ConvertToTimeFormat, and StartDate is formatted by
                    // ShDate.DateToStr.
                    e.Row.Cells[4].Text = UtilitiesTools.ConvertToTimeFormat(dataView["StartHour"].ToString());
                    e.Row.Cells[5].Text = ShDate.DateToStr(Convert.ToDateTime(dataView["StartDate"]), true);
                    e.Row.Cells[7].Text = UtilitiesTools.ConvertToTimeFormat(dataView["Duration"].ToString());
                    e.Row.Cells[8].Text = UtilitiesTools.ConvertToTimeFormat(dataView["PrimeryDuration"].ToString());
                }
            }
        }




        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            FillData();
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Builds the same clauses as SearchWithOperationStatus except the EmpSecNo one. It sets
        /// only FilterExpression, not the grid attribute, before rebinding.
        /// </summary>
        private void FillData()
        {
            string filtertxt = "";
            if (EditOperation.SelectedItem != null && EditOperation.SelectedValue != "0")
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                filtertxt = filtertxt + "OperationsID=" + EditOperation.SelectedValue;
            }


            if (EditFromDate.IsValid && !string.IsNullOrEmpty(EditFromDate.DateSelect))
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                filtertxt += "StartDate >='" + EditFromDate.DateSelect + "'";

            }

            if (EditToDate.IsValid && !string.IsNullOrEmpty(EditToDate.DateSelect))
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }

                filtertxt += "StartDate <='" + ShDate.DateToStr(EditToDate.Date.AddHours(12), true) + "'";

            }
            if (!string.IsNullOrEmpty(EditEmpInfo.Text))
            {
                if (filtertxt != "")
                {
                    filtertxt += " and ";
                }
                filtertxt += GetSearchEmployeStr();
            }
            GrdList.FilterExpression = filtertxt;
            GrdList.BindDataSource();
        }



        /// <summary>
        /// ORs a Farsi-alternates LIKE filter on EmployeeName with a LIKE on Emp_No as a string,
        /// with single quotes doubled. For the text 12, the second part is
        /// (Convert(Emp_No,'System.String') like '%12%').
        /// </summary>
        private string GetSearchEmployeStr()
        {
            return "(" + "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmpInfo.Text, "like", "EmployeeName", typeof(string)) + " ) OR " +
                   "(Convert(Emp_No,'System.String') like '%" + EditEmpInfo.Text.Replace("'", "''") + "%'))";
        }

        /// <summary>
        /// A change of operation or section reruns the full search, section clause included.
        /// </summary>
        protected void EditOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchWithOperationStatus();
        }

        protected void EditSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchWithOperationStatus();
        }
        #endregion
    }
}
