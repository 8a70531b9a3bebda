/*
 * Code-behind for a web page where a manager, or an admin acting for a chosen manager, assigns
 * substitute employees for a date range and switches those assignments on or off. ManagerEmpNo and
 * SubstituteEmpNo are kept in ViewState across postbacks and are filled either at first load or
 * from a shared employee-search popup. Saving or toggling a row writes the substitute record,
 * grants or removes the Substitute role, and updates the manager's substitute link. After each
 * change the substitute grid is bound again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.Employee.UC
{
    public class Substitute : BaseUCRequest
    {
        /// <summary>
        /// Popup container for the employee search; it is shown and hidden only by setting its
        /// inline display style.
        /// </summary>
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Panel Panel6;
        protected Panel Panel7;
        protected ImageButton BtnExit;
        protected Panel panSearchEmployee;
        protected WorkFlows.Web.UC.SearchEmp UC_SearchEmp1;
        protected HtmlTableRow trManager;
        protected Label lblManagerInfo;
        protected Button btnSelectManager;
        protected Label lblSubstituteInfo;
        protected Button btnSelectSubstitute;
        protected WorkFlows.Web.UC.DatePicker Edit_S_FDate;
        protected WorkFlows.Web.UC.DatePicker Edit_S_TDate;
        protected CheckBox chbAvtive;
        protected Label lblErr;
        protected Button BtnOk;
        protected TextBox EditEmFamily;
        protected ImageButton BtnSearchUnEmp;
        protected GridViewEx GrdSubstitute;

        public int ManagerEmpNo
        {
            // Convert.ToInt32 of a missing ViewState entry (null) gives 0, so 0 means no manager
            // has been chosen yet.
            get { return Convert.ToInt32(ViewState["ManagerEmpNo"]); }
            set { ViewState["ManagerEmpNo"] = value; }
        }
        public int SubstituteEmpNo
        {
            // Zero until a substitute is picked in the popup, and BtnOk_Click refuses to save
            // while it is zero.
            get { return Convert.ToInt32(ViewState["SubstituteEmpNo"]); }
            set { ViewState["SubstituteEmpNo"] = value; }
        }
        #region Page Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Admins get the manager row and pick a manager themselves. Other users are fixed
                // as their own manager, so their grid can be bound right away.
                if (MC.UserData.IsAdmin)
                {
                    trManager.Visible = true;
                }
                else
                {
                    trManager.Visible = false;
                    ManagerEmpNo = MC.UserData.EmpNo;
                    GrdSubstitute.BindDataSource();
                }
                ResetEditors();
                PnlprogrammaticPopup.Attributes["style"] = "display:none";

            }
            // Handlers added in code are not kept across requests, so this runs on every load,
            // postbacks included, for the popup's selection to reach this page.
            UC_SearchEmp1.SelectedIndexChanged += UC_SearchEmp1_SelectedIndexChanged;
        }

        #endregion

        #region Grid Events

        protected void GrdSubstitute_DataSourceRequested(out DataTable dataSource)
        {
            // Supplies the grid's rows: the substitute records stored for the current
            // ManagerEmpNo.
            dataSource = WorkFlowsDatabase.Instance.Substitute.GetAllByManager(ManagerEmpNo);
        }

        #endregion

        #region Button Events

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // Saves only when a substitute has been chosen and every check in ValidParam passes.
            if (SubstituteEmpNo > 0 && ValidParam())
            {
                if (WorkFlowsDatabase.Instance.Substitute.Insert(ManagerEmpNo, SubstituteEmpNo,
                        Edit_S_FDate.Date, Edit_S_TDate.Date, chbAvtive.Checked, MC.UserData.IsAdmin))
                {
                    // For an active record, the substitute gets the Substitute role for the same
                    // date range and is linked to the manager. A negative SetSEmp result shows an
                    // alert, but the record inserted above stays in place.
                    if (chbAvtive.Checked)
                    {
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(SubstituteEmpNo, RoleEnumeration.Substitute,
                            Edit_S_FDate.Date, Edit_S_TDate.Date);

                        if (WorkFlowsDatabase.Instance.Employee.SetSEmp(ManagerEmpNo,SubstituteEmpNo) < 0)
                        {
                            ShowAlert("اطلاعات ثبت نشد");
                        }
                    }
                    else
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(SubstituteEmpNo, RoleEnumeration.Substitute);

                    GrdSubstitute.BindDataSource();
                }
                else
                {
                    ShowAlert("اطلاعات ثبت نشد");
                }
            }
        }

        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Default.aspx");
        }
        #endregion

        #region GridView Events

        protected void GrdSubstitute_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "IsActive")
            {
                // CommandArgument holds fields split on ';': record id, substitute employee
                // number, current active flag, start date, end date. For example
                // "12;345;False;d1;d2" gives id 12, employee 345 and a new state of active.
                var arg = e.CommandArgument.ToString().Split(new[] { ';' });
                var subsKrtNo = Convert.ToInt32(arg[0]);
                var subsEmpNo = Convert.ToInt32(arg[1]);
                // The stored flag is negated, so each click flips the record's state.
                var isActive = !Convert.ToBoolean(arg[2]);
              
                if (WorkFlowsDatabase.Instance.Substitute.UpdateIsActiveById(subsKrtNo, isActive))
                {
                    if (isActive)
                    {
                        // The dates are parsed only when activating, because only the role grant
                        // needs them.
                        var dateFrom = Convert.ToDateTime(arg[3]);
                        var dateTo = Convert.ToDateTime(arg[4]);
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(subsEmpNo, RoleEnumeration.Substitute,
                            dateFrom, dateTo);
                        if (WorkFlowsDatabase.Instance.Employee.SetSEmp(ManagerEmpNo, subsEmpNo) < 0)
                        {
                            ShowAlert("اطلاعات ثبت نشد");
                        }
                    }
                    else
                    {
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(subsEmpNo, RoleEnumeration.Substitute);
                        // On deactivation the manager's substitute link is cleared by passing
                        // null.
                        if (WorkFlowsDatabase.Instance.Employee.SetSEmp(ManagerEmpNo, null) < 0)
                        {
                            ShowAlert("اطلاعات ثبت نشد");
                        }
                    }
                    GrdSubstitute.BindDataSource();
                }
                else
                {
                    ShowAlert("اطلاعات ثبت نشد");
                }
            }

        }
        protected void BtnSearchUnEmp_Click(object sender, ImageClickEventArgs e)
        {
            // Empty search text returns early, so any earlier grid filter stays in effect.
            if (string.IsNullOrEmpty(EditEmFamily.Text))
            {
                return;
            }
            // Builds a filter made of three OR'd clauses: Name matches, the employee number as
            // text contains the input, or FAMILY matches. For input "12" the middle clause becomes
            // ( Convert(SubstituteEmp_No,'System.String') like '%12%' ).
            string expression = "( " + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "Name", typeof(string)) + " )";
            if (!string.IsNullOrEmpty(expression))
            {
                expression += " OR ";
            }
            // Single quotes are doubled so the typed text stays inside the quoted literal.
            expression += "( Convert(SubstituteEmp_No,'System.String') like '%" + EditEmFamily.Text.Replace("'", "''") + "%' )";
            if (!string.IsNullOrEmpty(expression))
            {
                expression += " OR ";
            }
            expression += "( " + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY", typeof(string)) + " )";
            GrdSubstitute.FilterExpression = expression;
            // The filter is also written to an attribute as well as the property.
            GrdSubstitute.Attributes["FilterExpression"] = expression;
            GrdSubstitute.BindDataSource();
        }
        protected void GrdSubstitute_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow &&
                e.Row.DataItem != null)
            {
                var drv = e.Row.DataItem as DataRowView;
                if (drv == null)
                {
                    return;
                }

                // Appends "Family Name - EmpNo" to whatever cell 0 already holds, with a
                // non-breaking space after the family name.
                e.Row.Cells[0].Text += string.Format("{0}\u00A0 {1} - {2}", drv["Family"], drv["Name"],
                    drv["SubstituteEmp_No"]);
            }
        }
        #endregion
        #region private methods

        protected void BtnExit_Click(object sender, ImageClickEventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
        }

        private void UC_SearchEmp1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            // The event sender is expected to be the popup's inner grid. Cell 1 holds the employee
            // number and cells 2 and 3 hold the name parts.
            var gridView = sender as GridViewEx;
            if (gridView != null)
            {
                var gridViewRow = gridView.SelectedRow;

                // IsShowManager was set by whichever select button opened the popup, and it
                // decides whether the picked row fills the manager or the substitute.
                if (UC_SearchEmp1.IsShowManager)
                {
                    SetManager(Convert.ToInt32(gridViewRow.Cells[1].Text), gridViewRow.Cells[2].Text + " " + gridViewRow.Cells[3].Text);
                }
                else
                {
                    SetSubstitute(Convert.ToInt32(gridViewRow.Cells[1].Text), gridViewRow.Cells[2].Text + " " + gridViewRow.Cells[3].Text);
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, leaving only that failure's message
        /// in lblErr.
        /// </summary>
        private bool ValidParam()
        {
            var isValid = true;
            lblErr.Text = string.Empty;
            if (Edit_S_FDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ شروع را وارد نمایید";
                isValid = false;
            }
            else if (Edit_S_FDate.DateSelect.Length != 10 || !ShDate.IsDateValid(Edit_S_FDate.DateSelect))
            {
                lblErr.Text = "تاریخ شروع را درست وارد نمایید.";
                isValid = false;
            }
            else if (Edit_S_TDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ پایان را وارد نمایید";
                isValid = false;
            }
            else if (Edit_S_TDate.DateSelect.Length != 10 || !ShDate.IsDateValid(Edit_S_TDate.DateSelect))
            {
                lblErr.Text = "تاریخ پایان را درست وارد نمایید.";
                isValid = false;
            }
            else if (ShDate.DifDays(Edit_S_TDate.Date, Edit_S_FDate.Date) + 1 < 1)
            {
                lblErr.Text = "مقدار تاریخ شروع و پایان را صحیح وارد نمایید.";
                isValid = false;
            }
            else if (chbAvtive.Checked && WorkFlowsDatabase.Instance.Substitute.IsExistActiveSubstitute(ManagerEmpNo, Edit_S_FDate.Date, Edit_S_TDate.Date))
            {
                lblErr.Text = "شما یک جانشین در بازه دارید";
                isValid = false;
            }
            else if (SubstituteEmpNo == ManagerEmpNo)
            {
                lblErr.Text = "جانشین انتخابی نادرست می باشد";
                isValid = false;
            }
            return isValid;
        }

        private void ResetEditors()
        {
            if (MC.UserData.IsAdmin)
            {
                // Resets an admin's manager choice to 0 with a placeholder label, which also binds
                // the grid for that empty manager.
                SetManager(0, "...");
            }
            // Both dates default to the current date from ShDate.
            Edit_S_FDate.DateSelect = ShDate.CurrentDateStr();
            Edit_S_TDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";
            BtnOk.CommandArgument = "Add";
        }

        private void SetSubstitute(int empNo, string fullName)
        {
            lblSubstituteInfo.Text = fullName;
            SubstituteEmpNo = empNo;
        }

        private void SetManager(int empNo, string fullName)
        {
            lblManagerInfo.Text = fullName;
            ManagerEmpNo = empNo;
            // The grid rows depend on ManagerEmpNo, so changing the manager binds the grid again.
            GrdSubstitute.BindDataSource();
        }
        #endregion

        protected void btnSelectManager_Click(object sender, EventArgs e)
        {
            // Admins may pick any manager. A non-admin's own number is left out of the search.
            UC_SearchEmp1.ExceptEmpNo = (MC.UserData.IsAdmin) ? 0 : ManagerEmpNo;
            UC_SearchEmp1.IsShowManager = true;
            panSearchEmployee.ToolTip = "نمایش مدیران";
            UC_SearchEmp1.BindDataSource();
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
        }

        protected void btnSelectSubstitute_Click(object sender, EventArgs e)
        {
            // Once a manager is set, that manager is left out of the substitute search, which
            // matches the self-substitution check in ValidParam.
            UC_SearchEmp1.ExceptEmpNo = (ManagerEmpNo > 0) ? ManagerEmpNo : 0;
            UC_SearchEmp1.IsShowManager = false;
            panSearchEmployee.ToolTip = "نمایش پرسنل";
            UC_SearchEmp1.BindDataSource();
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";

        }
    }
}
