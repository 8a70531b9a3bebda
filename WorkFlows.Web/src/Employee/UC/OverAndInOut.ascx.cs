/*
 * Lists archived requests for cards 303 and 307 that are finally approved with AcceptCode 0 and
 * overlap a chosen date range, in a paged grid that can also be downloaded as an Excel file.
 * FillData turns the search controls into a DataTable-style filter and stores it in the grid's
 * FilterExpression attribute, then asks the grid to bind. The grid's DataSourceRequested handler
 * calls GetDataSource, which rewrites that filter into SQL, adds the approval and date-overlap
 * conditions, and fetches one page. The search button, the card list and the pager all lead back
 * through FillData. RowDataBound then fills each row's shift end times and computed duration.
 */
using System;
using System.Data;
using System.IO;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Tools;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model.Helpers;
using WorkFlows.Tools.Component;
using WorkFlows.Web.UC;
using Dalnoro.Common;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts;

using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
namespace WorkFlows.Web.Employee.UC
{
    public partial class OverAndInOut : BaseUCRequest
    {
        #region Constants

        /// <summary>
        /// Indexes into GrdRequestArchive.Columns and into each row's Cells, so they must follow
        /// the column order in the markup; RowDataBound also uses the literals 1 and 3, which are
        /// the same cells as ColEmployee and ColStartDate.
        /// </summary>
        private const int ColPersNo = 0;
        private const int ColEmployee = 1;
        private const int ColSectionTitle = 2;
        private const int ColStartDate = 3;
        private const int ColEndShift = 4;
        private const int ColDuration = 5;
        private const int ColStartHour = 6;
        private const int ColEndHour = 7;
        private const int ColRequestId = 8;


        #endregion

        #region Events

        /// <summary>
        /// On first load this sets defaults and binds once; later postbacks rebind only through the
        /// search, card and pager events.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // The default range runs from one month ago to today.
                EditFromDate.DateSelect = DateTime.Now.AddMonths(-1).DateToStr();
                EditToDate.DateSelect = ShDate.CurrentDateStr();

