/*
 * Lets an admin edit one employee-role assignment at a time for the role named by the "Role"
 * query-string value: its settings, its allowed actions, and the sections or employees it covers.
 * The first load checks the role, sets captions and control visibility, fills the assignment
 * drop-down, and loads the selected row into the editors. SetAccessDomain then shows either the
 * section panel or the employee panel and binds its two grids. Those grids get their data through
 * the DataSourceRequested handlers, which read RoleId and EmployeeRoleId on every call. Search
 * handlers store a DataView row filter that the add and delete handlers reuse when "check all" is
 * ticked.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.Model;

namespace WorkFlows.Web.Admin
{
    public partial class EmpRoleAccess : BasePage
    {
        /// <summary>
        /// Returns -1 when the "Role" value is missing or empty, and Page_Load turns that into a
        /// redirect; a non-numeric value makes Convert.ToInt32 throw instead.
        /// </summary>
        private int RoleId
        {
            get { 
                if(!String.IsNullOrEmpty(Request.QueryString["Role"]))
                    return Convert.ToInt32(Request.QueryString["Role"]);

                return -1;
            }
        }

        /// <summary>
        /// Parses the drop-down's selected value, which is the WFEmployeeRoleId bound in
        /// FillWFEmployeeRole; any conversion failure, such as an empty selection, yields 0 instead
        /// of an exception.
        /// </summary>
        private int EmployeeRoleId
        {
            get
            {
                try
                {
                    return Convert.ToInt32(Cmb_WFEmployeeRole.SelectedValue);
                }
                catch
                {
                    return 0;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; on postbacks the controls keep their state and
            // only the client script is re-registered.
            if (!IsPostBack)
            {
                if (RoleId == -1)
                {
                    // Response.Redirect(string) ends the response, so the return below only makes
                    // the intent explicit.
                    Response.Redirect("~/Default.aspx");
                    return;
                }

                // Any value outside the four handled roles, for example 0 or 99, falls to the
                // default branch and redirects.
                switch ((RoleEnumeration)RoleId)
                {
                    // Warden is the only role that shows the request, review and overs checkboxes;
                    // FillEditors still loads all three values for every role.
                    case RoleEnumeration.Warden:
                        lblCaption.Text = Resources.Resource.WardenSetting;
                        lblRoleName.Text = Resources.Resource.Warden;

                        ChbIsShowRequest.Visible = true;
                        ChbIsShowReview.Visible = true;
                        ChbIsShowOvers.Visible = true;

                        tblConfig.Visible = true;
                        break;

                    case RoleEnumeration.Supervisor:
                        lblCaption.Text = Resources.Resource.SupervisorSetting;
                        lblRoleName.Text = Resources.Resource.Supervisor;

                        ChbIsShowRequest.Visible = false;
                        ChbIsShowReview.Visible = false;
                        ChbIsShowOvers.Visible = false;

                        tblConfig.Visible = true;
                        break;

                    case RoleEnumeration.SentencePrinter:
                        lblCaption.Text = Resources.Resource.SentencePrinterSetting;
                        lblRoleName.Text = Resources.Resource.SentencePrinter;

                        ChbIsShowRequest.Visible = false;
                        ChbIsShowReview.Visible = false;
                        ChbIsShowOvers.Visible = false;

                        tblConfig.Visible = true;
                        break;
                    // SpecialKartabl differs from the other roles by also hiding tblConfig.
                    case RoleEnumeration.SpecialKartabl:
                        lblCaption.Text = Resources.Resource.SpecialKartablSetting;
                        lblRoleName.Text = Resources.Resource.SpecialKartabl;

                        ChbIsShowRequest.Visible = false;
                        ChbIsShowReview.Visible = false;
                        ChbIsShowOvers.Visible = false;

                        tblConfig.Visible = false;
                        break;


                    default:
                        Response.Redirect("~/Default.aspx");
                        break;
                }


                lblErr.Visible = false;
                lblErr.Text = "";

                // Order matters: FillWFEmployeeRole binds the drop-down and loads the editors
                // before FillCHL_Actions reads the selected value.
                FillWFEmployeeRole();
                FillCHL_Actions();
            }
            else
            {
                // Re-runs the client-side initChosen() function after every postback, since the
                // first-load branch above does not register it.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "KeyEmpRollAccess", "initChosen()", true);
            }
        }


        /// <summary>
        /// The radio value is parsed as an int; SetAccessDomain treats 0 as sections and any other
        /// value as employees.
        /// </summary>
        protected void rblAccessDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAccessDomain(Convert.ToInt32(rblAccessDomain.SelectedValue));
        }
        /// <summary>
        /// Only the panel that becomes visible has its grids rebound. For example, accessDomain 1
        /// hides divSection, shows divEmployee and binds GrdEmployees and GrdSelectedEmployees.
        /// </summary>
        private void SetAccessDomain(int accessDomain)
        {
            if (accessDomain == 0)
            {
                divEmployee.Visible = false;
                divSection.Visible = true;

                divSection_GrdFreeSections.BindDataSource();
                divSection_GrdUnFreeSections.BindDataSource();

            }
            else
            {
                

                divEmployee.Visible = true;
                divSection.Visible = false;

                

                divEmployee_GrdEmployees.BindDataSource();
                divEmployee_GrdSelectedEmployees.BindDataSource();

            }            
        }

        /// <summary>
        /// Switching the assignment reloads the actions and editors; FillEditors also rebinds the
        /// grids through SetAccessDomain, and the last save message is cleared.
        /// </summary>
        protected void Cmb_WFEmployeeRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillCHL_Actions();
            FillEditors();
            lblErr.Visible = false;
            lblErr.Text = "";

        }
       
        /// <summary>
        /// With an empty selection the list is not rebound, but SetAccessActionData still runs over
        /// whatever items the list already holds.
        /// </summary>
        private void FillCHL_Actions()
        {
            if (!String.IsNullOrEmpty(Cmb_WFEmployeeRole.SelectedValue))
            {
                DataTable DT = WorkFlowsDatabase.Instance.WFEmpRoleAction.GetActionInfo(Convert.ToInt32(Cmb_WFEmployeeRole.SelectedValue), true);

                CHL_Actions.DataSource = DT;
                CHL_Actions.DataTextField = "Fdesc";
                // Each value holds two parts separated by '#': the action id before it and a tick
                // flag after it. For example, "12#1" means action 12, shown ticked.
                CHL_Actions.DataValueField = "cardNOVal";
                CHL_Actions.DataBind();
            }
            SetAccessActionData();
        }

        private void SetAccessActionData()
        {
            foreach (ListItem li in CHL_Actions.Items)
            {
                // Ticks an item only when the part after '#' is exactly "1"; a value without '#'
                // makes the [1] index throw IndexOutOfRangeException.
                li.Selected = (li.Value.Split('#')[1] == "1"); ;
            }
        }

        private void FillWFEmployeeRole()
        {
            // Adds FullInfo as a computed DataColumn expression. An EMP_NO of 1024 with FullName
            // "A B" shows as "1024 A B".
            DataTable DT = WorkFlowsDatabase.Instance.WFEmployeeRole.GetUnFree(RoleId);
            DT.Columns.Add("FullInfo", typeof(string), "EMP_NO +' '+FullName");

            Cmb_WFEmployeeRole.DataSource = DT;
            Cmb_WFEmployeeRole.DataTextField = "FullInfo";
            Cmb_WFEmployeeRole.DataValueField = "WFEmployeeRoleId";
            Cmb_WFEmployeeRole.DataBind();

            // After binding, the drop-down selects its first item, so FillEditors loads that
            // assignment; an empty list sends the user back to the default page.
            if (Cmb_WFEmployeeRole.Items.Count > 0)
            {
                FillEditors();
            }
            else
            {
                Response.Redirect("~/Default.aspx");
            }
       
        }

        private void FillEditors()
        {
            // Loads the row for the current selection; every editor below and the visible panel
            // come from this row.
            WFEmployeeRoleRow WFEmployeeRoleRow =WorkFlowsDatabase.Instance.WFEmployeeRole.GetOnRow(EmployeeRoleId);

            // The stored domain is used directly as the radio index, so the enum's numeric values
            // must match the list order; an out-of-range value makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            rblAccessDomain.SelectedIndex = WFEmployeeRoleRow.AccessDomain;
            Txt_DayCount.Text = WFEmployeeRoleRow.LimitDays.ToString();
            Chb_JustShift .Checked = WFEmployeeRoleRow.JustShift;
            ChbIsShowRequest.Checked = WFEmployeeRoleRow.ShowRequest;
            ChbIsShowReview.Checked = WFEmployeeRoleRow.ShowReview;
            ChbIsShowOvers.Checked = WFEmployeeRoleRow.ShowOvers;
            // When no start or end date is stored, the picker shows the current date, and saving
            // without a change stores that date.
            EditStartDate.DateSelect = WFEmployeeRoleRow.StartDate.HasValue ? WFEmployeeRoleRow.StartDate.Value.DateToStr() : DateTime.Now.DateToStr();
            EditEndDate.DateSelect = WFEmployeeRoleRow.EndDate.HasValue ? WFEmployeeRoleRow.EndDate.Value.DateToStr() : DateTime.Now.DateToStr();

            // Called last so the panel choice matches the domain just placed in the radio list.
            SetAccessDomain(WFEmployeeRoleRow.AccessDomain);
            
        }
        /// <summary>
        /// Saving replaces the action set: all actions for the assignment are deleted, and ticked
        /// ones are inserted again only if Delete returns true. The settings update runs either
        /// way, and the message reflects only that update's result.
        /// </summary>
        protected void BtnSave_Click(object sender, EventArgs e)
        {

            //insert Actions
            if (WorkFlowsDatabase.Instance.WFEmpRoleAction.Delete(Convert.ToInt32(Cmb_WFEmployeeRole.SelectedValue)))
            {
                foreach (ListItem li in CHL_Actions.Items)
                {
                    if (li.Selected)
                    {
                        // Takes the action id from before the '#'. For example, "12#1" inserts
                        // action 12.
                        int adId = Convert.ToInt32(li.Value.Split('#')[0]);
                        WorkFlowsDatabase.Instance.WFEmpRoleAction.Insert(adId, EmployeeRoleId);

                    }
                }
            }

            //insert DayCount
            if (String.IsNullOrEmpty(Txt_DayCount.Text))
                Txt_DayCount.Text = "999";
            
            // The radio value goes int to short to AccessDomainEnum. A blank day count was already
            // set to "999", but other non-numeric text makes Convert.ToInt32 throw here.
            bool isSuccessfull = WorkFlowsDatabase.Instance.WFEmployeeRole.Update((AccessDomainEnum)(short)Convert.ToInt32(rblAccessDomain.SelectedValue),
                                                                                EditStartDate.Date, 
                                                                                EditEndDate.Date,
                                                                                ChbIsShowRequest.Checked,
                                                                                ChbIsShowReview.Checked, 
                                                                                Convert.ToInt32(Txt_DayCount.Text),
                                                                                Chb_JustShift.Checked,
                                                                                EmployeeRoleId,
                                                                                ChbIsShowOvers.Checked);
            lblErr.Visible = true;
            // lblErr shows success messages as well as failure messages.
            lblErr.Text = isSuccessfull ? Resources.Resource.Successful :Resources.Resource.NotSuccessful;
        }

        /// <summary>
        /// Supplies the assigned-sections grid; it is re-queried on every bind, with the current
        /// drop-down selection.
        /// </summary>
        protected void divSection_GrdUnFreeSections_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.WFEmpRoleSection.GetUnFree(EmployeeRoleId);
        }

        /// <summary>
        /// The free-sections query also takes the role, so the free list depends on the
        /// query-string role as well as the assignment.
        /// </summary>
        protected void divSection_GrdFreeSections_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.WFEmpRoleSection.GetFree(EmployeeRoleId,(RoleEnumeration) RoleId);
        }

        

        /// <summary>
        /// Despite its name, this filters the free-sections grid. Single quotes are doubled so the
        /// DataView expression parses. For example, section number "12" gives " (
        /// Convert(SEC_NO,'System.String') like '%12%') ". Each filled box adds one condition
        /// joined by AND, and all-empty inputs give an empty filter that shows every row.
        /// </summary>
        protected void divSection_BtnSearchUnEmp_Click(object sender, ImageClickEventArgs e)
        {
            string filter = string.Empty;

            if (!string.IsNullOrEmpty(EditSecNo.Text))
                filter += " ( Convert(SEC_NO,'System.String') like '%" + EditSecNo.Text.Replace("'", "''") + "%') ";

            if (!string.IsNullOrEmpty(EditSecTitle.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSecTitle.Text, "like", "TITLE", typeof(string)) + ")";                
            }

            divSection_GrdFreeSections.FilterExpression = filter;
            // The filter is also stored in the grid's attributes, which live in view state, so
            // divSection_btnAdd_Click can apply it again to a freshly loaded table.
            divSection_GrdFreeSections.Attributes["FilterExpression"] = filter;
            divSection_GrdFreeSections.BindDataSource();
        }

        /// <summary>
        /// Same filter construction as the free-sections search, applied to the assigned-sections
        /// grid with the second set of boxes.
        /// </summary>
        protected void divSection_BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            string filter = string.Empty;

            if (!string.IsNullOrEmpty(EditSecNo1.Text))
                filter += " ( Convert(SEC_NO,'System.String') like '%" + EditSecNo1.Text.Replace("'", "''") + "%') ";

            if (!string.IsNullOrEmpty(EditSecTitle1.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSecTitle1.Text, "like", "TITLE", typeof(string)) + ")";
            }

            divSection_GrdUnFreeSections.FilterExpression = filter;
            divSection_GrdUnFreeSections.Attributes["FilterExpression"] = filter;
            divSection_GrdUnFreeSections.BindDataSource();
        }

        /// <summary>
        /// With "check all" ticked, the assigned sections are re-read and every row that passes the
        /// saved filter is deleted, including rows that are not on the grid's current page.
        /// Otherwise only the ticked rows on the current page are deleted.
        /// </summary>
        protected void divSection_btnDel_Click(object sender, ImageClickEventArgs e)
        {
            bool saveChanged = false;

            // The header checkbox IDs differ per grid: "chkAll0" is used on the assigned grids and
            // "chkAll" on the free grids. If HeaderRow is null because the grid has no rows, chkAll
            // stays null.
            CheckBox chkAll = divSection_GrdUnFreeSections.HeaderRow == null ? null : (CheckBox)divSection_GrdUnFreeSections.HeaderRow.Cells[0].FindControl("chkAll0") as CheckBox;

            if (chkAll != null && chkAll.Checked)
            {
                DataTable dataSource = WorkFlowsDatabase.Instance.WFEmpRoleSection.GetUnFree(EmployeeRoleId);
                // An empty saved filter keeps all rows, so "check all" with no search removes
                // every assigned section.
                dataSource.DefaultView.RowFilter = divSection_GrdUnFreeSections.Attributes["FilterExpression"];
                foreach (DataRowView dr in dataSource.DefaultView)
                {
                    WorkFlowsDatabase.Instance.WFEmpRoleSection.Delete(EmployeeRoleId, Convert.ToInt32(dr["SEC_NO"]));

                    // For the SpecialKartabl role, UpdateSpecialKartabl is called with true once
                    // for each removed row.
                    if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                    {
                        WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, true);

                    }
                    saveChanged = true;
                }
            }
            else
            {
                foreach (GridViewRow gr in divSection_GrdUnFreeSections.Rows)
                {
                    // The row checkbox is found by position, Controls[1] of the first cell, and
                    // the section number is the text of the second cell; changing the grid's
                    // column or template layout breaks this cast and conversion.
                    if (((CheckBox)gr.Cells[0].Controls[1]).Checked)
                    {
                        WorkFlowsDatabase.Instance.WFEmpRoleSection.Delete(EmployeeRoleId, Convert.ToInt32(gr.Cells[1].Text));
                        if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                        { 
                            WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId , true);
                        }
                        saveChanged = true;
                    }
                }
            }

            // Both grids are rebound only when something changed, because a removed section can
            // reappear in the free list.
            if (saveChanged)
            {
                divSection_GrdUnFreeSections.BindDataSource();
                divSection_GrdFreeSections.BindDataSource();    
            }
        }

        protected void divSection_btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            // The stored domain is set to OnlySection before any insert, even when nothing is
            // ticked.
            WorkFlowsDatabase.Instance.WFEmployeeRole.Update(AccessDomainEnum.OnlySection ,EmployeeRoleId);

            bool saveChanged = false;
             
            CheckBox chkAll = divSection_GrdFreeSections.HeaderRow == null ? null : (CheckBox)divSection_GrdFreeSections.HeaderRow.Cells[0].FindControl("chkAll") as CheckBox;

            if (chkAll != null && chkAll.Checked)
            {
                DataTable dataSource = WorkFlowsDatabase.Instance.WFEmpRoleSection.GetFree(EmployeeRoleId, (RoleEnumeration)RoleId);
                dataSource.DefaultView.RowFilter = divSection_GrdFreeSections.Attributes["FilterExpression"];
                foreach (DataRowView dr in dataSource.DefaultView)
                {
                    // "Sec_No" still finds the SEC_NO column, because DataRow column lookup falls
                    // back to a case-insensitive match.
                    WorkFlowsDatabase.Instance.WFEmpRoleSection.Insert(Convert.ToInt32(dr["Sec_No"]), EmployeeRoleId);
                    if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                    {
                        // Adding passes false to UpdateSpecialKartabl, while removing passes true.
                        WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, false);
                    }
                    saveChanged = true;
                }
            }
            else
            {
                foreach (GridViewRow gr in divSection_GrdFreeSections.Rows)
                {
                    if (((CheckBox)gr.Cells[0].Controls[1]).Checked)
                    {
                        WorkFlowsDatabase.Instance.WFEmpRoleSection.Insert(Convert.ToInt32(gr.Cells[1].Text), EmployeeRoleId);
                        if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                        {
                            WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, false);
                        }
                        saveChanged = true;
                    }
                }
            }

            if (saveChanged)
            {
                divSection_GrdUnFreeSections.BindDataSource();
                divSection_GrdFreeSections.BindDataSource();
            }
        }

        #region ------------------------ Employee ------------------------

        /// <summary>
        /// Supplies the selected-employees grid for the current assignment; it is re-queried on
        /// every bind.
        /// </summary>
        protected void divEmployee_GrdSelectedEmployees_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.WFEmpRoleEmployee.GetUnFree(EmployeeRoleId);
        }

        /// <summary>
        /// As with sections, the free-employees query also takes the role from the query string.
        /// </summary>
        protected void divEmployee_GrdEmployees_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.WFEmpRoleEmployee.GetFree(EmployeeRoleId,(RoleEnumeration)RoleId);

        }
        /// <summary>
        /// Filters the free-employees grid. The employee number is matched as a substring of Emp_No
        /// converted to string, and FAMILY, Name and TITLE conditions come from
        /// GetFarsiAlternatesFiletr, all joined by AND. For example, only "5" in the number box
        /// gives " ( Convert(Emp_No,'System.String') like '%5%') ".
        /// </summary>
        protected void divEmployee_BtnSearchUnEmp_Click(object sender, ImageClickEventArgs e)
        {
            string filter = string.Empty;

            if (!string.IsNullOrEmpty(EditEmpNo.Text))
                filter += " ( Convert(Emp_No,'System.String') like '%" + EditEmpNo.Text.Replace("'", "''") + "%') ";

            if (!string.IsNullOrEmpty(EditFamily.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditFamily.Text, "like", "FAMILY", typeof(string)) + ")";
            }
            if (!string.IsNullOrEmpty(EditName.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditName.Text, "like", "Name", typeof(string)) + ")";
            }
            if (!string.IsNullOrEmpty(EditSection.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection.Text, "like", "TITLE", typeof(string)) + ")";
            }

            divEmployee_GrdEmployees.FilterExpression = filter;
            // Stored for reuse by divEmployee_btnAdd_Click when its "check all" is ticked.
            divEmployee_GrdEmployees.Attributes["FilterExpression"] = filter;
            divEmployee_GrdEmployees.BindDataSource();
        }

        /// <summary>
        /// Same as the free-employees search, but uses the second set of boxes and filters the
        /// selected-employees grid.
        /// </summary>
        protected void divEmployee_BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            string filter = string.Empty;

            if (!string.IsNullOrEmpty(EditEmpNo1.Text))
                filter += " ( Convert(Emp_No,'System.String') like '%" + EditEmpNo1.Text.Replace("'", "''") + "%' )";

            if (!string.IsNullOrEmpty(EditFamily1.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditFamily1.Text, "like", "FAMILY", typeof(string)) + ")";
            }
            if (!string.IsNullOrEmpty(EditName1.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditName1.Text, "like", "Name", typeof(string)) + ")";
            }
            if (!string.IsNullOrEmpty(EditSection1.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection1.Text, "like", "TITLE", typeof(string)) + ")";
            }

            divEmployee_GrdSelectedEmployees.FilterExpression = filter;
            divEmployee_GrdSelectedEmployees.Attributes["FilterExpression"] = filter;
            divEmployee_GrdSelectedEmployees.BindDataSource();
        }
        /// <summary>
        /// Follows divSection_btnDel_Click, with employees in place of sections. "Check all"
        /// removes every selected employee that passes the saved filter; otherwise only ticked rows
        /// on the current page are removed, reading the employee number from the second cell.
        /// </summary>
        protected void divEmployee_btnDel_Click(object sender, ImageClickEventArgs e)
        {
            bool saveChanged = false;

            CheckBox chkAll = divEmployee_GrdSelectedEmployees.HeaderRow == null ? null : (CheckBox)divEmployee_GrdSelectedEmployees.HeaderRow.Cells[0].FindControl("chkAll0") as CheckBox;

            if (chkAll != null && chkAll.Checked)
            {
                DataTable dataSource = WorkFlowsDatabase.Instance.WFEmpRoleEmployee.GetUnFree(EmployeeRoleId);
                dataSource.DefaultView.RowFilter = divEmployee_GrdSelectedEmployees.Attributes["FilterExpression"];
                foreach (DataRowView dr in dataSource.DefaultView)
                {
                    // EMP_NO must convert to an int; SpecialKartabl roles get
                    // UpdateSpecialKartabl(true) for each removal.
                    WorkFlowsDatabase.Instance.WFEmpRoleEmployee.Delete(EmployeeRoleId, Convert.ToInt32(dr["EMP_NO"]));
                    if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                    {
                        WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, true);

                    }
                    saveChanged = true;
                }
            }
            else
            {
                foreach (GridViewRow gr in divEmployee_GrdSelectedEmployees.Rows)
                {
                    if (((CheckBox)gr.Cells[0].Controls[1]).Checked)
                    {
                        WorkFlowsDatabase.Instance.WFEmpRoleEmployee.Delete(EmployeeRoleId, Convert.ToInt32(gr.Cells[1].Text));
                        if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                        {
                            WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, true);
                        }
                        saveChanged = true;
                    }
                }
            }

            if (saveChanged)
            {
                divEmployee_GrdSelectedEmployees.BindDataSource();
                divEmployee_GrdEmployees.BindDataSource();
            }
        }

        /// <summary>
        /// Sets the stored domain to OnlyEmployee first, even when nothing is ticked, then inserts
        /// the ticked employees or, with "check all", every free employee that passes the saved
        /// filter.
        /// </summary>
        protected void divEmployee_btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            WorkFlowsDatabase.Instance.WFEmployeeRole.Update(AccessDomainEnum.OnlyEmployee , EmployeeRoleId);

            bool saveChanged = false;

            CheckBox chkAll = divEmployee_GrdEmployees.HeaderRow == null ? null : (CheckBox)divEmployee_GrdEmployees.HeaderRow.Cells[0].FindControl("chkAll") as CheckBox;

            if (chkAll != null && chkAll.Checked)
            {
                DataTable dataSource = WorkFlowsDatabase.Instance.WFEmpRoleEmployee.GetFree(EmployeeRoleId, (RoleEnumeration)RoleId);
                dataSource.DefaultView.RowFilter = divEmployee_GrdEmployees.Attributes["FilterExpression"];
                foreach (DataRowView dr in dataSource.DefaultView)
                {
                    WorkFlowsDatabase.Instance.WFEmpRoleEmployee.Insert(Convert.ToInt32(dr["EMP_NO"]), EmployeeRoleId);
                    if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                    {
                        WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, false);
                    }
                    saveChanged = true;
                }
            }
            else
            {
                foreach (GridViewRow gr in divEmployee_GrdEmployees.Rows)
                {
                    if (((CheckBox)gr.Cells[0].Controls[1]).Checked)
                    {
                        WorkFlowsDatabase.Instance.WFEmpRoleEmployee.Insert(Convert.ToInt32(gr.Cells[1].Text), EmployeeRoleId);
                        if (RoleId == (int)RoleEnumeration.SpecialKartabl)
                        {
                            // For the SpecialKartabl role, each added employee passes false to
                            // UpdateSpecialKartabl, matching the section add.
                            WorkFlowsDatabase.Instance.Employee.UpdateSpecialKartabl(EmployeeRoleId, false);
                        }
                        saveChanged = true;
                    }
                }
            }

            // Both employee grids are rebound so an added employee moves from the free list to the
            // selected list.
            if (saveChanged)
            {
                divEmployee_GrdSelectedEmployees.BindDataSource();
                divEmployee_GrdEmployees.BindDataSource();
            }
        }
     #endregion ------------------------ Employee ------------------------   
    }
}
