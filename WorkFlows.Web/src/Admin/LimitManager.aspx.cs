/*
 * Edits one section's manager, rights flags, budget and per-card-type limits, choosing the section
 * by the numeric qs query value, and can copy the same settings to every section returned by
 * GetHamRadeh. Page_Load reads the section row once, fills the dropdowns and checkboxes, and
 * stores CurrentManagerEmpNo, SectionNo and WF_SubstituteEmp_No in ViewState, which every later
 * postback reads back. Btn_Save_Click first runs UpdateSectionBaseInfo, which rewrites the section
 * row and passes roles, conferments and requests on when the manager changes, and then replaces
 * the section's limit rows from ucLimitManager1. Btn_SaveAll_Click applies flags, budget and
 * limits to each sibling section but leaves their managers as they are. The manager dropdown pages
 * through employees ten at a time using Skip and Take.
 */
using System;
using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Admin
{
    public partial class LimitManager  : BasePage
    {
        /// <summary>
        /// Each ViewState-backed property casts straight to int, so reading one before it is set
        /// throws; Page_Load assigns them on the first request and redirects away if it cannot.
        /// </summary>
        private int CurrentManagerEmpNo
        {
            get { return (int)ViewState["CurrentManagerEmpNo"]; }
            set { ViewState["CurrentManagerEmpNo"] = value; }
        }
        private int SectionNo
        {
            get { return (int)ViewState["SectionNo"]; }
            set { ViewState["SectionNo"] = value; }
        }
        private int WF_SubstituteEmp_No
        {
            get { return (int)ViewState["WF_SubstituteEmp_No"]; }
            set { ViewState["WF_SubstituteEmp_No"] = value; }
        }
        /// <summary>
        /// Take is the exclusive end position of the employee page, not its size: with Skip 10 and
        /// Take 20 the dropdown shows the sorted employees at positions 10 to 19.
        /// </summary>
        private int Take
        {
            get { return (int)ViewState["Take"]; }
            set { ViewState["Take"] = value; }
        }
        private int Skip
        {
            get { return (int)ViewState["Skip"]; }
            set { ViewState["Skip"] = value; }
        }
       
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Start on the first page of ten employees; these must be set before
                // ReloadEdit_EmpManager reads them.
                Skip = 0;
                Take = 10;
                ReloadEdit_EmpManager();
                ReloadEdit_Rade();

                // A missing qs sends the user back to InsertManagers.aspx; Response.Redirect with
                // one argument ends the request, so the code below never runs with an empty value.
                string qs = Request.QueryString["qs"];
                if (string.IsNullOrEmpty(qs))
                {
                    Response.Redirect("~/Admin/InsertManagers.aspx");
                }
                // Any failure in this block, such as a non-numeric qs or an error while reading
                // the section row, lands in the catch and redirects.
                try
                {
                    SectionNo = Convert.ToInt32(qs);
                    ucLimitManager1.FillEditors(SectionNo, -1);
                    DataRow draw = WorkFlowsDatabase.Instance.Sections.GetBySecNo(SectionNo);
                    lblSec.Text = draw["Title"].ToString();
                    // FindByValue returns null when the section's RadehId is not in the list,
                    // IndexOf then gives -1, and that clears the selection instead of throwing.
                    Edit_Rade.SelectedIndex = Edit_Rade.Items.IndexOf(Edit_Rade.Items.FindByValue(draw["RadehId"].ToString()));

                    // The budget field is shown only when section budget control is on. Both save
                    // paths parse its text, so a hidden field keeps the stored budget.
                    if (WorkFlows.SqlDal.BaseDAL.IsSectionBudgetControl)
                    {
                        lblSectionBoudget1.Visible = true;
                        lblSectionBoudget2.Visible = true;
                        Edit_MaxOverTimePerSection.Visible = true;

                        Edit_MaxOverTimePerSection.Text = draw["WF_LimitOverTime"].ToString();
                    }
                    else
                    {
                        lblSectionBoudget1.Visible = false;
                        lblSectionBoudget2.Visible = false;
                        Edit_MaxOverTimePerSection.Visible = false;
                        Edit_MaxOverTimePerSection.Text = draw["WF_LimitOverTime"].CastInt().ToString();
                    }

                    // Defaults used when the section has no manager or the manager has no role
                    // row: every right is off except print access.
                    chbSetConferment.Checked = false;
                    chbSetManager.Checked = false;
                    chbSetNiabati.Checked = false;
                    chbPrintAccess.Checked = true;

                    // A null ManagerEmp_No is stored as -1 so the int ViewState properties always
                    // hold a value; the save code compares the chosen manager against this -1.
                    if (draw["ManagerEmp_No"] is DBNull)
                    {
                        CurrentManagerEmpNo = -1;
                        lblCurrentManager.Text = "تعریف نشده";
                        this.WF_SubstituteEmp_No = -1;
                    }
                    else
                    {
                        CurrentManagerEmpNo = draw["ManagerEmp_No"].CastInt();
                        lblCurrentManager.Text = draw["ManagerName"].ToString();
                        // Loads the manager's rights flags from the Manager role row; when there
                        // is none, a row is created with every flag false while the checkboxes
                        // keep the defaults set above.
                        DataRow dra = WorkFlowsDatabase.Instance.WFEmployeeRole.Get(CurrentManagerEmpNo, WorkflowDefinitions.RoleEnumeration.Manager);

                        if (dra != null)
                        {
                            chbSetConferment.Checked = dra["SetConferment"].CastBool();
                            chbSetManager.Checked = dra["SetSubstitute"].CastBool();
                            chbSetNiabati.Checked = dra["SetNiabati"].CastBool();
                            chbPrintAccess.Checked = dra["PrintAccess"].CastBool();
                        }
                        else
                        {
                            WorkFlowsDatabase.Instance.WFEmployeeRole.InsertManager(CurrentManagerEmpNo, false, false, false,false);
                        }
                        if (draw["WF_SubstituteEmp_No"] is DBNull)
                        {
                            WF_SubstituteEmp_No = -1;
                        }
                        else
                        {
                            WF_SubstituteEmp_No = Convert.ToInt32( draw["WF_SubstituteEmp_No"]);
                        }
                        // Makes sure the current manager is selected in the dropdown even when
                        // that employee is not on the first page of ten.
                        Edit_EmpManagerSetItem(CurrentManagerEmpNo.ToString(), lblCurrentManager.Text);

                    }
                }
                catch
                {
                    Response.Redirect("~/Admin/InsertManagers.aspx");
                }

                UC_SearchEmp1.IsShowManager = false;

                // The search popup starts hidden; it is shown and hidden only by switching this
                // inline style on the server.
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
            // Handlers attached in code are not kept between requests, so this subscription runs
            // on every load, postbacks included, to receive the search grid's selection event.
            this.UC_SearchEmp1.SelectedIndexChanged += new System.EventHandler(this.UC_SearchEmp1_SelectedIndexChanged);
        }

        /// <summary>
        /// Fills Edit_Rade with Title text and Id values; Page_Load then selects the section's
        /// RadehId among these values.
        /// </summary>
        private void ReloadEdit_Rade()
        {
            Edit_Rade.DataSource = WorkFlowsDatabase.Instance.Sections.GetRadeh();
            Edit_Rade.DataTextField = "Title";
            Edit_Rade.DataValueField = "Id";
            Edit_Rade.DataBind();
        }

        /// <summary>
        /// Saves only this section: the limit editor is validated first, then the section row and
        /// manager roles are written, and only when both succeed are the section's limit rows
        /// deleted and rebuilt from the editor; if Delete reports false nothing is inserted and
        /// lblError shows a different message.
        /// </summary>
        protected void Btn_Save_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            if (!ucLimitManager1.ValidateEditor())
            {
                lblError.Text = ucLimitManager1.ErrorMessage;
                return;
            }
            if (UpdateSectionBaseInfo())
            {
                if (WorkFlowsDatabase.Instance.LimitedManager.Delete(SectionNo, null))
                {
                    InsertData(SectionNo);
                    lblError.Text = "با موفقیت ثبت شد!";
                    ucLimitManager1.trInfoVisible = false;
                }
                else
                {
                    lblError.Text = "خطا در انجام عملیات!";
                }
            }

        }
        /// <summary>
        /// Validates the form and writes the section row, showing an alert and returning false on
        /// any invalid input or exception. When the chosen manager differs from CurrentManagerEmpNo
        /// it also hands over what was tied to the old one. Example: old 1001, new 1002 drops
        /// 1001's Manager role, gives 1002 the role with the checkbox flags, records the
        /// replacement, passes the section, 1002 and 1001 to ChangeCurEmp_NO, removes each of
        /// 1001's conferments and deactivates 1001's substitutes.
        /// </summary>
        private bool UpdateSectionBaseInfo()
        {
            try
            {
                if (Edit_EmpManager.Text == "") { ShowAlert("لطفا مدیر را انتخاب نمایید"); return false; }
                if (Edit_EmpManager.SelectedValue == "") { ShowAlert("لطفا مدیر را انتخاب نمایید"); return false; }
                if (SectionNo < 1) { ShowAlert("بخش مربوطه را انتخاب نمایید!"); return false; }
                int newManagerEmpNo;
                // The placeholder entry has value 0, so 0 parses and saves the section with no
                // manager; the Next and Prev entries fail this parse.
                if (!int.TryParse(Edit_EmpManager.SelectedValue, out newManagerEmpNo)) { ShowAlert("لطفا مدیر را انتخاب نمایید"); return false; }

                int overTime;
                if (!int.TryParse(Edit_MaxOverTimePerSection.Text, out overTime)) { ShowAlert("لطفا سقف بودجه بخش را صحیح وارد نمایید"); return false; }

                // Only when the manager is being cleared, and only when the dropdown handler found
                // pending requests and filled lblManagerRequestInfo, are those requests passed on
                // for the old manager.
                if (newManagerEmpNo == 0)
                {
                    if (Mc.StartDate.HasValue && lblManagerRequestInfo.Text.IsNotNullOrEmpty())
                    {
                        WorkFlowsDatabase.Instance.Requests.MoveUpRequestForManagerNotExecuteRequest(CurrentManagerEmpNo, SectionNo, Mc.StartDate.Value);
                    }
                }

                // Sections.Update runs before the role changes; the WF_SubstituteEmp_No it returns
                // is used below to drop that employee's Alternate role.
                var RetrieveData = WorkFlowsDatabase.Instance.Sections.Update(SectionNo, newManagerEmpNo, chbSetManager.Checked, chbSetConferment.Checked, overTime, Edit_Rade.SelectedValue.CastInt(), this.WF_SubstituteEmp_No, chbSetNiabati.Checked);

                if (newManagerEmpNo != CurrentManagerEmpNo)
                {
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(CurrentManagerEmpNo, WorkflowDefinitions.RoleEnumeration.Manager);
                    if (newManagerEmpNo > 0)
                    {
                        WorkFlowsDatabase.Instance.WFEmployeeRole.InsertManager(newManagerEmpNo, chbSetNiabati.Checked, chbSetConferment.Checked, chbSetManager.Checked, chbPrintAccess.Checked);
                        WorkFlowsDatabase.Instance.ManagerReplace.Insert(CurrentManagerEmpNo, newManagerEmpNo, SectionNo, Mc.UserData.Username, true, 0, true, true);
                        WorkFlowsDatabase.Instance.Requests.ChangeCurEmp_NO(SectionNo, newManagerEmpNo, CurrentManagerEmpNo);
                    }
                    // Each conferment held under the old manager is removed, its holder's requests
                    // are passed to ChangeCurEmp_NO with the new manager, and the holder loses the
                    // Legal role; when the manager is being cleared, the new number passed is 0.
                    DataTable dtar = WorkFlowsDatabase.Instance.Conferment.GetConferment(CurrentManagerEmpNo);

                    foreach (DataRow dr in dtar.Rows)
                    {
                        int empNo = dr["EMP_NO"].CastInt();
                        int secNo = dr["SEC_NO"].CastInt();
                        WorkFlowsDatabase.Instance.Conferment.Delete(dr["ManagerEmp_No"].CastDouble(), empNo, secNo, dr["ActionID"].CastInt());
                        WorkFlowsDatabase.Instance.Requests.ChangeCurEmp_NO(SectionNo, newManagerEmpNo, empNo);
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(empNo, WorkflowDefinitions.RoleEnumeration.Legal);
                    }

                    WorkFlowsDatabase.Instance.Substitute.UpdateIsActiveByManagerEmp_No(CurrentManagerEmpNo, false);
                    if (RetrieveData.WF_SubstituteEmp_No.HasValue)
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(RetrieveData.WF_SubstituteEmp_No.Value, WorkflowDefinitions.RoleEnumeration.Alternate);
                }
                else
                {
                    // Same manager as before: InsertManager is called again with the current
                    // checkbox values.
                    if (newManagerEmpNo > 0)
                        WorkFlowsDatabase.Instance.WFEmployeeRole.InsertManager(newManagerEmpNo, chbSetNiabati.Checked, chbSetConferment.Checked, chbSetManager.Checked, chbPrintAccess.Checked);
                }
                // Updating ViewState here makes a second save on the same page compare against the
                // manager just saved, not the one loaded at first.
                CurrentManagerEmpNo = newManagerEmpNo;
                lblCurrentManager.Text = Edit_EmpManager.SelectedItem.Text;
                return true;
            }
            catch
            {
                ShowAlert("ثبت نشد!");
                return false;
            }
        }

        /// <summary>
        /// Applies the validated limits, rights flags and budget to every section GetHamRadeh
        /// returns, keeping each section's existing manager and substitute, so a manager chosen in
        /// the dropdown is not saved by this button; radehId comes from the first returned row, not
        /// from Edit_Rade.
        /// </summary>
        protected void Btn_SaveAll_Click(object sender, EventArgs e)
        {
            if (!ucLimitManager1.ValidateEditor())
            {
                lblError.Text = ucLimitManager1.ErrorMessage;
                return;
            }
            int overTime;
            if (!int.TryParse(Edit_MaxOverTimePerSection.Text, out overTime)) { ShowAlert("لطفا سقف بودجه بخش را صحیح وارد نمایید"); return; }

            lblError.Text = "";
            DataTable dt = WorkFlowsDatabase.Instance.Sections.GetHamRadeh(SectionNo);
            int radehId = 0;
            if (dt != null && dt.Rows.Count > 0)
            {
                radehId = dt.Rows[0]["RadehId"].CastInt();
                WorkFlowsDatabase.Instance.WFEmployeeRole.UpdateManagerAccessHamRade(radehId, chbSetManager.Checked, chbSetConferment.Checked, chbSetNiabati.Checked,chbPrintAccess.Checked);
            }

            // The editor's rows are read once and reused for every section.
            List<DtoWorkflowLimitManager> lm = ucLimitManager1.GetData();
            foreach (DataRow dr in dt.Rows)
            {
                int secNo = Convert.ToInt32(dr["Sec_No"]);
                // A section whose limit rows could not be deleted keeps both its limits and its
                // section row, and the loop moves on; lblError still gets the same final message.
                if (WorkFlowsDatabase.Instance.LimitedManager.Delete(secNo, null))
                {
                    InsertData(secNo, lm);
                    int? exManagerEmp_No = dr["ManagerEmp_No"].CastIntNullable();
                    int? exSubstituteEmp_No = dr["WF_SubstituteEmp_No"].CastIntNullable();
                    WorkFlowsDatabase.Instance.Sections.Update(secNo, exManagerEmp_No, chbSetManager.Checked, chbSetConferment.Checked, overTime, radehId, exSubstituteEmp_No,chbSetNiabati.Checked);
                }
            }
            lblError.Text = "با موفقیت ثبت شد!";
            ucLimitManager1.trInfoVisible = false;
        }
      
        /// <summary>
        /// Only hides the search popup; no data changes.
        /// </summary>
        protected void BtnExit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
        }

        /// <summary>
        /// Rebinds the search control each time the popup opens, then shows it by switching its
        /// inline style.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            this.UC_SearchEmp1.IsShowManager = false;
            this.panSearchEmployee.ToolTip = "نمایش پرسنل";
            this.UC_SearchEmp1.BindDataSource();
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";

        }
        /// <summary>
        /// Raised by the search grid, whose selected row supplies the dropdown value from cell 1
        /// and a display name from cells 2 and 3; the popup is hidden whether or not the sender is
        /// a GridViewEx.
        /// </summary>
        private void UC_SearchEmp1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            WorkFlows.Tools.Component.GridViewEx gr = sender as WorkFlows.Tools.Component.GridViewEx;
            if (gr != null)
            {
                System.Web.UI.WebControls.GridViewRow row = gr.SelectedRow;
                Edit_EmpManagerSetItem(row.Cells[1].Text, row.Cells[2].Text + " " + row.Cells[3].Text);
            }
        }
        /// <summary>
        /// Next and Prev move the employee page by ten and rebuild the list, which then selects its
        /// first employee; for example, from Skip 0 and Take 10, Next gives Skip 10 and Take 20.
        /// Choosing the placeholder (value 0) asks GetManagerNotExecuteRequestCount for this
        /// section and Mc.StartDate, and a positive count fills lblManagerRequestInfo, which
        /// UpdateSectionBaseInfo checks later.
        /// </summary>
        protected void Edit_EmpManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Edit_EmpManager.SelectedValue == "Next")
            {
                Take += 10; Skip += 10; ReloadEdit_EmpManager();
            }
            else if (Edit_EmpManager.SelectedValue == "Prev")
            {
                Take -= 10; Skip -= 10; ReloadEdit_EmpManager();
            }
            // Cleared on every change so a count left from an earlier choice cannot trigger the
            // request move on save.
            lblManagerRequestInfo.Text = string.Empty;
            int newManagerEmpNo;
            if (int.TryParse(Edit_EmpManager.SelectedValue,out newManagerEmpNo) && newManagerEmpNo== 0)
            {
                if (Mc.StartDate.HasValue)
                {
                    int rCount=  WorkFlowsDatabase.Instance.Requests.GetManagerNotExecuteRequestCount(SectionNo, Mc.StartDate.Value);
                    if (rCount>0)
                    {
                        lblManagerRequestInfo.Text = string.Format("تعداد {0} درخواست بررسی نشده به مدیر بالایی ارجاع داده می شود", rCount);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one limit row per DTO for secNo; with no list given it reads the editor.
        /// </summary>
        private void InsertData(int secNo,List<DtoWorkflowLimitManager> insertData = null)
        {
            if (insertData == null)
            {
                insertData = ucLimitManager1.GetData();
            }
            foreach (DtoWorkflowLimitManager dr in insertData)

                WorkFlowsDatabase.Instance.LimitedManager.Insert(secNo, dr.WF_CardType, dr.LimitDuration, dr.LimitDurationPerMonth, null);


        }

        /// <summary>
        /// Rebuilds the manager dropdown as one page of employees sorted by EmpNo, with a
        /// placeholder of value 0 added before sorting and Prev and Next entries around the page.
        /// </summary>
        private void ReloadEdit_EmpManager()
        {
            var dt = WorkFlowsDatabase.Instance.EmployeeManagers.GetEmployee();
            // The placeholder has EmpNo 0, so after sorting it comes ahead of any positive
            // employee number and leads the first page.
            dt.Insert(0, new EmployeeRow() { EmpName = "معرفی نشده", EmpNo = 0, SecNo = 0 });
            Edit_EmpManager.Items.Clear();
            if (Skip > 0)
            {
                Edit_EmpManager.Items.Add(new System.Web.UI.WebControls.ListItem("<< 10 رکورد قبلی ...", "Prev"));
                // AppendDataBoundItems keeps the Prev entry when DataBind adds the employees after
                // it.
                Edit_EmpManager.AppendDataBoundItems = true;
            }
            var list = dt.OrderBy(o => o.EmpNo).Take(Take).Skip(Skip);
            Edit_EmpManager.DataValueField = "EmpNo";
            Edit_EmpManager.DataTextField = "EmpName";
            Edit_EmpManager.DataSource = list.ToList<EmployeeRow>();
            Edit_EmpManager.DataBind();

            // Ten or more entries, counting Prev when it is present, are taken to mean another
            // page may follow.
            if (Edit_EmpManager.Items.Count >= 10)
            {
                Edit_EmpManager.Items.Add(new System.Web.UI.WebControls.ListItem("10 رکورد بعدی >>", "Next"));
            }
            // Index 1 skips the Prev entry on later pages; on the first page index 0 is the
            // placeholder.
            Edit_EmpManager.SelectedIndex = Skip > 0 ? 1 : 0;
        }
        /// <summary>
        /// FindByValue returns null for an absent value and IndexOf then returns -1. When the match
        /// is missing, or sits at index 0 while the value is not the placeholder 0, the employee is
        /// inserted at index 1 and selected, so someone outside the current page can still be
        /// chosen and saved. Example: manager 1234 missing from page one is placed right after the
        /// placeholder.
        /// </summary>
        private void Edit_EmpManagerSetItem(string value, string text)
        {

            Edit_EmpManager.SelectedIndex = Edit_EmpManager.Items.IndexOf(Edit_EmpManager.Items.FindByValue(value));
            if (Edit_EmpManager.SelectedIndex <= 0 && value != "0")
            {
                Edit_EmpManager.Items.Insert(1, new System.Web.UI.WebControls.ListItem(text, value));
                Edit_EmpManager.SelectedIndex = 1;

            }
        }

        /// <summary>
        /// Leaves without saving and returns to InsertManagers.aspx.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/InsertManagers.aspx");
        }
    }
}