                // Page size and index are copied to the grid before FillData, because the data
                // request reads them from the grid.
                custPager.CurrentPageSize = 25;
                GrdRequestArchive.PageSize = custPager.CurrentPageSize;
                GrdRequestArchive.PageIndex = custPager.CurrentPageNumber;
                FillData();
                // When the company number equals the personnel number, the separate
                // personnel-number column and search box are hidden, and FillData then skips that
                // filter.
                if (MC.CurrentParamFile.Cno_Eq_Pno)
                {
                    GrdRequestArchive.Columns[ColPersNo].Visible = false;
                    lblPersNo.Visible = false;
                    EditPersNo.Visible = false;
                }
                // The search panel is shown only to admins or to wardens whose LimitDays is above
                // 1.
                DivSearch.Visible = (MC.UserData.IsAdmin) || (MC.UserData.Warden.LimitDays>1);
            }
            // Event wiring in code is lost between requests, so it is attached on every load;
            // otherwise page changes on postbacks would not reach custPager_PageChanged.
            custPager.PageChanged += custPager_PageChanged;
        }
        /// <summary>
        /// واکشی اطلاعات درخواست های مجوز اضافه کاری و تردد موجود در بایگانی
        /// </summary>
        private DataTable GetDataSource(int pageIndex, int pageSize, ref int totalPages)
        {
            // Holds the ORDER BY text, despite its name.
            string fullFilterExpress;
            string filterExpression = GrdRequestArchive.Attributes["FilterExpression"];
            // Convert(x,'System.String') is DataTable expression syntax produced by FillData; the
            // SQL form ltrim(str(x)) lets a numeric column be matched with LIKE.
            filterExpression = filterExpression.Replace("Convert(Emp_No,'System.String')", "ltrim(str(Emp_No))");
            filterExpression = filterExpression.Replace("Convert(Pers_No,'System.String')", "ltrim(str(Pers_No))");

            // Makes each LIKE pattern an N'' Unicode literal so Persian names match.
            filterExpression = filterExpression.Replace("LIKE '%", "Like N'%");

            // The user filter is wrapped in parentheses so its ORs cannot combine with the fixed
            // ANDs, e.g. "Card_No =303" becomes "Where (Card_No =303) AND ...".
            filterExpression = filterExpression.IsNotNullOrEmpty()
                            ? $"\n Where ({filterExpression}) AND"
                        : "\n WHERE ";

            // The overlap test takes the later of the request start and the range start, and the
            // earlier of the request end (or start when there is no end) and the range end. It
            // keeps the row when the day difference is at least 0. Example: a request from the
            // 10th to the 15th with a range from the 12th to the 20th gives 12th to 15th, a
            // difference of 3, so it is kept.
            filterExpression += $@" WF_GetRequest_VI.IsFinalApproved=1 
AND WF_GetRequest_VI.AcceptCode=0 
AND  DATEDIFF(DAY, dbo.MaxDate(WF_GetRequest_VI.MiladyStartDate,'{EditFromDate.Date.ToString("yyyy-MM-dd",ENUSCulture)}'),dbo.MinDate(ISNULL(WF_GetRequest_VI.MiladyEndDate,WF_GetRequest_VI.MiladyStartDate),'{EditToDate.Date.ToString("yyyy-MM-dd", ENUSCulture)}'))>=0 ";


            if (!string.IsNullOrEmpty(GrdRequestArchive.CurrentSortExpression))
            {
                // Sort direction 0 is ascending; any other value is descending.
                fullFilterExpress = GrdRequestArchive.CurrentSortExpression + ((int)GrdRequestArchive.CurrentSortDirection == 0 ? " ASC" : " DESC");
            }
            else
            {
                // With no sort chosen, the newest StartDate comes first.
                fullFilterExpress = "StartDate DESC";
            }
            // A page index of 0 is treated as page 1.
            GrdRequestArchive.PageIndex = GrdRequestArchive.PageIndex == 0 ? 1 : GrdRequestArchive.PageIndex;
            return WorkFlowsDatabase.Instance.Requests.GetPagingData("WF_GetRequest_VI",
                "WF_GetRequest_VI.RequestId", fullFilterExpress,
                pageIndex,
                pageSize, "WF_GetRequest_VI.*", filterExpression, ref totalPages);
        }

        /// <summary>
        /// پر کردن اطلاعات گرید
        /// </summary>
        private void FillData()
        {
            // Built in DataTable expression syntax; GetDataSource converts it to SQL.
            string filterExpression = "";
            if (EditCards.SelectedItem != null)
            {
                // All four time columns are shown first, and the chosen card then hides the ones
                // that do not apply to it.
                GrdRequestArchive.Columns[ColStartHour].Visible = true;
                GrdRequestArchive.Columns[ColEndHour].Visible = true;
                GrdRequestArchive.Columns[ColEndShift].Visible = true;
                GrdRequestArchive.Columns[ColDuration].Visible = true;
                if (filterExpression != "")
                    filterExpression += " and ";

                // The value "0" means both cards.
                if (EditCards.SelectedValue == "0")
                    filterExpression += "Card_No IN(303,307)";
                else
                {
                    // The selected value must be numeric, or Convert.ToInt16 throws; card 303
                    // hides the hour columns and any other card hides the duration column.
                    if (Convert.ToInt16(EditCards.SelectedValue) == 303)
                    {
                        GrdRequestArchive.Columns[ColStartHour].Visible = false;
                        GrdRequestArchive.Columns[ColEndHour].Visible = false;
                    }
                    else
                    {
                        GrdRequestArchive.Columns[ColDuration].Visible = false;
                    }
                    filterExpression += "Card_No =" + Convert.ToInt16(EditCards.SelectedValue);
                }
            }
            if (!string.IsNullOrEmpty(EditEmployee.Text))
            {
                if (filterExpression != "")
                    filterExpression += " and ";

                // Single quotes are doubled so the text stays inside its SQL literal.
                var employeeText = EditEmployee.Text.Replace("'", "''");
                // Matches either part of the employee name or part of the employee number.
                filterExpression += "(Employee LIKE '%" + employeeText + "%'";
                filterExpression += " or  Convert(Emp_No,'System.String')  like '%" + employeeText +
                                    "%')";
            }
            if (EditPersNo.Visible && !string.IsNullOrEmpty(EditPersNo.Text))
            {
                if (filterExpression != "")
                    filterExpression += " and ";


                filterExpression += " Convert(Pers_No,'System.String')  like '%" + EditPersNo.Text.Replace("'", "''") +
                                   "%'";
            }
            // The attribute carries the filter across to GetDataSource, which reads it during
            // binding.
            GrdRequestArchive.Attributes["FilterExpression"] = filterExpression;
            GrdRequestArchive.BindDataSource();
        }
        /// <summary>
        /// The value returned in totalPage is used as a row count: it is shown in the caption and
        /// divided into pages.
        /// </summary>
        protected void GrdRequestArchive_DataSourceRequested(out DataTable dataSource)
        {
            var totalPage = 0;
            GrdRequestArchive.PageIndex = GrdRequestArchive.PageIndex == 0 ? 1 : GrdRequestArchive.PageIndex;
            dataSource = GetDataSource(GrdRequestArchive.PageIndex, GrdRequestArchive.PageSize, ref totalPage);
            // Rounds up to whole pages, e.g. 51 rows at size 25: 51 % 25 = 1, so 51 / 25 + 1 = 3
            // pages.
            custPager.TotalPages = (totalPage % GrdRequestArchive.PageSize == 0)
                                        ? totalPage / GrdRequestArchive.PageSize
                                        : totalPage / GrdRequestArchive.PageSize + 1;
            GrdRequestArchive.Caption = $"لیست مجوزهای تردد و اضافه کاری ({totalPage})";
        }
        /// <summary>
        /// Copies the pager's size and page number to the grid, then fetches again with the current
        /// filters.
        /// </summary>
        protected void custPager_PageChanged(object sender, CustomPageChangeArgs e)
        {
            GrdRequestArchive.PageSize = e.CurrentPageSize;
            GrdRequestArchive.PageIndex = e.CurrentPageNumber;
            FillData();
        }

        protected void GrdRequestArchive_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null)
            {

                var dataRowView = e.Row.DataItem as DataRowView;
                if (dataRowView == null) return;
                // Appends the employee number to the employee cell's text.
                e.Row.Cells[1].Text += $" - {dataRowView["Emp_No"]}";
                Label lbl;
                e.Row.Cells[3].Attributes.Add("dir", "ltr");
                //محاسبه مدت مجوز
                var duration = dataRowView["OrgDuration"].ToString();
                var startTime = dataRowView["StartHour"].ToString().ConvertToTimeFormat();
                bool? isFinalApproved = null;
                // IsFinalApproved stays null when the column is DBNull or empty.
                if (dataRowView["IsFinalApproved"] is DBNull == false && !string.IsNullOrEmpty(dataRowView["IsFinalApproved"].ToString()))
                {
                    isFinalApproved = Convert.ToBoolean(dataRowView["IsFinalApproved"]);
                }
                var requestedTime = dataRowView["Requested_Time"].ToString();
                if (requestedTime == "") requestedTime = "0";
                Boolean isDay = Convert.ToBoolean(dataRowView["IsDay"]);
                int actionId = 0;
                // ActionId stays 0 when the value does not parse.
                Int32.TryParse(dataRowView["ActionId"].ToString(), out actionId);
                string cartableName = dataRowView["Title"].ToString();
                short cardNo = Convert.ToInt16(dataRowView["Card_No"]);
                // For card 303 the hour cells are cleared; the start hour cell is set again below
                // from the startTime that GetDuration returns.
                if (cardNo == 303)
                {
                    e.Row.Cells[ColEndHour].Text = string.Empty;
                    e.Row.Cells[ColStartHour].Text = string.Empty;
                }

                try
                {
                    // divShifts receives one label per day of the request, up to four; a fifth day
                    // adds "..." and stops the loop. Holiday days show a holiday title instead of
                    // the shift end time.
                    var dv = e.Row.Cells[ColEndShift].FindControl("divShifts");
                    if (dv != null)
                    {
                        // When there is no end date, the range ends on the start date, so a single
                        // day is fetched.
                        var workProg = WorkFlowsDatabase.Instance.Employee.GetWorkProgram(Convert.ToInt32(dataRowView["Emp_No"]),
                                                                            (DateTime)dataRowView["MiladyStartDate"],
                                                                            dataRowView["MiladyEndDate"].IsNotDbNull() && dataRowView["MiladyEndDate"].ToString() != ""
                                                                                ? (DateTime)dataRowView["MiladyEndDate"]
                                                                                : (DateTime)dataRowView["MiladyStartDate"]);
                        short i = 0;
                        foreach (DtoWorkDataDayRelatedInfo dr in workProg.DailyInformation)
                        {
                            if (i == 4)
                            {
                                lbl = new Label() { Text = "...", CssClass = "lblTimes" };
                                dv.Controls.Add(lbl);
                                break;
                            }
                            lbl = new Label() { Text = dr.ShiftEndTime.ToTimeFormat(), CssClass = "lblTimes" };
                            switch (dr.CalendarDayStatusEnum)
                            {
                                case Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration.FormalHoliday:
                                    lbl.Text = "تعطیل رسمی";
                                    break;
                                case Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration.HolyDay:
                                    lbl.Text = "تعطیل";
                                    break;
                                case Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration.OtherDayOff:
                                    lbl.Text = "تعطیل خاص";
                                    break;
                                
                            }
                            dv.Controls.Add(lbl);
                            i++;
                        }

                    }

                }
                catch (Exception)
                {


                }
                int isCompleteDesicion = 0;

                // Duration and startTime come back through ref parameters and are written to their
                // cells below; here a missing end date is passed as null rather than as the start
                // date.
                RequestHelper.GetDuration(Convert.ToInt32(dataRowView["OperationsID"]), 
                                                                                    cardNo, isDay, isFinalApproved,
                                                                                    ref startTime, 
                                                                                    dataRowView["EndHour"].ToString().ConvertToTimeFormat(), 
                                                                                    dataRowView["AcceptCode"], 
                                                                                    ref duration, ref requestedTime, 
                                                                                    ref cartableName, 
                                                                                    ref isCompleteDesicion, 
                                                                                    actionId, 
                                                                                    (DateTime)dataRowView["MiladyStartDate"],
                                                                                    dataRowView["MiladyEndDate"].IsNotDbNull() && dataRowView["MiladyEndDate"].ToString()!=""
                                                                                        ? (DateTime)dataRowView["MiladyEndDate"]
                                                                                        :(DateTime?) null, "", "");

                e.Row.Cells[ColDuration].Text = duration;

                e.Row.Cells[ColStartHour].Text = startTime;
            }
        }
      

        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillData();
        }

        protected void BtnSearch_Click(object sender, ImageClickEventArgs e)
        {
            FillData();
        }

        protected void BtnGetShift_Click(object sender, ImageClickEventArgs e)
        {

        }
        /// <summary>
        /// Sends the grid's rendered HTML with an Excel content type as an .xls attachment.
        /// </summary>
        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            var fileName = "OverAndInOut";

            string attachment = "attachment; filename=" + fileName + ".xls";
            Response.ClearContent();
            Response.AddHeader("content-disposition", attachment);
            Response.ContentType = "application/ms-excel";
            StringWriter sw = new StringWriter();


            HtmlTextWriter htw = new HtmlTextWriter(sw);

            // The grid is moved into a new server form before rendering, because a GridView
            // refuses to render outside one.
            HtmlForm frm = new HtmlForm();
            GrdRequestArchive.Parent.Controls.Add(frm);
            frm.Attributes["runat"] = "server";
            frm.Controls.Add(GrdRequestArchive);
            frm.RenderControl(htw);
            Response.Write(sw.ToString());
            // Ends the response so that only the grid markup is sent, not the rest of the page.
            Response.End();
        }

        #endregion
    }
}
