/*
 * Lets an administrator give or take away one workflow role for employees, the role coming from
 * the Role query-string value. GrdEmployee is filled from GetFree and GrdSupervisor from GetUnFree
 * for that role, each through its DataSourceRequested handler whenever BindDataSource is called.
 * Add inserts the role for each checked employee in GrdEmployee, and Delete removes it for each
 * checked one in GrdSupervisor. After either change both grids are rebound, so the employee moves
 * from one list to the other. The search buttons build a row filter from the name, number and
 * family boxes and rebind the matching grid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts;
using System.Data;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.Web.Admin
{
    public partial class
        EmployeeRole : BasePage
    {
        /// <summary>
        /// Read again from the query string on every access; -1 marks a missing or empty Role
        /// value, while a non-numeric value makes Convert.ToInt32 throw.
        /// </summary>
        int RoleId => !string.IsNullOrEmpty(Request.QueryString["Role"])
            ? Convert.ToInt32(Request.QueryString["Role"]) : -1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Captions and the first binding happen only on the first request; on postbacks only
            // the button handlers rebind the grids.
            if (!IsPostBack)
            {
                if (RoleId == -1)
                {
                    Response.Redirect("~/Default.aspx");
                    return;
                }

                // Only these four roles get a caption; any other number sends the user back to the
                // home page.
                switch ((WorkflowDefinitions.RoleEnumeration)RoleId)
                {
                    case WorkflowDefinitions.RoleEnumeration.Warden:
                        lblCaption.Text = Resources.Resource.DefineWarden;
                        GrdSupervisor.Caption = Resources.Resource.WardenList;
                        break;
                    case WorkflowDefinitions.RoleEnumeration.Supervisor:
                        lblCaption.Text = Resources.Resource.DefineSupervisor;
                        GrdSupervisor.Caption = Resources.Resource.SupervisorList;
                        break;
                    case WorkflowDefinitions.RoleEnumeration.SentencePrinter:
                        lblCaption.Text = Resources.Resource.DefineSentencePrinter;
                        GrdSupervisor.Caption = Resources.Resource.SentencePrinterList;
                        break;
                    case WorkflowDefinitions.RoleEnumeration.CardAutomationSpecialKartabl:
                        lblCaption.Text = Resources.Resource.DefineSpecialKartabl;
                        GrdSupervisor.Caption = Resources.Resource.SpecialKartablList;
                        break;
                    default:
                        Response.Redirect("~/Default.aspx");
                        break;

                }

                // Binding comes after the role check because both data sources query by RoleId.
                GrdEmployee.BindDataSource();
                GrdSupervisor.BindDataSource();
            }
        }
        protected void GrdSupervisor_DataSourceRequested(out DataTable dataSource)
        {
            // Called by GrdSupervisor whenever it binds; these are the rows btnDel takes employee
            // numbers from.
            dataSource = WorkFlowsDatabase.Instance.WFEmployeeRole.GetUnFree(RoleId);
        }
        protected void GrdEmployee_DataSourceRequested(out DataTable dataSource)
        {
            // Called by GrdEmployee whenever it binds; these are the rows btnAdd takes employee
            // numbers from.
            dataSource = WorkFlowsDatabase.Instance.WFEmployeeRole.GetFree(RoleId);
        }
        protected void BtnSearchEmp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Each non-empty box adds one parenthesised clause joined by "and", and the
            // Farsi-alternates helper builds the name and family clauses. With name and family
            // empty and number 12 the result is "( Convert(Emp_No,'System.String') like '%12%' )";
            // if a name is also given, this clause follows the name clause after " and ". When all
            // boxes are empty the filter is empty.
            string Filtering = string.IsNullOrEmpty(EditEmName.Text) ? "" :
                "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmName.Text, "like", "Name", typeof(string)) + " )";
            // Emp_No is turned into text so that a partial number can match with like, and single
            // quotes are doubled so the typed value stays inside the string literal.
            Filtering += string.IsNullOrEmpty(EditEmNo.Text) ? "" : (string.IsNullOrEmpty(Filtering) ?
                "( Convert(Emp_No,'System.String') like '%" + EditEmNo.Text.Replace("'", "''") + "%'" : " and (Convert(Emp_No,'System.String') like '%" + EditEmNo.Text.Replace("'", "''") + "%'") + " )";
            Filtering += string.IsNullOrEmpty(EditEmFamily.Text) ? "" : (string.IsNullOrEmpty(Filtering) ?
                "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY", typeof(string)) :
                " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY", typeof(string))) + " )";

            // The filter is set on the grid and also kept in its attributes before the grid is
            // rebound.
            GrdEmployee.FilterExpression = Filtering;
            GrdEmployee.Attributes["FilterExpression"] = Filtering;
            GrdEmployee.BindDataSource();
        }
        protected void BtnSearchSupervisor_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Builds the filter the same way as the employee search, from the supervisor boxes and
            // for GrdSupervisor.
            string Filtering = string.IsNullOrEmpty(EditSupervisorName.Text) ? "" :
                "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSupervisorName.Text, "like", "Name", typeof(string)) + " )";
            Filtering += string.IsNullOrEmpty(EditSupervisorNo.Text) ? "" : (string.IsNullOrEmpty(Filtering) ?
                "( Convert(Emp_No,'System.String') like '%" + EditSupervisorNo.Text.Replace("'", "''") + "%'" : " and (Convert(Emp_No,'System.String') like '%" + EditSupervisorNo.Text.Replace("'", "''") + "%'") + " )";
            Filtering += string.IsNullOrEmpty(EditSupervisorFamily.Text) ? "" : (string.IsNullOrEmpty(Filtering) ?
                "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSupervisorFamily.Text, "like", "FAMILY", typeof(string)) :
                " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSupervisorFamily.Text, "like", "FAMILY", typeof(string))) + " )";

            GrdSupervisor.FilterExpression = Filtering;
            GrdSupervisor.Attributes["FilterExpression"] = Filtering;
            GrdSupervisor.BindDataSource();
        }
        protected void btnAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            DataTable CardType = null;
            // Card types are loaded only for the special-kartabl role and only when the grid has
            // rows; for other roles Insert receives null. The same table is passed to every insert
            // in the loop.
            if (GrdEmployee.Rows.Count > 0 && RoleId == (int)WorkflowDefinitions.RoleEnumeration.CardAutomationSpecialKartabl)
                CardType = WorkFlowsDatabase.Instance.WFCardType.GetAllIsPermission();

            bool dataChanged = false;
            foreach (System.Web.UI.WebControls.GridViewRow row in GrdEmployee.Rows)
            {
                // The checkbox is expected as the second control of the first cell, and the
                // employee number as the text of the second cell.
                if (((System.Web.UI.WebControls.CheckBox)row.Cells[0].Controls[1]).Checked)
                {
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(Convert.ToInt32(row.Cells[1].Text),
                        (WorkflowDefinitions.RoleEnumeration)RoleId, CardType);
                    dataChanged = true;
                }
            }
            // Both grids are rebound only when at least one insert ran, so a new holder leaves the
            // free list and shows up in the assigned list.
            if (dataChanged)
            {
                GrdEmployee.BindDataSource();
                GrdSupervisor.BindDataSource();
            }
        }
        protected void btnDel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            bool dataChanged = false;
            foreach (System.Web.UI.WebControls.GridViewRow row in GrdSupervisor.Rows)
            {
                if (((System.Web.UI.WebControls.CheckBox)row.Cells[0].Controls[1]).Checked)
                {
                    // The employee number is read from the second cell, the same layout as in the
                    // add grid.
                    int employeeNo = Convert.ToInt32(row.Cells[1].Text);
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(employeeNo, (WorkflowDefinitions.RoleEnumeration)RoleId);
                    dataChanged = true;
                }
            }

            // Rebinding only after a delete moves the removed employees back into GrdEmployee.
            if (dataChanged)
            {
                GrdEmployee.BindDataSource();
                GrdSupervisor.BindDataSource();
            }
        }
    }
}
