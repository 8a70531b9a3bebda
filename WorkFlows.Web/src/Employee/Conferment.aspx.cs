/*
 * Lets a manager delegate actions for one of their sections to an employee for a date range, and
 * lists, edits and deletes those delegations in a grid. Every query and write is keyed on
 * Mc.UserData.EmpNo. For an admin, Page_Load and the manager drop-down overwrite that value with
 * the chosen manager's, so sections, grid and saves all act for that manager. The form has two
 * modes held in BtnOk.CommandArgument: AddNew sets "Add", selecting a grid row sets "Edit", and
 * BtnOk_Click branches on it. ControlBind copies one delegation into the form, both on grid
 * selection and from the first row whenever the grid's data is requested.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

using WorkFlows.Model;

using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Employee
{
    public partial class Conferment : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The employee list is filled before the admin branch below, so it is keyed on the
                // logged-in user's own EmpNo and not on a selected manager.
                LoadEdit_Emp_No();
                LoadEditActions();
                // Cleared here, and AddNew at the end of this block sets it to "Add". An early
                // return leaves it empty, which matches neither mode in BtnOk_Click.
                BtnOk.CommandArgument = "";

                if (Mc.UserData.IsAdmin)
                {
                    LoadEdit_Managers();
                    trManager.Visible = true;
                    if (StringMethods.IsNotNullOrEmpty(Edit_Managers.SelectedValue))
                    {
                        // Replaces the user's EmpNo with the selected manager's; LoadEditSection,
                        // the grid query and every insert or update then read this value.
                        Mc.UserData.EmpNo = Convert.ToInt32(Edit_Managers.SelectedValue);
                    }
                    else
                    {
                        lblErr.Text = "مدیری در سیستم تعریف نشده است";

                        lblErr.Visible = true;
                        // With no manager to act for, the section load, grid bind and form reset
                        // are all skipped.
                        return;
                    }
                }
                else
                {
                    trManager.Visible = false;
                }
                // Sections and grid load only after EmpNo is settled, because both query by it.
                LoadEditSection();
                GrdConferment.BindDataSource();

                AddNew();
            }
        }
        protected void GrdConferment_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Conferment.GetConferment(Mc.UserData.EmpNo);
            // When there are no rows, the search table is hidden and the form is left unchanged.
            if (dataSource == null || dataSource.Rows.Count<1)
            {
                tblsearch.Visible = false;
                return;
            }
            // The first row's values are copied into the form through ControlBind.
            var actionID = dataSource.Rows[0]["ActionID"].ToString();
            var secNo = dataSource.Rows[0]["SEC_NO"].ToString();
            var empNo = dataSource.Rows[0]["EMP_NO"].ToString();
            var permitValue = dataSource.Rows[0]["PermitValue"].ToString();
            var startDate = dataSource.Rows[0]["StartDate"].ToString();
            var endDate = dataSource.Rows[0]["EndDate"].ToString();
            ControlBind(actionID, secNo, empNo, permitValue, startDate, endDate);
        }

        protected void BtnRefresh_Click(object sender, ImageClickEventArgs e)
        {
            GrdConferment.BindDataSource();
        }
        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {

            // Builds a DataColumn-expression filter from the four search boxes. Each non-empty box
            // adds a parenthesised clause, joined to earlier ones by "and". For example, an empty
            // name and the number 12 give "( Convert(Emp_No,'System.String') like '%12%' )", which
            // matches any employee number containing 12.
            string filterExpression = string.IsNullOrEmpty(EditEmName.Text) ? "" :
                "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmName.Text, "like", "Name", typeof(string)) + " )";
            // Single quotes are doubled so the typed number stays inside the expression's string
            // literal.
            filterExpression += string.IsNullOrEmpty(EditEmNo.Text) ? "":
                (string.IsNullOrEmpty(filterExpression) ? 
                 "( Convert(Emp_No,'System.String') like '%" + EditEmNo.Text.Replace("'", "''") + "%'" :
                 " and (Convert(Emp_No,'System.String') like '%" + EditEmNo.Text.Replace("'", "''") + "%'") + " )";

            filterExpression += string.IsNullOrEmpty(EditEmFamily.Text) ? "" :
                (string.IsNullOrEmpty(filterExpression) ?
                 "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY", typeof(string)) : 
                 " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY", typeof(string)))+
                 " )";
            filterExpression += string.IsNullOrEmpty(EditSection.Text) ? "" :
                (string.IsNullOrEmpty(filterExpression) ?
                 "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection.Text, "like", "TITLE", typeof(string)) :
                 " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection.Text, "like", "TITLE", typeof(string))) +
                 " )";
            // The filter is stored both on the grid property and in its Attributes before
            // rebinding; with all boxes empty it is the empty string.
            GrdConferment.FilterExpression = filterExpression;
            GrdConferment.Attributes["FilterExpression"] = filterExpression;

            GrdConferment.BindDataSource();
        }
        protected void GrdConferment_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void EditActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPermitEditor("0");
        }
        protected void BtnAdd_Click(object sender, EventArgs e)
        {
            AddNew();

        }
        protected void GrdConferment_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Deleted")
            {//ActionId;SEC_NO;PermitValue;OrganPostId;isActive;startDate;endDate;Id
                lblErr.Text = "";
                // Split yields the parts by position. Fewer than eight parts, or non-numeric
                // values, make the conversions below throw.
                var dataKeys = e.CommandArgument.ToString().Split(';');
                var actionId = Convert.ToInt32(dataKeys[0]);
                var secNo = Convert.ToInt32(dataKeys[1]);
                var permitValue = Convert.ToInt32(dataKeys[2]);
                var organPostId = Convert.ToDouble(dataKeys[3]);
                var isActive = Convert.ToBoolean(dataKeys[4]);
                // Slashes are removed before parsing, so for example "1400/01/15" becomes the
                // integer 14000115 before conversion to DateTime.
                var startDate = DalnoroDateAndTimeMethods.
                ToDateTime(StringMethods.ToInt32(dataKeys[5].Replace("/", "")));
                var endDate = DalnoroDateAndTimeMethods.
                ToDateTime(StringMethods.ToInt32(dataKeys[6].Replace("/", "")));
                var id = Convert.ToInt32(dataKeys[7]);
                // An active delegation is deleted only when GetExist finds no matching row for the
                // same post, permit value, section and period. A match shows its employee number
                // and stops the delete.
                if (isActive)
                {
                    var exists = WorkFlowsDatabase.Instance.Conferment.
                        GetExist(organPostId, permitValue, secNo, startDate, endDate);
                    if (exists != null)
                    {

                        lblErr.Text = string.Format("عملکرد انتخاب شده، قبلا به شماره پرسنلی {0} تفویض شده است", exists["EMP_NO"]);
                       return;
                    }
                }
                // The Substitute role tied to the action is removed only after the delegation row
                // is deleted successfully, and then the grid rebinds.
                if (WorkFlowsDatabase.Instance.Conferment.Delete(id))
                {
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(actionId, RoleEnumeration.Substitute);
                    GrdConferment.BindDataSource();
                }
            }
        }


        protected void Edit_Managers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // EmpNo is set first because both the section load and the grid query read it.
            Mc.UserData.EmpNo = Convert.ToInt32(Edit_Managers.SelectedValue);
            LoadEditSection();
            SetPermitEditor("0");
            GrdConferment.BindDataSource();
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // Set only by the result of an insert or update. It decides at the end between
            // resetting the form and showing the error message.
            var isOK = false;

            if (ValidParam())
            {
                var owner = Convert.ToInt32(Edit_Emp_No.SelectedValue);
                var secNo = Convert.ToInt32(EditSections.SelectedValue);
                var actionId = Convert.ToInt32(EditActions.SelectedValue);
                var permitValue = GetPermitValue(secNo, actionId);
                // The mode comes from CommandArgument: "Add" after AddNew, "Edit" after a grid row
                // is selected.
                if (BtnOk.CommandArgument.Equals("Add"))
                {
                    // Rejects a new delegation when GetExist finds one for this manager, action,
                    // section and period, and reports which employee holds it.
                    var exists = WorkFlowsDatabase.Instance.Conferment.GetExist(Mc.UserData.EmpNo, actionId,
                        secNo, Edit_FDate.Date, Edit_TDate.Date);
                    if (exists != null)
                    {
                        lblErr.Text = string.Format("عملکرد {0} ، قبلا به شماره پرسنلی {1} تفویض شده است",
                            EditActions.SelectedItem.Text, exists["EMP_NO"]);
                        SetPermitEditor("0");
                       return;
                    }

                    isOK = WorkFlowsDatabase.Instance.Conferment.Insert(Mc.UserData.EmpNo,
                        owner, secNo, actionId, permitValue, Edit_FDate.Date, Edit_TDate.Date);

                    // The owner also receives the Substitute role for the same dates; the result
                    // of this call does not affect isOK.
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(owner,
                        RoleEnumeration.Substitute, Edit_FDate.Date, Edit_TDate.Date);
                }
                else if (BtnOk.CommandArgument.Equals("Edit") && GrdConferment.SelectedDataKey != null)
                {
                    // The update is sent the chosen end date plus one day, so an end date of the
                    // 10th is sent as the 11th.
                    isOK = WorkFlowsDatabase.Instance.Conferment.
                        UpdatePermitValue(Mc.UserData.EmpNo, owner, secNo, actionId,
                        permitValue, Edit_FDate.Date, Edit_TDate.Date.AddDays(1));
                }
            }
            else
            {
                SetPermitEditor("0");
            }
            if (isOK)
            {
                // After a successful save, the form returns to add mode and the grid reloads.
                AddNew();

               

                GrdConferment.BindDataSource();

            }
            else
            {
                lblErr.Text = "عملیات انجام نشد.مشکل در ثبت اطلاعات";
            }
        }

        private void LoadEditSection()
        {
            // Sections come from the current EmpNo's substitute data. The drop-down binds to the
            // default view, whose RowFilter leaves out rows with Permit equal to 3.
            var data = WorkFlowsDatabase.Instance.Substitute.GetSubstitute(Mc.UserData.EmpNo);
            data.DefaultView.RowFilter = "Permit<>3";
            EditSections.DataSource = data.DefaultView;
            EditSections.DataTextField = "TITLE";
            EditSections.DataValueField = "SEC_NO";
            EditSections.DataBind();
        }
        private void LoadEditActions()
        {
            EditActions.DataSource = WorkFlowsDatabase.Instance.Action.GetActiveAction();
            EditActions.DataValueField = "ActionId";
            EditActions.DataTextField = "Fdesc";
            EditActions.DataBind();

        }
        private void LoadEdit_Emp_No()
        {
            // Candidate recipients are the Employee-role holders returned for the current EmpNo.
            Edit_Emp_No.DataSource = WorkFlowsDatabase.Instance.WFEmployeeRole.Get(RoleEnumeration.Employee, Mc.UserData.EmpNo);
            Edit_Emp_No.DataValueField = "EMP_NO";
            Edit_Emp_No.DataTextField = "FullName";
            Edit_Emp_No.DataBind();
        }
        private void LoadEdit_Managers()
        {
            // Every Employee-role holder, fetched without an EmpNo, forms the list of managers an
            // admin can act for.
            var data = WorkFlowsDatabase.Instance.WFEmployeeRole.Get(RoleEnumeration.Employee);
            Edit_Managers.DataSource = data;
            Edit_Managers.DataValueField = "EMP_NO";
            Edit_Managers.DataTextField = "FullName";
            Edit_Managers.DataBind();
            if (data != null && data.Rows.Count > 0)
            {
                // When rows exist, the second item is preselected, and Page_Load then reads its
                // value as the manager.
                Edit_Managers.SelectedIndex = 1;
            }
            
        }
       
        private int GetPermitValue(int secNo, int actioId)
        {
            return 0;
        }

        

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, whose message is left in
        /// lblErr. Returns true only when every check passes.
        /// </summary>
        private bool ValidParam()
        {
            lblErr.Text = "";
            var isOk = true;
            

            // Each date must be non-empty, exactly 10 characters long and accepted by
            // ShDate.IsDateValid before the range between them is checked.
            if (Edit_FDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ شروع را وارد نمایید";
                isOk = false;
            }
            else
            if (Edit_FDate.DateSelect.Length != 10 || !ShDate.IsDateValid(Edit_FDate.DateSelect))
            {
                lblErr.Text = "تاریخ شروع را درست وارد نمایید.";
                isOk = false;
            }
            else
            if (Edit_TDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ پایان را وارد نمایید";
                isOk = false;
            }
            else
            if (Edit_TDate.DateSelect.Length != 10 || !ShDate.IsDateValid(Edit_TDate.DateSelect))
            {
                lblErr.Text = "تاریخ پایان را درست وارد نمایید.";
                isOk = false;
            }
            else
            if (ShDate.DifDays(Edit_TDate.Date, Edit_FDate.Date) + 1 < 1)
            {
                // Reached when DifDays(end, start) + 1 is below 1, that is when DifDays is
                // negative; a result of 0 passes.
                lblErr.Text = "مقدار تاریخ شروع و پایان را صحیح وارد نمایید.";
                isOk = false;
            }
            else if (EditActions.SelectedValue == "")
            {
                lblErr.Text = "نوع مجوز را مشخص کنید";
                isOk = false;
            }
            else if (EditSections.SelectedValue == "")
            {
                lblErr.Text = "نوع بخش را مشخص کنید";
                isOk = false;
            }

            return isOk;
        }


        private void AddNew()
        {
            // Puts the form into add mode: today's date as both start and end, the first employee
            // and action selected, and no error. It runs at first load, after a successful save,
            // and from BtnAdd.
            BtnOk.CommandArgument = "Add";
            Edit_FDate.DateSelect = ShDate.CurrentDateStr();
            Edit_TDate.DateSelect = ShDate.CurrentDateStr();

            Edit_Emp_No.SelectedIndex = 0;
            EditActions.SelectedIndex = 0;
            lblErr.Text = "";
            SetPermitEditor("0");
        }



        private void SetPermitEditor(string permitValue)
        {
        }

        private void ControlBind(string actionId, string secNo, string empNo, string permitValue, string startDate, string endDate)
        {
            Edit_FDate.DateSelect = startDate;
            Edit_TDate.DateSelect = endDate;
            // FindByValue returns null for an unknown value, and IndexOf then gives -1, which
            // clears the selection instead of throwing.
            Edit_Emp_No.SelectedIndex =
                Edit_Emp_No.Items.IndexOf(Edit_Emp_No.Items.FindByValue(empNo));

            EditActions.SelectedIndex =
                EditActions.Items.IndexOf(EditActions.Items.FindByValue(actionId));
            EditSections.SelectedIndex =
                EditSections.Items.IndexOf(EditSections.Items.FindByValue(secNo));

            SetPermitEditor(permitValue);
            lblErr.Text = "";
        }

        protected void GrdConferment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid's data keys must include these six fields. The row's values fill the form
            // and switch BtnOk to edit mode.
            if (GrdConferment.SelectedDataKey != null)
            {
                string actionId = GrdConferment.SelectedDataKey["ActionID"].ToString();
                string secNo = GrdConferment.SelectedDataKey["SEC_NO"].ToString();
                string empNo = GrdConferment.SelectedDataKey["EMP_NO"].ToString();
                string permitValue = GrdConferment.SelectedDataKey["PermitValue"].ToString();
                string startDate = GrdConferment.SelectedDataKey["StartDate"].ToString();
                string endDate = GrdConferment.SelectedDataKey["EndDate"].ToString();


                ControlBind(actionId, secNo, empNo, permitValue, startDate, endDate);
                BtnOk.CommandArgument = "Edit";
            }

        }
    }
}
