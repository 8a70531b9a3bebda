/*
 * Shows a warden's or admin's paged, filterable list of workflow requests. On the first load the
 * date range and the action and section dropdowns are filled, then FillData turns the search
 * controls into a filter expression stored on the grid's "FilterExpression" attribute.
 * GrdRequestArchive_DataSourceRequested reads that attribute and converts its DataColumn-style
 * Convert calls into SQL. For non-admins it adds role, date-limit and action restrictions, then
 * fetches one page through GetPagingData and sets the pager's page count. Row binding reformats
 * each row through RequestHelper.GetDuration, and the pager, search and action events all call
 * FillData again.
 */
using System;
using System.Linq;
using System.Data;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Model.Helpers;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Employee.UC
{
    public partial class WardenControl : BaseUCRequest
    {
        /// <summary>
        /// These values match the literal cell indexes used in GrdRequestArchive_RowDataBound (1
        /// employee, 2 title, 3 start date, 4 start hour, 5 duration, 9 view); only ColPrint is
        /// read by name, in Page_Load.
        /// </summary>
        private const int ColEmployee = 1;
        private const int ColTitle = 2;
        private const int ColStartDate = 3;
        private const int ColStartHour = 4;
        private const int ColDuration = 5;
        private const int ColView = 9;
        private const int ColPrint = 10;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The default search range runs from one month ago to today, so the first FillData
                // call shows the last month.
                EditFromDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddMonths(-1));
                EditToDate.DateSelect = ShDate.CurrentDateStr();
                FillEditAction();
                FillEditSection();
                FillData();

                // When Cno_Eq_Pno is set, the first grid column and the personnel-number search
                // box are hidden, and FillData then skips the Pers_No clause because it checks
                // EditPersNo.Visible.
                if (MC.CurrentParamFile.Cno_Eq_Pno)                
                {
                    GrdRequestArchive.Columns[0].Visible = false;
                    lblPersNo.Visible = false;
                    EditPersNo.Visible = false;
                }

                // Wardens whose LimitDays is 1 or less get no search panel unless they are also
                // admins.
                DivSearch.Visible = MC.UserData.IsAdmin || MC.UserData.Warden.LimitDays > 1;

                if (MC.UserData.IsWarden)
                {
                    GrdRequestArchive.Columns[ColPrint].Visible = MC.UserData.Warden.ShowRequest;
                }
            }
            // Event subscriptions do not survive between requests, so these handlers are attached
            // on every load, postbacks included.
            custPager.PageChanged += custPager_PageChanged;
            ShowFlowUC.CancelUserControl += ShowFlowUC_CancelUserControl;
        }

        void ShowFlowUC_CancelUserControl(object sender, EventArgs e)
        {
            // The flow panel is hidden with an inline style, and GrdRequestArchive_RowCommand sets
            // display:inline to show it again.
            Pnl_Container.Attributes["style"] = "display:none";            
        }

        private void FillEditAction()
        {
            DataTable dtAction;
            // An admin with no warden role gets every action; anyone else gets only the actions
            // linked to their warden role id.
            if (MC.UserData.IsAdmin && MC.UserData.Warden == null)
            {
                dtAction = WorkFlowsDatabase.Instance.Action.GetAction();
            }
            else
            {
								dtAction = WorkFlowsDatabase.Instance.WFEmpRoleAction.GetActionInfo(MC.UserData.Warden.Id,false);
            }

            // A placeholder row with ActionId 0 is inserted at the top, and FillData treats a
            // selected value of "0" as no action filter.
            DataRow dr = dtAction.NewRow();
            dr["ActionId"] = 0;
            dr["Fdesc"] = "همه";
            dtAction.Rows.InsertAt(dr,0);
            EditAction.DataSource = dtAction;
            EditAction.DataTextField = "Fdesc";
            EditAction.DataValueField = "ActionId";
            EditAction.DataBind();
        }

        private void FillEditSection()
        {
            DataTable dtSection = WorkFlowsDatabase.Instance.Sections.GetSectionByWarden(MC.UserData.Warden);

            // As with the action list, SEC_NO 0 marks the show-all entry that FillData ignores.
            DataRow dr = dtSection.NewRow();
            dr["SEC_NO"] = 0;
            dr["TITLE"] = "نمایش همه";
            dtSection.Rows.InsertAt(dr, 0);
            EditSection.DataSource = dtSection;
            EditSection.DataTextField = "TITLE";
            EditSection.DataValueField = "SEC_NO";
            EditSection.DataBind();
        }
        private void FillData()
        {
            var filter = "";

            // Status values 0 to 3 give null, true or false IsFinalApproved, or a positive
            // MoveUpCnt; any other value adds nothing. Each later clause adds " and " only when
            // filter already holds text.
            if (EditStatus.SelectedIndex > -1)
            {
                switch (Convert.ToInt16(EditStatus.SelectedValue))
                {
                    case 0:
                        filter += "IsFinalApproved IS NULL";
                        break;
                    case 1:
                        filter += "IsFinalApproved = 1";
                        break;
                    case 2:
                        filter += "IsFinalApproved = 0";
                        break;
                    case 3:
                        filter += "MoveUpCnt > 0";
                        break;
                }
            }

            if (EditIsWardenCheck.SelectedIndex > -1)
            {
                switch (Convert.ToInt16(EditIsWardenCheck.SelectedValue))
                {
                    case 0:
                        if (filter != "")
                        {
                            filter += " and ";
                        }
                       
                        // ISNULL makes a null IsWardenCheck count as unchecked under choice 0.
                        filter += "ISNULL(IsWardenCheck,0)=0";
                        break;
                    case 1:
                        if (filter != "")
                        {
                            filter += " and ";
                        }
                        filter += "IsWardenCheck = 1";
                        break;
                }
            }

            if (EditAction.SelectedItem != null && EditAction.SelectedValue != "0")
            {
                if (filter != "")
                {
                    filter += " and ";
                }

                // The selected action value 5 expands to an OR of the KarMazaniPos and Shabkar
                // enum values instead of a single ActionId match.
                if (Convert.ToInt32(EditAction.SelectedValue) == 5)
                {
                    filter += "(ActionId =" + (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.KarMazaniPos + " or ActionId=" + (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.Shabkar + ")";
                }
                else
                {
                    filter += "ActionId=" + EditAction.SelectedValue;
                }
            }

            if (EditSection.SelectedItem != null && EditSection.SelectedValue != "0")
            {
                if (filter != "")
                {
                    filter += " and ";
                }

                filter += "CurSection=" + EditSection.SelectedValue;
            }

            // For a warden, the from-date is used only if it lies within LimitDays of now, unless
            // the user is also an admin. For example, with LimitDays 30 and a date 45 days back,
            // 45 > 30 and the clause is dropped. The SQL built in
            // GrdRequestArchive_DataSourceRequested still limits non-admins to the last 30 days.
            if (EditFromDate.IsValid && EditFromDate.DateSelect != "")
            {
                if (MC.UserData.IsWarden)
                {
                    if (DateTime.Now.Subtract(EditFromDate.Date).TotalDays <= MC.UserData.Warden.LimitDays || (MC.UserData.IsAdmin))
                    {
                        if (filter != "")
                        {
                            filter += " and ";
                        }
                        // Dates are written in invariant yyyy-MM-dd form with the en-US culture,
                        // so the comparison string does not depend on the page's calendar.
                        filter += "MiladyStartDate >='" + EditFromDate.Date.Date.ToString("yyyy-MM-dd", ENUSCulture) + "'";
                    }
                }
                else if(MC.UserData.IsAdmin)
                {
                    if (filter != "")
                    {
                        filter += " and ";
                    }
                    filter += "MiladyStartDate >='" + EditFromDate.Date.Date.ToString("yyyy-MM-dd", ENUSCulture) + "'";
                }
            }

            if (EditToDate.IsValid && EditToDate.DateSelect != "")
            {
                if (MC.UserData.IsWarden)
                {
                    // A future to-date gives negative TotalDays and always passes the limit test.
                    if (DateTime.Now.Subtract(EditToDate.Date).TotalDays <= MC.UserData.Warden.LimitDays || (MC.UserData.IsAdmin))
                    {
                        if (filter != "")
                        {
                            filter += " and ";
                        }
                        filter += "MiladyStartDate <='" + EditToDate.Date.Date.ToString("yyyy-MM-dd", ENUSCulture) + "'";
                    }
                }
                else if (MC.UserData.IsAdmin)
                {

                    if (filter != "")
                    {
                        filter += " and ";
                    }
                    filter += "MiladyStartDate <='" + EditToDate.Date.Date.ToString("yyyy-MM-dd", ENUSCulture) + "'";
                }
            }

            // The text matches either the Employee name or Emp_No read as text; doubling single
            // quotes keeps the input inside the string literal.
            if (!string.IsNullOrEmpty(EditEmployee.Text))
            {
                if (filter != "")
                {
                    filter += " and ";
                }
                string employeeText = EditEmployee.Text.Replace("'", "''");
                filter += "(Employee LIKE '%" + employeeText + "%'";
                // Convert(...,'System.String') is DataColumn expression syntax, and
                // GrdRequestArchive_DataSourceRequested rewrites it to SQL's ltrim(str(...)).
                filter += " or  Convert(Emp_No,'System.String')  like '%" + employeeText + "%')";
            }

            if (EditPersNo.Visible)
            {
                if (!string.IsNullOrEmpty(EditPersNo.Text))
                {
                    if (filter != "")
                    {
                        filter += " and ";
                    }
                    filter += " Convert(Pers_No,'System.String')  like '%" + EditPersNo.Text.Replace("'", "''") + "%'";
                }
            }

            // The filter travels to the data-source handler through this attribute, so rebinding
            // later, as in GrdRequestArchive_RowCommand, reuses the last search.
            GrdRequestArchive.Attributes["FilterExpression"] = filter;

            GrdRequestArchive.BindDataSource();

        }

        protected void GrdRequestArchive_DataSourceRequested(out DataTable dataSource)
        {
            int totalCount = 0;
            string finalQuery;

            string filter = GrdRequestArchive.Attributes["FilterExpression"];

            // These replacements turn the DataColumn syntax into SQL Server syntax. Replace is
            // case-sensitive, so only the upper-case "LIKE '%" from the Employee clause becomes a
            // Unicode N'' literal, while the lower-case "like" clauses stay as they are.
            filter = filter.Replace("Convert(Emp_No,'System.String')", "ltrim(str(Emp_No))");
            filter = filter.Replace("Convert(Pers_No,'System.String')", "ltrim(str(Pers_No))");
            filter = filter.Replace("LIKE '%", "Like N'%");

            if (!MC.UserData.IsAdmin)
            {
                // For non-admins the user filter is wrapped in parentheses after its own WHERE
                // keyword and ANDed with three limits. Employees must come from WF_EmployeeByRole
                // for this user in the Warden role, start dates must fall within LimitDays of
                // GETDATE(), and actions must be those of the warden's role. Admins pass the bare
                // filter.
                filter = filter.IsNotNullOrEmpty()? $"\n Where ({filter}) AND" : "\n WHERE ";
                filter += $" WF_GetRequest_VI.Emp_No IN (SELECT * FROM dbo.[WF_EmployeeByRole]({MC.UserData.EmpNo},{(int)Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration.Warden})) \n" +
                         $" AND WF_GetRequest_VI.MiladyStartDate >= GETDATE()-{MC.UserData.Warden.LimitDays} \n" +
                         $" AND WF_GetRequest_VI.ActionId IN (SELECT wera.ActionId FROM WF_EmpRoleAction wera WHERE  wera.EmployeeRoleId = {MC.UserData.Warden.Id})";
            }

            // The grid's current sort is used with ASC or DESC, and with no sort the newest
            // StartDate comes first.
            if (!string.IsNullOrEmpty(GrdRequestArchive.CurrentSortExpression))
            {
                finalQuery = GrdRequestArchive.CurrentSortExpression + (GrdRequestArchive.CurrentSortDirection == System.Web.UI.WebControls.SortDirection.Ascending ? " ASC" : " DESC");
            }
            else
            {
                finalQuery = "StartDate DESC";
            }

            // Page index 0 is moved to 1, since page numbers given to GetPagingData and set by the
            // pager start at 1.
            GrdRequestArchive.PageIndex = GrdRequestArchive.PageIndex == 0 ? 1 : GrdRequestArchive.PageIndex;

            // GetPagingData returns one page of WF_GetRequest_VI rows keyed by RequestId and fills
            // totalCount with the full match count.
            dataSource = WorkFlowsDatabase.Instance.Requests.GetPagingData("WF_GetRequest_VI", "WF_GetRequest_VI.RequestId", finalQuery, GrdRequestArchive.PageIndex, GrdRequestArchive.PageSize, "WF_GetRequest_VI.*", filter, ref totalCount);

            // تنظیم تعداد صفحات
            custPager.TotalPages = totalCount % GrdRequestArchive.PageSize == 0 ? totalCount / GrdRequestArchive.PageSize : (totalCount / GrdRequestArchive.PageSize) + 1;
            // The page count above rounds up, so 45 rows at 20 per page give 2 full pages plus 1
            // for the remaining 5, which is 3. The caption shows the full totalCount, not the row
            // count of this page.
            GrdRequestArchive.Caption = string.Format("لیست درخواست ها ({0})", totalCount);

        }

        protected void custPager_PageChanged(object sender, CustomPageChangeArgs e)
        {
            // The pager supplies both the size and the page number, and FillData rebuilds the
            // filter from the current control values before rebinding.
            GrdRequestArchive.PageSize = e.CurrentPageSize;
            GrdRequestArchive.PageIndex = e.CurrentPageNumber;
            FillData();
        }

        protected void GrdRequestArchive_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // Only data rows backed by a DataRowView are reformatted; header, footer and pager
            // rows pass through untouched.
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow && e.Row.DataItem != null)
            {
                DataRowView data = e.Row.DataItem as DataRowView;
                if (data == null)
                {
                    return;
                }
                e.Row.Cells[1].Text += string.Format(" - {0}", data["Emp_No"]);
                // The start-date cell is marked as left-to-right text.
                e.Row.Cells[3].Attributes.Add("dir", "ltr");

                if (e.Row.Cells[9].Controls[1] is System.Web.UI.WebControls.ImageButton)
                {
                    System.Web.UI.WebControls.ImageButton imgBtn = e.Row.Cells[9].Controls[1] as System.Web.UI.WebControls.ImageButton;
                    // The view button shows whether the warden has seen the request: a check icon
                    // when IsWardenCheck is true, otherwise a question icon offering to mark it as
                    // seen.
                    if (data["IsWardenCheck"].IsNotDbNull() && Convert.ToBoolean(data["IsWardenCheck"]))
                    {
                        imgBtn.ImageUrl = "~/images/check.png";
                        imgBtn.ToolTip = "رویت شده";
                    }
                    else
                    {
						imgBtn.ImageUrl = "~/images/question.png";
						imgBtn.ToolTip = "تغییر وضعیت به رویت شده";
					}
				}

                string duration = data["OrgDuration"].ToString();
                string startHour = data["StartHour"].ToString().ConvertToTimeFormat();
                bool? Ok;
                Ok = null;
                // Ok stays null when IsFinalApproved is DBNull or empty, so GetDuration receives
                // three states: no decision, approved and rejected.
                if (!(data["IsFinalApproved"] is System.DBNull) && !string.IsNullOrEmpty(data["IsFinalApproved"].ToString()))
                {
                    Ok = Convert.ToBoolean(data["IsFinalApproved"]);   
                }

                //در صورتی که خالی باشد
                var requestedTime = data["Requested_Time"].ToString() == "" ? "0" : data["Requested_Time"].ToString();

                // IsDay, Card_No and OperationsID are converted without DBNull checks, so every
                // row must carry them.
                bool isDaily = Convert.ToBoolean(data["IsDay"]);
                var actionId = data["ActionId"].CastInt();

                string title = data["Title"].ToString();
                int printType = 0;
                short cardNo = Convert.ToInt16(data["Card_No"]);

                int opID = Convert.ToInt32(data["OperationsID"]);
                // GetDuration may rewrite startHour, duration, requestedTime, title and printType
                // through ref. MiladyEndDate is passed as null when it is DBNull or empty text.
                RequestHelper.GetDuration(opID, cardNo, isDaily, Ok, ref startHour, data["EndHour"].ToString().ConvertToTimeFormat(),
               data["AcceptCode"], ref duration, ref requestedTime, ref title, ref printType, actionId, (DateTime)data["MiladyStartDate"], (data["MiladyEndDate"].IsNotDbNull() && data["MiladyEndDate"].ToString() !="") ? (DateTime?)data["MiladyEndDate"] : null, 
                data["DutyTools"].ToString(), data["DutyTamin"].ToString());

                // Of the values GetDuration returns, only duration, title and startHour are
                // written back, into cells 5, 2 and 4.
                e.Row.Cells[5].Text = duration;
                e.Row.Cells[2].Text = title;
                e.Row.Cells[4].Text = startHour;
            }
        }

        protected void GrdRequestArchive_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // Any command name containing "IsWardenCheck" marks the request in CommandArgument as
            // seen, then rebinds using the filter already stored on the grid.
            if (e.CommandName.Contains("IsWardenCheck"))
            {
                WorkFlowsDatabase.Instance.Requests.UpdateIsWardenCheck(Convert.ToInt32(e.CommandArgument));
                GrdRequestArchive.BindDataSource();
            }
            if (e.CommandName == "ShowFlowRerquest")
            {
                // The flow for the request id in CommandArgument is built first, then its panel is
                // shown; ShowFlowUC_CancelUserControl hides it again.
                ShowFlowUC.CreateFlow(e.CommandArgument.CastInt());
                Pnl_Container.Attributes["style"] = "display:inline";
            }
        }

        protected void EditAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the action reruns the search immediately with all current filters, not only
            // the action.
            FillData();
        }


        protected void BtnSearch_Click(object sender, EventArgs e)
        {
            FillData();
        }

        protected void BtnShowChart_Click(object sender, EventArgs e)
        {
            // Only the raw date strings and the IsWardenCheck choice are passed to the chart page;
            // the action, section, status and employee filters are not carried over.
            Response.Redirect($"~/Employee/Chart.aspx?PSD={EditFromDate.DateSelect}&PED={EditToDate.DateSelect}&CHC={(short)ChartType.OnlyRequestData}&IWC={EditIsWardenCheck.SelectedValue}");
        }

    }
}
