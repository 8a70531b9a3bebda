/*
 * Shows one month of an employee's recorded entries around a request in a grid. SettingPage loads
 * the request into CurrentRequest and binds the grid. The grid then raises DataSourceRequested,
 * which fetches the month with GetDataFile and sizes the columns with GenerateCol. As each row
 * binds, RowDataBound colors holidays, marks today, highlights the request's days and the entry
 * cell that matches its start. Every handler reads CurrentRequest, so SettingPage must run before
 * binding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowDataFile : BaseUCRequest
    {
        protected void Page_Load(object sender, EventArgs e) { }

        #region Method And Function
        /// <summary>
        ///     نمایش پنجره جزئیات کارکرد ماهیانه
        /// </summary>
        public void SettingPage(int requestId)
        {
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(requestId);
            GrdShowDataFile.BindDataSource();
            GrdShowDataFile.Caption = "ترددهای " + ShDate.MonthName(ShDate.MonthOf(CurrentRequest.StartDate)) + " (" + CurrentRequest.FullName + ")";
        }

        /// <summary>
        /// GetDataByEmpNo fills maxCol through ref with the number of entry columns the month
        /// needs, and the columns are rebuilt to that width before the rows render.
        /// </summary>
        protected void GrdShowDataFile_DataSourceRequested(out DataTable dataSource)
        {
            var maxCol = 0;
            dataSource = GetDataFile(ref maxCol);
            GenerateCol(maxCol);
        }

        protected void GrdShowDataFile_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            // The header's second cell is widened over two columns and the first is removed, so
            // the date header covers both the day-name and date columns.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[1].ColumnSpan = 2;
                e.Row.Cells.Remove(e.Row.Cells[0]);
            }
            else if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null && e.Row.Cells.Count > 12)
            {
                // Only data rows with more than 12 cells are styled. Each row's values are read
                // from the DataView at the row's RowIndex.
                if (GrdShowDataFile.DataSource is DataView dataRow)
                {
                    var dataRowView = dataRow[e.Row.RowIndex];
                    // The row's Shamsi date is stored as an attribute on the first cell, where
                    // client-side code can read it.
                    e.Row.Cells[0].Attributes.Add("ShamsiDate", dataRowView["ShamsiDate"].ToString());
                    e.Row.Cells[0].BackColor = ColorTranslator.FromHtml("#fff3d5");
                    e.Row.Cells[1].BackColor = ColorTranslator.FromHtml("#fff3d5");
                    // The last column, which holds the MorMam title, gets the same background as
                    // the day and date cells.
                    e.Row.Cells[GrdShowDataFile.Columns.Count - 1].BackColor =
                        ColorTranslator.FromHtml("#fff3d5");

                    var date = ShDate.StrToDate(dataRowView["ShamsiDate"].ToString());
                    // Today's row gets selectedDataFileRow; that class is removed below if the row
                    // also holds the request's matching entry.
                    if (date == DateTime.Now.Date)
                        e.Row.CssClass = "selectedDataFileRow";
                    int.TryParse(dataRowView["DayType"].ToString(), out var dayType);
                    switch (dayType)
                    {
                        case 501://تعطیل
                            e.Row.Cells[0].ForeColor = Color.OrangeRed;
                            e.Row.Cells[1].ForeColor = Color.OrangeRed;
                            e.Row.Cells[1].ToolTip = "تعطیل ";
                            break;
                        case 503://تعطیل شیفت
                            e.Row.Cells[0].ForeColor = Color.OrangeRed;
                            e.Row.Cells[1].ForeColor = Color.OrangeRed;
                            e.Row.Cells[1].ToolTip = "تعطیل شیفت ";
                            break;
                        case 502://تعطیل خاص
                            e.Row.Cells[0].ForeColor = Color.OrangeRed;
                            e.Row.Cells[1].ForeColor = Color.OrangeRed;
                            e.Row.Cells[1].ToolTip = "تعطیل خاص ";
                            break;
                    }

                    // For daily requests and the DailyMission1 and Escape card numbers, every date
                    // from StartDate through EndDate inclusive is marked in the date cell; a
                    // three-day span marks three rows.
                    if (CurrentRequest.IsDay || CurrentRequest.CardNo == (int)CardNumberEnumeration.DailyMission1 || CurrentRequest.CardNo == (int)CardNumberEnumeration.Escape)
                    {
                        for (var day = CurrentRequest.StartDate; day <= CurrentRequest.EndDate; day = day.AddDays(1))
                        {
                            if (date == day)
                            {
                                e.Row.Cells[1].BackColor = Common.SettingDataFromDataFile(CurrentRequest.OperationsId,
                                    CurrentRequest.CardNo);
                                e.Row.Cells[1].CssClass = "selectedDataFileCell2";
                            }
                        }
                    }

                    // Entry cells start at index 2 after day name and date; the cell at cellIndex maps to the
                    // data fields numbered cellIndex-1, e.g. cell 2 reads DF1, CardType1, CardNo1.
                    for (var cellIndex = 2; cellIndex < e.Row.Cells.Count - 2; cellIndex++)
                    {
                        // Failed parses leave 0, so an empty slot has card type, card number and
                        // time 0.
                        int.TryParse(dataRowView["CardType" + (cellIndex - 1)].ToString(), out var cardType);
                        int.TryParse(dataRowView["CardNo" + (cellIndex - 1)].ToString(), out var cardNo);
                        // Colons are removed so a time like 07:30 parses as 730 and is compared
                        // with StartHour as an integer. An empty time gives 0 and never matches.
                        int.TryParse(dataRowView["DF" + (cellIndex - 1)].ToString().Replace(":", ""), out var entryTime);
                        e.Row.Cells[cellIndex].ForeColor = Common.SettingDataFromDataFile(cardType, cardNo);
                        e.Row.Cells[cellIndex].ToolTip = dataRowView["CardTitle" + (cellIndex - 1)].ToString();
                        e.Row.Cells[cellIndex].Attributes.Add("CardNo", cardNo.ToString());
                        // The cell whose time equals the request's start hour on its start date is
                        // marked, and the row's today class is cleared so that mark stands out.
                        if (CurrentRequest.StartDate == date &&
                            (entryTime > 0) &&
                            entryTime == CurrentRequest.StartHour)
                        {
                            e.Row.Cells[cellIndex].CssClass = "selectedDataFileCell";
                            e.Row.CssClass = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     دریافت ترددهای ماه درخواست
        /// </summary>
        DataTable GetDataFile(ref int maxCol)
        {
            // The month bounds come from the Start_Day parameter and the request's start date;
            // date[0] is the first day and date[1] the last.
            var date = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(MC.CurrentParamFile.Start_Day,
                CurrentRequest.StartDate);
            return WorkFlowsDatabase.Instance.DataFile.GetDataByEmpNo(CurrentRequest.EmpNo, date[0], date[1],
                ref maxCol);
        }
        /// <summary>
        ///     ساخت ستون‌ها
        /// </summary>
        void GenerateCol(int maxCol)
        {
            // Three fixed columns (day name, date and the MorMam title) sit around the entry
            // columns, so maxCol 4 needs 7. Columns are rebuilt only when the count differs.
            if (GrdShowDataFile.Columns.Count != maxCol + 3)
            {
                GrdShowDataFile.Columns.Clear();
                var column = new BoundField
                {
                    DataField = "DayName",
                    HeaderText = " "
                };
                column.ItemStyle.Width = 50;
                column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                GrdShowDataFile.Columns.Add(column);
                column = new BoundField
                {
                    DataField = "ShamsiDayNo",
                    HeaderText = "تاریخ"
                };
                column.ItemStyle.Width = 50;
                column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                GrdShowDataFile.Columns.Add(column);
                for (var i = 1; i <= maxCol; i++)
                {
                    column = new BoundField
                    {
                        DataField = "DF" + i,
                        HeaderText = i.ToString()
                    };
                    column.ItemStyle.Width = 40;
                    column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                    GrdShowDataFile.Columns.Add(column);
                }

                column = new BoundField
                {
                    DataField = "MorMamTitle",
                    HeaderText = "عنوان مجوز روزانه"
                };
                column.ItemStyle.Width = 130;
                column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                GrdShowDataFile.Columns.Add(column);
            }
        }

        /// <summary>
        /// Closing just forwards to On_CancelUserControl with the original sender and arguments.
        /// </summary>
        protected void btnClose_Click(object sender, EventArgs e)
        {
            On_CancelUserControl(sender, e);
        }
        #endregion
    }
}
