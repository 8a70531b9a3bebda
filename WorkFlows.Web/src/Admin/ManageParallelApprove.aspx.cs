/*
 * Admin page that manages two kinds of parallel approver: one per card, holding an employee, a
 * section, an optional minimum duration and a start date, and one per section, holding an employee
 * and a start date. Each kind has its own employee dropdown, paged 50 at a time through
 * "Prev"/"Next" items, its own edit flag in ViewState and its own grid. Selecting a grid row loads
 * the form and stores the row's previous key in the save button's CommandArgument, which the next
 * save reads. Successful saves and deletes go through WorkFlowsDatabase.Instance, then grant or
 * revoke a role for the employee and rebind the grid. A shared employee search popup fills
 * whichever dropdown the popup panel's ToolTip points to.
 */
using System;
using System.Data;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.Admin
{
    public partial class ManageParallelApprove : BasePage
    {
        /// <summary>
        /// Page size for both employee dropdowns. It is also the step added to or taken from
        /// Skip1/Skip2, and the item count at which a "Next" item is appended.
        /// </summary>
        private const int Take = 50;


        #region Properties

        /// <summary>
        /// Offset into the employee list for cmbEmployee, kept in ViewState so paging survives
        /// postbacks. The getter unboxes without a null check, so Page_Load sets it to 0 on the
        /// first request before any fill reads it.
        /// </summary>
        private int Skip1
        {
            get { return (int)ViewState["Skip1"]; }
            set { ViewState["Skip1"] = value; }
        }

        /// <summary>
        /// When true, btnSubmit updates the row chosen in GrdParallelApprove instead of inserting.
        /// It is set by a row selection and cleared every time that grid requests its data. Like
        /// Skip1, it must be assigned before it is read.
        /// </summary>
        private bool IsEdit1
        {
            get { return (bool)ViewState["IsEdit1"]; }
            set { ViewState["IsEdit1"] = value; }
        }

        /// <summary>
        /// Offset for ddlEmpNo in the section panel, with the same rules as Skip1.
        /// </summary>
        private int Skip2
        {
            get { return (int)ViewState["Skip2"]; }
            set { ViewState["Skip2"] = value; }
        }

        /// <summary>
        /// Edit flag for grdSectionParallelApprove and btnSaveSectionParallelApprove, with the same
        /// rules as IsEdit1.
        /// </summary>
        private bool IsEdit2
        {
            get { return (bool)ViewState["IsEdit2"]; }
            set { ViewState["IsEdit2"] = value; }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request fills the lists and resets state; postbacks rely on ViewState
            // for items, offsets and flags.
            if (!IsPostBack)
            {
                UC_SearchEmp1.IsShowManager = false;

                // These must be set before FillcmbEmployee and FillddlEmpNo run, because both read
                // them.
                Skip1 = 0;
                Skip2 = 0;

                // cmbCards is bound before SetVisibleIsDaily, which reads its selected value.
                FillcmbCards();
                FillcmbEmployee();
                FillcmbSection();

                FillddlEmpNo();
                FillddlSection();

                lblError.Text = string.Empty;
                SetVisibleIsDaily();

                // Mode 0 starts the page on the card panel with the section panel hidden.
                SetAccessDomain(0);
                GrdParallelApprove.BindDataSource();

                grdSectionParallelApprove.BindDataSource();

                // The popup starts hidden; the two select-employee buttons switch it to inline.
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
            // This runs on every request, postbacks included, because handler wiring is not kept
            // between requests. Without it a row picked in the search control would not reach this
            // page.
            UC_SearchEmp1.SelectedIndexChanged += UC_SearchEmp1_SelectedIndexChanged;
        }

        /// <summary>
        /// Routes a row picked in the search popup to one of the two employee dropdowns. The
        /// ToolTip set by the button that opened the popup decides which: "نمایش کارشناسان" goes to
        /// cmbEmployee, anything else to ddlEmpNo. Cells 1–3 are read as number, first name and
        /// last name. A number not on the dropdown's current page is inserted at the top as "number
        /// first last" and then selected.
        /// </summary>
        private void UC_SearchEmp1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            if (panSearchEmployee.ToolTip == "نمایش کارشناسان")
            {
                if (sender is GridViewEx gv)
                {
                    string empNo = gv.SelectedRow.Cells[1].Text;
                    string firstname = gv.SelectedRow.Cells[2].Text;
                    string lastName = gv.SelectedRow.Cells[3].Text;
                    int index = cmbEmployee.Items.IndexOf(cmbEmployee.Items.FindByValue(empNo));
                    // IndexOf returns -1 when FindByValue found no item.
                    if (index <= -1)
                    {
                        cmbEmployee.Items.Insert(0, new ListItem(empNo + " " + firstname + " " + lastName, empNo));
                        index = 0;
                    }
                    cmbEmployee.SelectedIndex = index;
                }
            }
            else
            {
                if (sender is GridViewEx gv)
                {
                    GridViewRow selectedRow = gv.SelectedRow;
                    string empNo = selectedRow.Cells[1].Text;
                    string firstname = selectedRow.Cells[2].Text;
                    string lastName = selectedRow.Cells[3].Text;
                    int index = ddlEmpNo.Items.IndexOf(ddlEmpNo.Items.FindByValue(empNo));
                    if (index <= -1)
                    {
                        ddlEmpNo.Items.Insert(0, new ListItem(empNo + " " + firstname + " " + lastName, empNo));
                        index = 0;
                    }
                    ddlEmpNo.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Supplies GrdParallelApprove with GetApproval(false). Every rebind also puts the card
        /// form back into insert mode by clearing IsEdit1 and resetting the button text.
        /// </summary>
        protected void GrdParallelApprove_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Cards.GetApproval(false);
            IsEdit1 = false;
            btnSubmit.Text = "ثبت";
        }

        private void FillcmbSection()
        {
            cmbSection.DataSource = WorkFlowsDatabase.Instance.Sections.GetData();
            cmbSection.DataTextField = "sectionName";
            cmbSection.DataValueField = "SEC_NO";
            cmbSection.DataBind();
        }

        /// <summary>
        /// Rebuilds cmbEmployee for the page that starts at Skip1. Example: with Skip1 = 50 the
        /// list holds "Prev", then the rows from GetEmployee(50, 50), then "Next" if the count has
        /// reached 50. Index 1, the first real employee, is selected.
        /// </summary>
        private void FillcmbEmployee()
        {
            cmbEmployee.Items.Clear();
            if (this.Skip1 > 0)
            {
                cmbEmployee.Items.Add(new ListItem("<< " + Take.ToString() + " رکورد قبلی ...", "Prev"));
                // Without AppendDataBoundItems, DataBind would clear the "Prev" item added just
                // above.
                cmbEmployee.AppendDataBoundItems = true;
            }
            cmbEmployee.DataValueField = "EmpNo";
            cmbEmployee.DataTextField = "EmpName";
            cmbEmployee.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetEmployee(Take, this.Skip1);
            cmbEmployee.DataBind();
            if (cmbEmployee.Items.Count >= Take)
            {
                cmbEmployee.Items.Add(new ListItem(Take.ToString() + " رکورد بعدی >>", "Next"));
            }
            // Index 1 skips past "Prev" so that a real employee is selected.
            cmbEmployee.SelectedIndex = this.Skip1 > 0 ? 1 : 0;
        }

        /// <summary>
        /// The card list comes from GetApproval(true), while the grid uses GetApproval(false).
        /// </summary>
        private void FillcmbCards()
        {
            cmbCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetApproval(true);
            cmbCards.DataTextField = "TITLE";
            cmbCards.DataValueField = "CARD_NO";
            cmbCards.DataBind();
        }

        /// <summary>
        /// Validates card, employee, section, duration (only while visible) and date in that order,
        /// and stops at the first failure with a message. "Prev" and "Next" fail int.TryParse, so a
        /// paging item counts as no selection. It then updates or inserts according to IsEdit1. Any
        /// exception inside the try block ends in the generic error text.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(cmbCards.SelectedValue, out int cardNo))
            {
                lblError.Text = "یک مجوز را انتخاب نمایید";
                return;
            }
            if (!int.TryParse(cmbEmployee.SelectedValue, out int emp_No))
            {
                lblError.Text = "یک نماینده را انتخاب نمایید";
                return;
            }
            if (!int.TryParse(cmbSection.SelectedValue, out int sec_No))
            {
                lblError.Text = "یک بخش را انتخاب نمایید";
                return;
            }
            // The value stays 0 when the duration box is hidden; GrdParallelApprove_RowDataBound
            // shows 0 as no limit.
            int minDuration = 0;
            // Underscores are stripped before parsing, so "12_" parses as 12.
            if (EditLimitDuration.Visible
                && !int.TryParse(EditLimitDuration.Text.Replace("_", ""), out minDuration))
            {
                lblError.Text = "سقف مدت را وارد نمایید";
                return;
            }

            if (!EditStartDate.IsValid)
            {
                lblError.Text = "تاریخ را صحیح انتخاب نمایید";
                return;
            }

            try
            {
                if (this.IsEdit1)
                {
                    // Nothing is saved when no previous key was recorded by a row selection.
                    if (string.IsNullOrEmpty(btnSubmit.CommandArgument))
                        return;
                    // A key with fewer than three parts makes the indexing below throw, which the
                    // catch turns into the error text. Parts that fail to parse become 0.
                    var arr = btnSubmit.CommandArgument.Split(';');

                    int.TryParse(arr[0], out int preSectionNo);
                    int.TryParse(arr[1], out int preEmpNo);
                    int.TryParse(arr[2], out int preCardNo);
                    // A positive return value counts as success; only then do the role changes
                    // run.
                    if (WorkFlowsDatabase.Instance.ParallelApprove.Update(preSectionNo, preEmpNo, preCardNo, cardNo,
                        emp_No, sec_No, minDuration, EditStartDate.Date) > 0)
                    {
                        // Moves the role from the previous employee to the new one. The delete is
                        // skipped when the previous number parsed as 0.
                        if (preEmpNo > 0)
                        {
                            WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(preEmpNo, RoleEnumeration.تاییدیWF_موازی_دسترسی_داشته);
                        }
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(emp_No, RoleEnumeration.تاییدیWF_موازی_دسترسی_داشته);

                        GrdParallelApprove.BindDataSource();
                        lblError.Text = "با موفقیت ثبت شد";
                    }
                    else
                    {
                        lblError.Text = "خطا در ثبت اطلاعات";
                    }
                }
                else
                {
                    // Insert mode: a new row gets the role for its employee and the grid is
                    // rebound.
                    if (WorkFlowsDatabase.Instance.ParallelApprove.Insert(cardNo, emp_No, sec_No, minDuration, EditStartDate.Date) > 0)
                    {
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(emp_No, RoleEnumeration.تاییدیWF_موازی_دسترسی_داشته);
                        GrdParallelApprove.BindDataSource();

                        lblError.Text = "با موفقیت ثبت شد";
                    }
                    else
                    {
                        lblError.Text = "خطا در ثبت اطلاعات";
                    }
                }
            }
            catch
            {
                lblError.Text = "خطا در ثبت اطلاعات";
            }
        }

        /// <summary>
        /// Handles only the paging items; picking a real employee does nothing here. "Next" adds
        /// Take to Skip1 and "Prev" subtracts it. "Prev" is only offered when Skip1 &gt; 0, so
        /// Skip1 never goes below 0.
        /// </summary>
        protected void cmbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEmployee.SelectedValue == "Next")
            {
                Skip1 += Take;
                this.FillcmbEmployee();
            }
            else
              if (cmbEmployee.SelectedValue == "Prev")
            {
                Skip1 -= Take;
                this.FillcmbEmployee();
            }
        }

        protected void cmbCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetVisibleIsDaily();
        }

        /// <summary>
        /// For day-based cards it shows the duration box and its label and switches the label text.
        /// When the selection is not a positive short, for example with an empty list, the controls
        /// keep their current state.
        /// </summary>
        private void SetVisibleIsDaily()
        {
            if (!short.TryParse(cmbCards.SelectedValue, out short cardNo)
                || cardNo < 1)
            {
                return;
            }
            var isDay = WorkFlowsDatabase.Instance.Cards.IsDayByCardNo(cardNo);
            this.lblUp.Visible = isDay;
            this.lblRequire.Text = isDay ? " روز نیاز به تایید " : " نیاز به تایید ";
            this.EditLimitDuration.Visible = isDay;
        }

        /// <summary>
        /// Loads the selected card row into the form and switches to edit mode. CommandArgument is
        /// cleared first, so a row without keys leaves no stale previous key. The previous key is
        /// then stored as "card;emp;sec" for btnSubmit_Click. SetVisibleIsDaily runs last because
        /// the card may have changed.
        /// </summary>
        protected void GrdParallelApprove_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSubmit.CommandArgument = string.Empty;
            if (GrdParallelApprove.SelectedDataKey != null
                && GrdParallelApprove.SelectedDataKey.Values != null)
            {
                // A value that fails to parse leaves its variable at 0.
                int.TryParse(GrdParallelApprove.SelectedDataKey.Values["Card_No"].ToString(), out int cardNo);
                int.TryParse(GrdParallelApprove.SelectedDataKey.Values["Sec_No"].ToString(), out int sec_No);
                int.TryParse(GrdParallelApprove.SelectedDataKey.Values["Emp_No"].ToString(), out int emp_No);
                int.TryParse(GrdParallelApprove.SelectedDataKey.Values["MinDuration"].ToString(), out int minDuration);

                // The date picker is set only when the stored date parses; otherwise it keeps its
                // earlier value.
                if (DateTime.TryParse(GrdParallelApprove.SelectedDataKey.Values["StartDate"].ToString(), out DateTime startDate))
                {
                    this.EditStartDate.DateSelect = ShDate.DateToStr(startDate);
                }

                cmbCards.SelectedValue = cardNo.ToString();

                // The dropdown holds only one page of employees, so the row's employee may be
                // missing. It is then inserted at the top using the grid's FullName.
                if (cmbEmployee.Items.FindByValue(emp_No.ToString()) == null)
                {
                    cmbEmployee.Items.Insert(0, new ListItem(emp_No.ToString() + " " + GrdParallelApprove.SelectedDataKey.Values["FullName"]?.ToString(),
                            emp_No.ToString()));
                    cmbEmployee.SelectedIndex = 0;
                }
                else
                {
                    cmbEmployee.SelectedValue = emp_No.ToString();
                }
                cmbSection.SelectedValue = sec_No.ToString();

                EditLimitDuration.Text = minDuration.ToString();
                btnSubmit.CommandArgument = cardNo.ToString() + ";" + emp_No.ToString() + ";" + sec_No.ToString();
                IsEdit1 = true;
                btnSubmit.Text = "ثبت تغییرات";
                SetVisibleIsDaily();
            }
        }

        /// <summary>
        /// Refuses to delete while GetDataByEmp_No(emp_No, true) returns a positive count, and
        /// shows that count; with 3, the message names 3 and nothing is removed. On a successful
        /// delete the card role is revoked and the grid rebound.
        /// </summary>
        protected void GrdParallelApprove_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataKey dataKey = GrdParallelApprove.DataKeys[e.RowIndex];
            if (dataKey != null && dataKey.Values != null)
            {
                int.TryParse(dataKey.Values["Emp_No"].ToString(), out int emp_No);

                int i = WorkFlowsDatabase.Instance.ParallelApprove.GetDataByEmp_No(emp_No, true);
                if (i > 0)
                {
                    lblError.Text = $"\nکارشناس انتخابی ، {i} درخواست بی پاسخ دارد";
                    return;
                }

                int.TryParse(dataKey.Values["Card_No"].ToString(), out int card_no);
                int.TryParse(dataKey.Values["Sec_No"].ToString(), out int sec_No);
                if (WorkFlowsDatabase.Instance.ParallelApprove.Delete(card_no, emp_No, sec_No) > 0)
                {
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(emp_No, RoleEnumeration.تاییدیWF_موازی_دسترسی_داشته);

                    GrdParallelApprove.BindDataSource();
                    lblError.Text = "با موفقیت حذف شد";
                }
                else
                {
                    lblError.Text = "خطا در حذف اطلاعات";
                }
            }
        }

        /// <summary>
        /// Section-grid counterpart of GrdParallelApprove_DataSourceRequested: it loads the data,
        /// clears IsEdit2 and resets the button text.
        /// </summary>
        protected void grdSectionParallelApprove_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Sections.GetParallelApprove();
            IsEdit2 = false;
            btnSaveSectionParallelApprove.Text = "ثبت";
        }

        private void FillddlSection()
        {
            ddlSection.DataSource = WorkFlowsDatabase.Instance.Sections.GetData();
            ddlSection.DataTextField = "sectionName";
            ddlSection.DataValueField = "SEC_NO";
            ddlSection.DataBind();
        }

        /// <summary>
        /// Same paging build as FillcmbEmployee, driven by Skip2.
        /// </summary>
        private void FillddlEmpNo()
        {
            ddlEmpNo.Items.Clear();
            if (this.Skip2 > 0)
            {
                ddlEmpNo.Items.Add(new ListItem("<< " + Take.ToString() + " رکورد قبلی ...", "Prev"));
                ddlEmpNo.AppendDataBoundItems = true;
            }
            ddlEmpNo.DataValueField = "EmpNo";
            ddlEmpNo.DataTextField = "EmpName";
            ddlEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetEmployee(Take, this.Skip2);
            ddlEmpNo.DataBind();
            if (ddlEmpNo.Items.Count >= Take)
            {
                ddlEmpNo.Items.Add(new ListItem(Take.ToString() + " رکورد بعدی >>", "Next"));
            }
            ddlEmpNo.SelectedIndex = this.Skip2 > 0 ? 1 : 0;
        }

        /// <summary>
        /// Validates employee, section and date, then writes through
        /// Sections.UpdateParallelApprove(emp, sec, date) in both modes. In edit mode it also reads
        /// the previous "emp;sec" key, removes the old section's record when the section changed,
        /// and moves the section role to the new employee.
        /// </summary>
        protected void btnSaveSectionParallelApprove_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(ddlEmpNo.SelectedValue, out int emp_No))
            {
                lblError2.Text = "یک کارشناس را انتخاب نمایید";
                return;
            }
            if (!int.TryParse(ddlSection.SelectedValue, out int sec_No))
            {
                lblError2.Text = "یک بخش را انتخاب نمایید";
                return;
            }
            if (!EditStartDateSection.IsValid)
            {
                lblError2.Text = "تاریخ را صحیح انتخاب نمایید";
                return;
            }

            try
            {
                if (this.IsEdit2)
                {
                    if (string.IsNullOrEmpty(btnSaveSectionParallelApprove.CommandArgument))
                        return;

                    var arr = btnSaveSectionParallelApprove.CommandArgument.Split(';');

                    // The order emp;sec matches what
                    // grdSectionParallelApprove_SelectedIndexChanged writes.
                    int.TryParse(arr[0], out int pre_EmpNo);
                    int.TryParse(arr[1], out int pre_Sec_No);
                    if (WorkFlowsDatabase.Instance.Sections.UpdateParallelApprove(emp_No, sec_No,
                            EditStartDateSection.Date) > 0)
                    {
                        // When the section was changed, the previous section no longer keeps its
                        // approver record.
                        if (pre_Sec_No > 0 && pre_Sec_No != sec_No)
                        {
                            WorkFlowsDatabase.Instance.Sections.DeleteParallelApprove(pre_Sec_No);
                        }
                        // The role is removed from the previous employee only when that number
                        // parsed above 0; the new employee then always receives it.
                        if (pre_EmpNo > 0)
                        {
                            WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(pre_EmpNo, RoleEnumeration.تاییدیWF_موازی_بخش_دسترسی_داشته);
                        }
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(emp_No, RoleEnumeration.تاییدیWF_موازی_بخش_دسترسی_داشته);

                        grdSectionParallelApprove.BindDataSource();
                        lblError2.Text = "با موفقیت ثبت شد";
                    }
                    else
                    {
                        lblError2.Text = "خطا در ثبت اطلاعات";
                    }
                }
                else
                {
                    if (WorkFlowsDatabase.Instance.Sections.UpdateParallelApprove(emp_No, sec_No,
                                EditStartDateSection.Date) > 0)
                    {
                        WorkFlowsDatabase.Instance.WFEmployeeRole.Insert(emp_No, RoleEnumeration.تاییدیWF_موازی_بخش_دسترسی_داشته);
                        grdSectionParallelApprove.BindDataSource();

                        lblError2.Text = "با موفقیت ثبت شد";
                    }
                    else
                    {
                        lblError2.Text = "خطا در ثبت اطلاعات";
                    }
                }
            }
            catch
            {
                lblError2.Text = "خطا در ثبت اطلاعات";
            }
        }

        /// <summary>
        /// Paging for ddlEmpNo, with the same rules as cmbEmployee_SelectedIndexChanged but using
        /// Skip2.
        /// </summary>
        protected void ddlEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlEmpNo.SelectedValue == "Next")
            {
                Skip2 += Take;
                this.FillddlEmpNo();
            }
            else
              if (ddlEmpNo.SelectedValue == "Prev")
            {
                Skip2 -= Take;
                this.FillddlEmpNo();
            }
        }

        /// <summary>
        /// Loads the selected section row and switches to edit mode. The employee comes from
        /// WF_ParallelApproveEmp_No and the date from WF_ParallelApproveStartDate. The previous key
        /// is stored as "emp;sec".
        /// </summary>
        protected void grdSectionParallelApprove_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSaveSectionParallelApprove.CommandArgument = string.Empty;
            if (grdSectionParallelApprove.SelectedDataKey != null
                && grdSectionParallelApprove.SelectedDataKey.Values != null)
            {
                int.TryParse(grdSectionParallelApprove.SelectedDataKey.Values["Sec_No"].ToString(), out int sec_No);
                int.TryParse(grdSectionParallelApprove.SelectedDataKey.Values["WF_ParallelApproveEmp_No"].ToString(), out int emp_No);

                if (DateTime.TryParse(grdSectionParallelApprove.SelectedDataKey.Values["WF_ParallelApproveStartDate"].ToString(), out DateTime startDate))
                {
                    this.EditStartDateSection.DateSelect = ShDate.DateToStr(startDate);
                }

                if (ddlEmpNo.Items.FindByValue(emp_No.ToString()) == null)
                {
                    ddlEmpNo.Items.Insert(0, new ListItem(emp_No.ToString() + " " + grdSectionParallelApprove.SelectedDataKey.Values["FullName"]?.ToString(),
                            emp_No.ToString()));
                    ddlEmpNo.SelectedIndex = 0;
                }
                else
                {
                    ddlEmpNo.SelectedValue = emp_No.ToString();
                }
                ddlSection.SelectedValue = sec_No.ToString();
                btnSaveSectionParallelApprove.CommandArgument = emp_No.ToString() + ";" + sec_No.ToString();
                this.IsEdit2 = true;
                btnSaveSectionParallelApprove.Text = "ثبت تغییرات";
            }
        }

        /// <summary>
        /// Uses the same unanswered-request check as the card grid. The record is deleted by
        /// section number alone, and only then is the employee's section role revoked.
        /// </summary>
        protected void grdSectionParallelApprove_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataKey dataKey = grdSectionParallelApprove.DataKeys[e.RowIndex];
            if (dataKey?.Values != null)
            {
                int.TryParse(dataKey.Values["WF_ParallelApproveEmp_No"].ToString(), out int emp_No);
                int i = WorkFlowsDatabase.Instance.ParallelApprove.GetDataByEmp_No(emp_No, true);
                if (i > 0)
                {
                    lblError2.Text = $"{Environment.NewLine}کارشناس انتخابی ، {i} درخواست بی پاسخ دارد";
                    return;
                }

                int.TryParse(dataKey.Values["Sec_No"].ToString(), out int sec_No);
                if (WorkFlowsDatabase.Instance.Sections.DeleteParallelApprove(sec_No) > 0)
                {
                    WorkFlowsDatabase.Instance.WFEmployeeRole.Delete(emp_No, RoleEnumeration.تاییدیWF_موازی_بخش_دسترسی_داشته);

                    grdSectionParallelApprove.BindDataSource();
                    lblError2.Text = "با موفقیت حذف شد";
                }
                else
                {
                    lblError2.Text = "خطا در حذف اطلاعات";
                }
            }
        }

        /// <summary>
        /// Opens the search popup for the card panel. The ToolTip makes
        /// UC_SearchEmp1_SelectedIndexChanged fill cmbEmployee.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            UC_SearchEmp1.IsShowManager = false;
            panSearchEmployee.ToolTip = "نمایش کارشناسان";
            UC_SearchEmp1.BindDataSource();
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
        }

        protected void BtnExit_Click(object sender, ImageClickEventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
        }

        /// <summary>
        /// Opens the popup for the section panel. This ToolTip differs from "نمایش کارشناسان", so
        /// the pick goes to ddlEmpNo.
        /// </summary>
        protected void btnSelectEmpForSection_Click(object sender, EventArgs e)
        {
            UC_SearchEmp1.IsShowManager = false;
            panSearchEmployee.ToolTip = "نمایش پرسنل";
            UC_SearchEmp1.BindDataSource();
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
        }

        /// <summary>
        /// Convert.ToInt32 throws on a non-numeric value. 0 selects the card panel and any other
        /// number the section panel.
        /// </summary>
        protected void rblAccessDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAccessDomain(Convert.ToInt32(rblAccessDomain.SelectedValue));
        }

        /// <summary>
        /// Changes only panel visibility and the info text; no data is rebound.
        /// </summary>
        private void SetAccessDomain(int accessDomain)
        {
            if (accessDomain == 0)
            {
                divParallelForSection.Visible = false;
                divParallelForCards.Visible = true;
                divInfo.InnerText = "درصورت معرفی تاییدکننده موازی برای یک نوع مجوز، کلیه درخواستهای مربوط به آن مجوز در سطح سازمان ،  علاوه بر تایید مدیران مربوطه باید توسط تاییدکننده موازی نیز تایید گرد";
            }
            else
            {
                divParallelForSection.Visible = true;
                divParallelForCards.Visible = false;
                divInfo.InnerText = "درصورت معرفی تاییدکننده موازی برای یک بخش ، کلیه درخواستهای مربوط به بخش در سطح سازمان ،  علاوه بر تایید مدیران مربوطه باید توسط تاییدکننده موازی نیز تایید گرد";
            }
        }

        /// <summary>
        /// Rewrites cell 4 of each data row as a duration rule. Example: IsDay 1 and MinDuration 5
        /// give "بزرگتر مساوی 5 روز", while IsDay 0 or MinDuration 0 give the no-limit text.
        /// </summary>
        protected void GrdParallelApprove_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow
                || e.Row.DataItem == null)
            {
                return;
            }

            if (!(e.Row.DataItem is DataRowView rowView))
                return;

            var isDay = rowView["IsDay"].CastShort();
            var minDuration = rowView["MinDuration"].CastInt();
            if (isDay == 0 || minDuration == 0)
            {
                e.Row.Cells[4].Text="بدون محدودیت";
                return;
            }
            e.Row.Cells[4].Text = $"بزرگتر مساوی {minDuration} روز";
        }

        #endregion

    }
}
