/*
 * Lists finally approved requests for card 303, card 307 or both in a paged grid, filtered by
 * employee, personnel number and a date range, and exports them to an Excel workbook. The grid's
 * BindDataSource raises DataSourceRequested, which calls GetDataSource; that builds a WHERE clause
 * from GetFilter plus fixed approval and date-overlap conditions and fetches one page. GetFilter
 * also toggles grid column visibility by card, so each bind reshapes the grid. RowDataBound then
 * fills shift end times and computed durations per row. The pager, search button and card list all
 * rebind through this same path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using OfficeOpenXml;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using WorkFlows.Web.UC;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Employee
{
    public class OverAndInOut : BasePage
    {
        /// <summary>
        /// Grid cell indexes used by RowDataBound; the first four also give the column order in the
        /// Excel export, while the export sets the later ordinals with literal numbers.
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

        protected DropDownList EditCards;
        protected TextBox EditEmployee;
        protected Button btnExportToExcel;
        protected HtmlTable DivSearch;
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;
        protected global::WorkFlows.Web.UC.DatePicker EditToDate;
        protected Label lblPersNo;
        protected TextBox EditPersNo;
        protected ImageButton BtnSearch;
        protected HtmlTableCell tdGrd;
        protected GridViewEx GrdRequestArchive;
        protected global::WorkFlows.Web.UC.Pager custPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // First load defaults the range to one month back up to today and the page size to
                // 25, then binds once.
                EditFromDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddMonths(-1));
                EditToDate.DateSelect = ShDate.CurrentDateStr();
                custPager.CurrentPageSize = 25;
                GrdRequestArchive.PageSize = custPager.CurrentPageSize;
                GrdRequestArchive.PageIndex = custPager.CurrentPageNumber;
                GrdRequestArchive.BindDataSource();

                // When Mc.CurrentParamFile.Cno_Eq_Pno is set, grid column 0 and the personnel
                // number search box are hidden; GetFilter then ignores that box because it checks
                // Visible.
                if (Mc.CurrentParamFile.Cno_Eq_Pno)
                {
                    GrdRequestArchive.Columns[0].Visible = false;
                    lblPersNo.Visible = false;
                    EditPersNo.Visible = false;
                }
                // The search area shows only to admins or to users whose Warden.LimitDays is above
                // 1.
                DivSearch.Visible = Mc.UserData.IsAdmin || Mc.UserData.Warden.LimitDays > 1;
            }
            // Re-attached on every load because handlers are not kept across postbacks.
            custPager.PageChanged += custPager_PageChanged;
        }

        /// <summary>
        /// Builds the SQL filter, sort and paging request for one page of WF_GetRequest_VI rows;
        /// callers treat the count written to totalPages as a row count and pass a 1-based page
        /// index.
        /// </summary>
        private DataTable GetDataSource(int pageIndex, int pageSize, ref int totalPages)
        {
            string srt;
            string flt = GetFilter();
            // GetFilter writes DataColumn-expression style Convert(...,'System.String') terms;
            // these are rewritten to SQL Server's ltrim(str(...)) so the numeric columns can be
            // matched with LIKE. The uppercase LIKE emitted for the Employee name becomes a
            // Unicode N'' literal so non-Latin names match.
            flt = flt.Replace("Convert(Emp_No,'System.String')", "ltrim(str(Emp_No))");
            flt = flt.Replace("Convert(Pers_No,'System.String')", "ltrim(str(Pers_No))");
            flt = flt.Replace("LIKE '%", "Like N'%");
            // Example: filter Card_No =303 gives Where (Card_No =303) AND followed by the fixed
            // conditions; an empty filter gives just WHERE before them.
            flt = !string.IsNullOrEmpty(flt) ? string.Format("\n Where ({0}) AND", flt) : "\n WHERE ";
            // Keeps finally approved rows with AcceptCode 0 whose dates overlap the chosen range,
            // a missing end date counting as the start date. Example: request 10th to 12th, range
            // 12th to 20th gives later start 12th, earlier end 12th, DATEDIFF 0, so the row stays;
            // a request ending the 11th gives -1 and is dropped. Dates are written as yyyy-MM-dd
            // text through ENUSCulture.
            flt += string.Format(" WF_GetRequest_VI.IsFinalApproved=1 \nAND WF_GetRequest_VI.AcceptCode=0 \nAND  DATEDIFF(DAY, dbo.MaxDate(WF_GetRequest_VI.MiladyStartDate,'{0}'),dbo.MinDate(ISNULL(WF_GetRequest_VI.MiladyEndDate,WF_GetRequest_VI.MiladyStartDate),'{1}'))>=0 ", EditFromDate.Date.ToString("yyyy-MM-dd", ENUSCulture), EditToDate.Date.ToString("yyyy-MM-dd", ENUSCulture));
            if (!string.IsNullOrEmpty(GrdRequestArchive.CurrentSortExpression))
            {
                srt = GrdRequestArchive.CurrentSortExpression + (GrdRequestArchive.CurrentSortDirection == SortDirection.Ascending ? " ASC" : " DESC");
            }
            else
            {
                // Without a user-chosen sort, newest start date comes first.
                srt = "StartDate DESC";
            }
            GrdRequestArchive.PageIndex = GrdRequestArchive.PageIndex == 0 ? 1 : GrdRequestArchive.PageIndex;
            return WorkFlowsDatabase.Instance.Requests.GetPagingData("WF_GetRequest_VI", "WF_GetRequest_VI.RequestId", srt, pageIndex, pageSize, "WF_GetRequest_VI.*", flt, ref totalPages);
        }


        /// <summary>
        /// Builds a filter from the card list, employee box and personnel number box joined with
        /// and; it also sets which of grid columns 4 to 7 are visible, so it runs on every bind and
        /// keeps the columns in step with the selected card.
        /// </summary>
        private string GetFilter()
        {
            String flt = "";

            if (EditCards.SelectedItem != null)
            {
                // All four time columns are shown first, then those not used by a single chosen
                // card are hidden: card 303 hides the start and end hour columns, any other card
                // hides the duration column. Value 0 keeps all four and matches both 303 and 307.
                GrdRequestArchive.Columns[6].Visible = true;
                GrdRequestArchive.Columns[7].Visible = true;
                GrdRequestArchive.Columns[4].Visible = true;
                GrdRequestArchive.Columns[5].Visible = true;
                if (flt != "")
                {
                    flt += " and ";
                }
                if (EditCards.SelectedValue == "0")
                {
                    flt += "Card_No IN(303,307)";
                }
                else
                {
                    if (Convert.ToInt16(EditCards.SelectedValue) == 303)
                    {
                        GrdRequestArchive.Columns[6].Visible = false;
                        GrdRequestArchive.Columns[7].Visible = false;
                    }
                    else
                    {
                        GrdRequestArchive.Columns[5].Visible = false;
                    }
                    flt += "Card_No =" + EditCards.SelectedValue;
                }
            }

            if (!string.IsNullOrEmpty(EditEmployee.Text))
            {
                if (flt != "")
                {
                    flt += " and ";
                }
                // Single quotes are doubled so the text stays inside the quoted literal; it
                // matches the employee name or the employee number as a substring.
                string employee = EditEmployee.Text.Replace("'", "''");
                flt += "(Employee LIKE '%" + employee + "%'";
                flt += " or  Convert(Emp_No,'System.String')  like '%" + employee + "%')";
            }
            // Skipped while the box is hidden by the Cno_Eq_Pno setting, even if it holds text.
            if (EditPersNo.Visible && !string.IsNullOrEmpty(EditPersNo.Text))
            {
                if (flt != "")
                {
                    flt += " and ";
                }
                flt += " Convert(Pers_No,'System.String')  like '%" + EditPersNo.Text.Replace("'", "''") + "%'";
            }

            return flt;
        }

        /// <summary>
        /// Called by GridViewEx when it binds; a page index of 0 is turned into 1 before fetching.
        /// The pager's page count is the row count over the page size, rounded up: 51 rows at 25
        /// per page gives 2 remainder 1, so 3 pages, while 50 rows gives exactly 2. The row count
        /// also goes into the grid caption.
        /// </summary>
        protected void GrdRequestArchive_DataSourceRequested(out DataTable dataSource)
        {
            int TotalCount = 0;
            GrdRequestArchive.PageIndex = GrdRequestArchive.PageIndex == 0 ? 1 : GrdRequestArchive.PageIndex;
            dataSource = GetDataSource(GrdRequestArchive.PageIndex, GrdRequestArchive.PageSize, ref TotalCount);
            custPager.TotalPages = TotalCount % GrdRequestArchive.PageSize == 0 ? TotalCount / GrdRequestArchive.PageSize : TotalCount / GrdRequestArchive.PageSize + 1;
            GrdRequestArchive.Caption = $"لیست مجوزهای تردد و اضافه کاری ({TotalCount})";
        }

        /// <summary>
        /// Copies the pager's size and page number into the grid before rebinding, so
        /// DataSourceRequested fetches the requested page.
        /// </summary>
        protected void custPager_PageChanged(object sender, CustomPageChangeArgs e)
        {
            GrdRequestArchive.PageSize = e.CurrentPageSize;
            GrdRequestArchive.PageIndex = e.CurrentPageNumber;
            GrdRequestArchive.BindDataSource();
        }

        /// <summary>
        /// Decorates each data row: appends the employee number to the name, lists shift end times
        /// in the shift cell, and writes the duration and start hour computed by
        /// RequestHelper.GetDuration.
        /// </summary>
        protected void GrdRequestArchive_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null)
            {
                var drv = e.Row.DataItem as DataRowView;
                if (drv == null)
                    return;

                // Example: a name cell X for Emp_No 1024 becomes X - 1024.
                e.Row.Cells[ColEmployee].Text += string.Format(@" - {0}", drv["Emp_No"]);

                // Cell 3 is the start date; ltr keeps its text left to right.
                e.Row.Cells[3].Attributes.Add("dir", "ltr");

                string duration = drv["OrgDuration"].ToString();
                string startHour = UtilitiesTools.ConvertToTimeFormat(drv["StartHour"].ToString());
                // Stays null when the column is DBNull or empty, so GetDuration can tell an
                // unknown approval state from false.
                bool? isFinalApproved = null;
                if (!(drv["IsFinalApproved"] is DBNull) && !string.IsNullOrEmpty(drv["IsFinalApproved"].ToString()))
                    isFinalApproved = Convert.ToBoolean(drv["IsFinalApproved"]);
                string accomplished = drv["Requested_Time"].ToString();
                // An empty requested time is passed on as 0.
                if (accomplished == "")
                {
                    accomplished = "0";
                }
                bool isDay = Convert.ToBoolean(drv["IsDay"]);
                int actionId = 0;
                // A missing or non-numeric ActionId leaves actionId at 0.
                int.TryParse(drv["ActionId"].ToString(), out actionId);
                string title = drv["Title"].ToString();
                short card_No = Convert.ToInt16(drv["Card_No"]);
                // Card 303 rows have their bound start and end hour text cleared.
                if (card_No == 303)
                {
                    e.Row.Cells[ColEndHour].Text = string.Empty;
                    e.Row.Cells[ColStartHour].Text = string.Empty;
                }


                // Any failure in the shift lookup is swallowed so the row still renders its other
                // cells.
                try
                {
                    Control Cell = e.Row.Cells[ColEndShift].FindControl("divShifts");
                    if (Cell != null)
                    {
                        // The work program covers the request's start date to its end date, or
                        // only the start date when the end is null or empty.
                        var workProgram = WorkFlowsDatabase.Instance.Employee.GetWorkProgram(Convert.ToInt32(drv["Emp_No"]), (DateTime)drv["MiladyStartDate"], drv["MiladyEndDate"].IsNotDbNull() && drv["MiladyEndDate"].ToString() != "" ? (DateTime)drv["MiladyEndDate"] : (DateTime)drv["MiladyStartDate"]);
                        short I = 0;
                        foreach (var day in workProgram.DailyInformation)
                        {
                            // At most four days are listed; when a fifth exists a ... label is
                            // added instead and the loop stops. Example: a six-day request shows
                            // four labels and then ....
                            if (I == 4)
                            {
                                Label lblMore = new Label()
                                {
                                    Text = @"...",
                                    CssClass = "lblTimes"
                                };
                                Cell.Controls.Add(lblMore);
                                break;
                            }
                            Label lbl = new Label()
                            {
                                Text = day.ShiftEndTime.ToTimeFormat(4),
                                CssClass = "lblTimes"
                            };
                            // Holiday statuses replace the shift end time with a holiday caption;
                            // other statuses keep the time.
                            switch (day.CalendarDayStatusEnum)
                            {
                                case DalnoroDefinitions.DayStatusCalenEnumeration.OfficialHoliday:
                                    lbl.Text = "تعطیل رسمی";
                                    break;
                                case DalnoroDefinitions.DayStatusCalenEnumeration.PayingLeave:
                                    lbl.Text = "تعطیل";
                                    break;
                                case DalnoroDefinitions.DayStatusCalenEnumeration.SpecialLeave:
                                    lbl.Text = "تعطیل خاص";
                                    break;
                            }
                            Cell.Controls.Add(lbl);
                            I++;
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                int resultActionId = 0;
                // GetDuration takes several values by ref and may rewrite them; only duration and
                // startHour are written back to the row.
                WorkFlows.Model.Helpers.RequestHelper.GetDuration(Convert.ToInt32(drv["OperationsID"]), card_No, isDay, isFinalApproved, ref startHour, UtilitiesTools.ConvertToTimeFormat(drv["EndHour"].ToString()), drv["AcceptCode"], ref duration, ref accomplished, ref title, ref resultActionId, actionId, (DateTime)drv["MiladyStartDate"], drv["MiladyEndDate"].IsNotDbNull() && drv["MiladyEndDate"].ToString() != "" ? (DateTime)drv["MiladyEndDate"] : (DateTime?)null, "", "");

                e.Row.Cells[ColDuration].Text = duration;
                e.Row.Cells[ColStartHour].Text = startHour;
            }
        }

        /// <summary>
        /// Changing the card rebinds, which reruns GetFilter and so also updates column visibility.
        /// </summary>
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrdRequestArchive.BindDataSource();
        }

        protected void BtnSearch_Click(object sender, ImageClickEventArgs e)
        {
            GrdRequestArchive.BindDataSource();
        }

        protected void BtnGetShift_Click(object sender, ImageClickEventArgs e)
        {
        }

        /// <summary>
        /// Exports up to 10000 matching rows starting at page 1 as an .xlsx download; nothing is
        /// sent when there are no rows.
        /// </summary>
        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            int TotalCount = 0;
            var dt = GetDataSource(1, 10000, ref TotalCount);
            if (dt.Rows.Count <= 0)
                return;

            // Columns are collected first and removed afterwards because removing from a
            // DataColumnCollection while enumerating it throws.
            var delCol = new List<string>();
            foreach (DataColumn col in dt.Columns)
            {
                string columnName = GetColumnNameNotInGrid(col);
                if (columnName.IsNotNullOrEmpty())
                    delCol.Add(columnName);
            }

            foreach (var col in delCol)
            {
                dt.Columns.Remove(col);
            }

            // Moves the kept columns into a fixed order; each named column must be bound by a
            // BoundField in the grid, or it was removed above and the lookup here returns null.
            dt.Columns["Pers_No"].SetOrdinal(ColPersNo);
            dt.Columns["Employee"].SetOrdinal(ColEmployee);
            dt.Columns["SectionTitle"].SetOrdinal(ColSectionTitle);
            dt.Columns["StartDate"].SetOrdinal(ColStartDate);
            dt.Columns["Duration"].SetOrdinal(4);
            dt.Columns["StartHour"].SetOrdinal(5);
            dt.Columns["EndHour"].SetOrdinal(6);
            dt.Columns["RequestId"].SetOrdinal(7);

            // Clearing the response drops any page output already buffered so only the workbook is
            // sent.
            Response.Clear();
            Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            Response.AddHeader("content-disposition", "attachment;filename=" + HttpUtility.UrlEncode("OverAndInOut.xlsx", System.Text.Encoding.UTF8));
            using (var pck = new ExcelPackage())
            {
                // No sheet is written and nothing is saved when the card list has no selected
                // item.
                if (EditCards.SelectedItem != null)
                {
                    if (EditCards.SelectedValue == "0")
                    {
                        // With both cards selected, rows are split into one right-to-left sheet
                        // per card, each created only when that card has rows; the card 303 sheet
                        // drops the hour columns and the card 307 sheet drops Duration, as the
                        // grid hides them.
                        var dr = dt.Select("Card_No = 303");
                        if (dr.Length != 0)
                        {
                            var ws = pck.Workbook.Worksheets.Add("اضافه کار");
                            ws.View.RightToLeft = true;
                            var dtOverTime = dr.CopyToDataTable();

                            dtOverTime.Columns.Remove("Card_No");
                            dtOverTime.Columns.Remove("StartHour");
                            dtOverTime.Columns.Remove("EndHour");

                            // CopyToDataTable builds a new table, so captions are copied over from
                            // the source by column name.
                            SetCaption(dt, dtOverTime);
                            ws.Cells["A1"].LoadFromDataTable(dtOverTime, true);
                        }

                        dr = dt.Select("Card_No = 307");
                        if (dr.Length != 0)
                        {
                            var ws = pck.Workbook.Worksheets.Add("مجوز تردد");
                            ws.View.RightToLeft = true;
                            var dtInOut = dr.CopyToDataTable();

                            dtInOut.Columns.Remove("Card_No");
                            dtInOut.Columns.Remove("Duration");
                            SetCaption(dt, dtInOut);
                            ws.Cells["A1"].LoadFromDataTable(dtInOut, true);
                        }
                    }
                    else
                    {
                        // A single card gets one sheet named after the list item's text, with the
                        // same column removals as the grid.
                        var ws = pck.Workbook.Worksheets.Add(EditCards.SelectedItem.Text);
                        ws.View.RightToLeft = true;
                        dt.Columns.Remove("Card_No");
                        if (EditCards.SelectedValue == "303")
                        {
                            dt.Columns.Remove("StartHour");
                            dt.Columns.Remove("EndHour");
                        }
                        else
                        {
                            dt.Columns.Remove("Duration");
                        }

                        ws.Cells["A1"].LoadFromDataTable(dt, true);
                    }

                    // The package is saved into memory and copied to the output stream;
                    // Response.End then ends the request so no page markup follows the file.
                    var memoryStream = new MemoryStream();
                    pck.SaveAs(memoryStream);

                    memoryStream.WriteTo(Response.OutputStream);
                    Response.End();
                }
            }
        }

        /// <summary>
        /// Copies each column's Caption from the source table by name; every column of the copy
        /// must exist in the source.
        /// </summary>
        private void SetCaption(DataTable dtMain, DataTable dtInOut)
        {
            foreach (DataColumn col in dtInOut.Columns)
            {
                col.Caption = dtMain.Columns[col.ColumnName].Caption;
            }

        }

        /// <summary>
        /// Returns the column's name when no BoundField in the grid binds it, so the caller drops
        /// it; returns empty for bound columns, and for Card_No whenever the grid has a BoundField,
        /// keeping it for the per-card split. A kept column's caption is set to the field's header
        /// text.
        /// </summary>
        private string GetColumnNameNotInGrid(DataColumn dtCol)
        {
            foreach (var column in GrdRequestArchive.Columns)
            {
                if (column is BoundField)
                {
                    var boundField = (BoundField)column;
                    if (dtCol.ColumnName == boundField.DataField || (dtCol.ColumnName == "Card_No"))
                    {
                        dtCol.Caption = boundField.HeaderText;
                        return string.Empty;
                    }
                }
            }
            return dtCol.ColumnName;
        }
    }
}
