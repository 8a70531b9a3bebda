/*
 * Shows one employee's time records for a single month, shifted by the configured start day, in a
 * grid, and lets the client post a batch of requests against its cells. The month and year sit in
 * the CommandArgument of the two month buttons; GetDates turns them into a date range, GetDataFile
 * loads the records and the employee's requests for that range, and GenerateCol builds columns to
 * fit the day with the most records. GrdShowDataFile_RowDataBound colours each cell and writes
 * HTML attributes and context_* classes onto it. BtnSave_Click parses the pipe-separated entries
 * in HdnValues, validates and stores each one, and rewrites the affected cells in place without
 * rebinding. The static web methods return '#'-separated card lists and an employee lookup as
 * plain strings.
 */
using AjaxControlToolkit;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDto;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.Employee
{
    public partial class ShowDateFile : BasePage
    {
        /// <summary>
        /// Card numbers matched in BtnSave_Click's switch on the parsed entry's CardNo: -1 marks
        /// the request as canceled by the requester, -2 deletes it and -4 marks it as returned by
        /// the requester. Each is applied only to a request owned by the current employee.
        /// </summary>
        private const short CancelRequestCardNo = -1;
        private const short DeleteRequestCardNo = -2;
        private const short ReturnRequestCardNo = -4;
        #region PropertyFields
        public string CurrentFullName { get; set; }
        /// <summary>
        /// Reading this property also refreshes CurrentFullName as a side effect, so any code that
        /// reads the employee number leaves the name set for the same request.
        /// </summary>
        private int CurrentEmpNo
        {
            get
            {
                this.CurrentFullName = this.Mc.UserData.FullName;
                return this.Mc.UserData.EmpNo;
            }
        }
        /// <summary>
        /// Built from the year held in BtnPreviousMonth.CommandArgument and the month held in
        /// BtnNextMonth.CommandArgument, so for employee 15, year 1402 and month 7 it yields
        /// "shd-15-y1402-m7".
        /// </summary>
        public string FileName
        {
            get
            {
                return "shd-" + this.CurrentEmpNo.ToString() + "-y" + this.BtnPreviousMonth.CommandArgument + "-m" + this.BtnNextMonth.CommandArgument;
            }
        }
        /// <summary>
        /// Requests for the shown date range, filled by GetDataFile and queried row by row in
        /// GrdShowDataFile_RowDataBound. It is a plain property and not kept in ViewState, so it
        /// holds a value only during a request in which GetDataFile ran.
        /// </summary>
        public DataTable DtNewInRightClick { get; set; }
        /// <summary>
        /// Index of the OutOfWork grid column, set by GenerateCol and kept in ViewState so
        /// postbacks that do not rebind still know it; -1 means the column was not added.
        /// </summary>
        public int OutOfWorkColIndex
        {
            get
            {
                return this.ViewState["OutOfWorkColIndex"].CastInt();
            }
            set
            {
                this.ViewState["OutOfWorkColIndex"] = value;
            }
        }
        /// <summary>
        /// Index of the first overtime column (PrevTime, or OverTime when DailyOverType is off),
        /// set by GenerateCol and kept in ViewState; -1 means no overtime column exists. With
        /// DailyOverType on, the AfterTime column sits at this index plus one.
        /// </summary>
        public int PrevTimeColIndex
        {
            get
            {
                return this.ViewState["PrevTimeColIndex"].CastInt();
            }
            set
            {
                this.ViewState["PrevTimeColIndex"] = value;
            }
        }
        #endregion
        #region EventHandlers
        /// <summary>
        /// Setup runs only on the first request; later postbacks keep the month, the hidden fields
        /// and the grid from ViewState and only change them through the button handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.CurrentFullName = this.Mc.UserData.FullName;
                // The month shown first is the one containing the end of the current period, so
                // with a start day other than 1 a date near the end of a calendar month may
                // already belong to the next period's label.
                DateTime[] monthDates = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(this.Mc.CurrentParamFile.Start_Day, DateTime.Now);
                // BtnNextMonth.CommandArgument holds the shown month number and
                // BtnPreviousMonth.CommandArgument holds the shown year; every later handler reads
                // the month and year back from these two values.
                this.BtnNextMonth.CommandArgument = ShDate.MonthOf(monthDates[1]).ToString();
                this.BtnPreviousMonth.CommandArgument = ShDate.YearOf(monthDates[1]).ToString();
                this.lblMonth.Text = ShDate.MonthName(Convert.ToInt16(this.BtnNextMonth.CommandArgument)) + " " + this.BtnPreviousMonth.CommandArgument;
                // These hidden fields copy settings and the employee number into the page so the
                // client side can read them without another round trip.
                this.HdnOverDurationIsMandatory.Value = this.Mc.CurrentParamFile.WF_OverDurationIsMandatory.ToString();
                this.HdnWF_SMor_Duration_Need.Value = this.Mc.CurrentParamFile.WF_SMor_Duration_Need.ToString();
                this.HdnEmpNO.Value = this.Mc.UserData.EmpNo.ToString();
                HdnDailyOverType.Value = this.Mc.CurrentParamFile.DailyOverType.ToString();
                // Button visibility must be decided before binding so the first render already
                // hides both save buttons from employees with no usable card.
                this.SetHdnCardsvales();
                // Binding here runs GrdShowDataFile_DataSourceRequested, which loads the data,
                // sets DtNewInRightClick and rebuilds the columns before rows reach RowDataBound.
                this.GrdShowDataFile.BindDataSource();
                this.GrdShowDataFile.Caption = "ترددهای " + this.lblMonth.Text + " (" + this.Mc.UserData.FullName + ")";
                this.lblRemain.Text = string.Empty;
                // The remaining balance label stays empty unless WF_ShowRemainKardex is set,
                // because it was cleared just above.
                if (Mc.CurrentParamFile.WF_ShowRemainKardex)
                {
                    this.lblRemain.Text = WorkFlowsDatabase.Instance.MorMam.GetRemainKardexFormat(this.Mc.UserData.EmpNo);
                }
            }
        }
        /// <summary>
        /// Decorates each data row: the optional OutOfWork and overtime cells first, then the date
        /// cell at index 0 and the DF1..DFn time cells. Every lookup uses DtNewInRightClick sorted
        /// by SubmittingDate descending, so when several requests match, the newest one wins.
        /// </summary>
        protected void GrdShowDataFile_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null)
            {
                DataRowView drow = e.Row.DataItem as DataRowView;
                if (drow == null)
                    return;
                // The row's Shamsi date string is turned into a DateTime so it can be compared
                // with StartDate and EndDate in DataTable.Select filters written in yyyy-MM-dd
                // form.
                DateTime dtKardexDate = ShDate.StrToDate(drow["ShamsiDate"].ToString());
                // The last column is the daily permit title column that GenerateCol always adds
                // last.
                e.Row.Cells[this.GrdShowDataFile.Columns.Count - 1].BackColor = System.Drawing.ColorTranslator.FromHtml("#fff3d5");
                bool isExistCondidates = false;
                // Besides the index being set, the column at that index must really be bound to
                // OutOfWork, which guards against an index that no longer matches the columns.
                if (this.OutOfWorkColIndex > -1 && (this.GrdShowDataFile.Columns[this.OutOfWorkColIndex] as BoundField).DataField == "OutOfWork")
                {
                    this.CellAddAttributes(e.Row.Cells[this.OutOfWorkColIndex], "class", "context_OverTime");
                    // Finds the newest ExtraHourOutside request whose StartDate..EndDate range
                    // covers this row's date.
                    DataRow[] drRequest = DtNewInRightClick.Select(string.Format("StartDate <='{0:yyyy-MM-dd}' AND EndDate >='{0:yyyy-MM-dd}' AND Card_No={1}", dtKardexDate, (int)CardNoEnum.ExtraHourOutside), "SubmittingDate desc");
                    if (drRequest.Length > 0)
                    {
                        int tempStartTime;
                        // Times arrive as "HH:mm"; removing the colon and parsing gives an integer
                        // such as "08:30" to 830. A failed parse leaves 0, which the next check
                        // skips.
                        int.TryParse(drRequest[0]["StartHour"].ToString().Replace(":", ""), out tempStartTime);
                        if (tempStartTime > 0)
                        {
                            // The ref overload passes the parsed time in, so
                            // SettingDataFromRequest writes it as the cell text; the second call
                            // marks the date cell without text because it is at index 0.
                            this.SettingDataFromRequest(drRequest[0], e.Row.Cells[this.OutOfWorkColIndex], "1", (int)CardNoEnum.ExtraHourOutside, ref tempStartTime, true, e.Row);
                            this.SettingDataFromRequest(drRequest[0], e.Row.Cells[0], "1", (int)CardNoEnum.ExtraHourOutside, true, e.Row);
                            isExistCondidates = true;
                        }
                    }
                }
                if (this.PrevTimeColIndex > -1)
                {
                    // With DailyOverType the request carries separate before and after times shown
                    // in two columns; otherwise it carries a single Duration shown in one OverTime
                    // column.
                    if (this.Mc.CurrentParamFile.DailyOverType)
                    {
                        DataRow[] drRequest = DtNewInRightClick.Select(string.Format("StartDate <='{0:yyyy-MM-dd}' AND EndDate >='{0:yyyy-MM-dd}' AND Card_No={1}", dtKardexDate, (int)CardNoEnum.OvertimeByDaily), "SubmittingDate desc");
                        if (drRequest.Length > 0)
                        {
                            int tempStartTime;
                            int.TryParse(drRequest[0]["StartHour"].ToString().Replace(":", ""), out tempStartTime);
                            if (tempStartTime > 0)
                            {
                                // StartHour goes to the PrevTime cell and, below, EndHour to the
                                // AfterTime cell at the next index; tempStartTime is reused for
                                // both parses.
                                this.SettingDataFromRequest(drRequest[0], e.Row.Cells[this.PrevTimeColIndex], "", (int)CardNoEnum.OvertimeByDaily, ref tempStartTime, true, e.Row);
                                isExistCondidates = true;
                            }
                            int.TryParse(drRequest[0]["EndHour"].ToString().Replace(":", ""), out tempStartTime);
                            if (tempStartTime > 0)
                            {
                                this.SettingDataFromRequest(drRequest[0], e.Row.Cells[this.PrevTimeColIndex + 1], "", (int)CardNoEnum.OvertimeByDaily, ref tempStartTime, true, e.Row);
                                isExistCondidates = true;
                            }
                            // The date cell is marked only when at least one of the two times is
                            // positive; isExistCondidates may already be true from the OutOfWork
                            // block, which also triggers this marking.
                            if (isExistCondidates )
                            {
                                this.SettingDataFromRequest(drRequest[0], e.Row.Cells[0], "1", (int)CardNoEnum.OvertimeByDaily, true, e.Row);
                            }
                            
                            // The context_OverTime class is added whenever a matching request
                            // exists, even when both times parse to zero.
                            this.CellAddAttributes(e.Row.Cells[this.PrevTimeColIndex], "class", "context_OverTime");
                            this.CellAddAttributes(e.Row.Cells[this.PrevTimeColIndex + 1], "class", "context_OverTime");
                        }
                    }
                    else
                    {
                        DataRow[] drRequest = DtNewInRightClick.Select(string.Format("StartDate <='{0:yyyy-MM-dd}' AND EndDate >='{0:yyyy-MM-dd}' AND Card_No={1}", dtKardexDate, (int)CardNoEnum.OvertimeByDaily), "SubmittingDate desc");
                        if (drRequest.Length > 0)
                        {
                            int tempStartTime;
                            // In this mode the Duration field, not StartHour, supplies the value
                            // written into the OverTime cell.
                            int.TryParse(drRequest[0]["Duration"].ToString().Replace(":", ""), out tempStartTime);
                            if (tempStartTime > 0)
                            {
                                this.SettingDataFromRequest(drRequest[0], e.Row.Cells[this.PrevTimeColIndex], "", (int)CardNoEnum.OvertimeByDaily, ref tempStartTime, true, e.Row);
                                this.SettingDataFromRequest(drRequest[0], e.Row.Cells[0], "1", (int)CardNoEnum.OvertimeByDaily, true, e.Row);
                            }
                            this.CellAddAttributes(e.Row.Cells[this.PrevTimeColIndex], "class", "context_OverTime");
                        }
                    }
                }
                // Carries the StartHour of the last forgotten-punch request placed in this row, so
                // each empty cell in turn picks the next later one; it is reset for every row.
                int requestStartTime = 0;
                // Runs from 0 to HdnDataFileMaxCount inclusive: index 0 is the date column and
                // indexes 1..max are the DF time columns, matching the columns GenerateCol created
                // for the same count.
                for (int i = 0; i < HdnDataFileMaxCount.Value.CastInt() + 1; i++)
                {
                    if (i == 0)
                    {
                        e.Row.Cells[i].BackColor = System.Drawing.ColorTranslator.FromHtml("#fff3d5");
                        // The curDate attribute keeps the day name padded with non-breaking spaces
                        // to 10 characters followed by the original date text, read before that
                        // cell text is replaced below.
                        this.CellAddAttributes(e.Row.Cells[i], "curDate", drow["DayName"].ToString().PadRight(10, '\u00A0') + e.Row.Cells[0].Text);
                        int dayType;
                        int.TryParse(drow["DayType"].ToString(), out dayType);
                        int curCardNo;
                        int.TryParse(drow["MorMamCardNo"].ToString(), out curCardNo);
                        this.CellAddAttributes(e.Row.Cells[i], "CardNo", curCardNo.ToString());
                        int cardType;
                        int.TryParse(drow["MorMamCardType"].ToString(), out cardType);
                        // Saturday, Shift and Special days all get an orange-red date with a
                        // tooltip; any other day type falls to the default branch, which uses the
                        // daily card colour only when MorMamCardType is positive.
                        switch (dayType)
                        {
                            case (int)DayType.Saturday:
                                e.Row.Cells[i].ForeColor = Color.OrangeRed;
                                e.Row.Cells[i].ToolTip = "تعطیل ";
                                e.Row.Cells[i].Text = drow["DayName"].ToString().PadRight(10, '\u00A0') + e.Row.Cells[0].Text;
                                break;
                            case (int)DayType.Shift:
                                e.Row.Cells[i].ForeColor = Color.OrangeRed;
                                e.Row.Cells[i].ToolTip = "تعطیل شیفت ";
                                e.Row.Cells[i].Text = drow["DayName"].ToString().PadRight(10, '\u00A0') + e.Row.Cells[0].Text;
                                break;
                            case (int)DayType.Special:
                                e.Row.Cells[i].ForeColor = Color.OrangeRed;
                                e.Row.Cells[i].ToolTip = "تعطیل خاص ";
                                e.Row.Cells[i].Text = drow["DayName"].ToString().PadRight(10, '\u00A0') + e.Row.Cells[0].Text;
                                break;
                            default:
                                if (cardType > 0)
                                {
                                    e.Row.Cells[i].ForeColor = Common.SettingDataFromDataFile(cardType, curCardNo);
                                    e.Row.Cells[i].ToolTip = drow["MorMamTitle"].ToString();
                                    // Days carrying a daily card get a leading marker and padding
                                    // of 6 instead of 10 before the date.
                                    e.Row.Cells[i].Text = "✽" + drow["DayName"].ToString().PadRight(6, '\u00A0') + e.Row.Cells[0].Text;
                                }
                                else
                                {
                                    e.Row.Cells[i].Text = drow["DayName"].ToString().PadRight(10, '\u00A0') + e.Row.Cells[0].Text;
                                }
                                break;
                        }
                        // Picks the newest request covering the date that is either daily (no
                        // StartHour) or a daily shift request, leaving out daily overtime, which
                        // the overtime columns already handled.
                        DataRow[] drRequest2 = DtNewInRightClick.Select(string.Format("StartDate <='{0:yyyy-MM-dd}' AND ", dtKardexDate) +
                                                             string.Format("EndDate >='{0:yyyy-MM-dd}' AND ", dtKardexDate) +
                                                             string.Format("(StartHour is null OR ActionId={0}) AND ", (int)ActionEnum.DailyRequestForShift) +
                                                             string.Format("Card_No<>{0}", (int)CardNoEnum.OvertimeByDaily), "SubmittingDate desc");
                        if (drRequest2.Length > 0)
                        {
                            SettingDataFromRequest(drRequest2[0], e.Row.Cells[i], drow["MorMamDuration"].ToString(), curCardNo, true, e.Row);
                        }
                        // A row dated before Mc.StartDate, or any row when Mc.StartDate is null,
                        // gets isNotDateValid="1".
                        if (this.Mc.StartDate == null || dtKardexDate < this.Mc.StartDate)
                        {
                            this.CellAddAttributes(e.Row.Cells[i], "isNotDateValid", "1");
                        }
                        this.CellAddAttributes(e.Row.Cells[i], "class", "context_Daily");
                    }
                    else
                    {
                        int curStartTime;
                        // A DF cell that parses as a time is a recorded punch; an empty or
                        // non-numeric value goes to the else branch, which treats the cell as a
                        // free slot.
                        if (int.TryParse(drow["DF" + i].ToString().Replace(":", ""), out curStartTime))
                        {
                            this.CellAddAttributes(e.Row.Cells[i], "class", "context_Time");
                            int curCardType;
                            int.TryParse(drow["CardType" + i].ToString(), out curCardType);
                            int curCardNo;
                            int.TryParse(drow["CardNo" + i].ToString(), out curCardNo);
                            e.Row.Cells[i].ForeColor = Common.SettingDataFromDataFile(curCardType, curCardNo);
                            e.Row.Cells[i].ToolTip = drow["CardTitle" + i].ToString();
                            this.CellAddAttributes(e.Row.Cells[i], "CardNo", curCardNo.ToString());
                            // Matches a non-forget request on the same date whose StartHour equals
                            // this punch time exactly, using ActionId not equal to 8; the number 8
                            // here and below must stay in step with the request data.
                            DataRow[] drTimeRequest = this.DtNewInRightClick.Select(string.Format("StartDate='{0:yyyy-MM-dd}' AND ActionId<>8 AND StartHour=", dtKardexDate) + curStartTime, "SubmittingDate desc");
                            if (drTimeRequest.Length > 0)
                            {
                                this.SettingDataFromRequest(drTimeRequest[0], e.Row.Cells[i], drow["Duration" + i].ToString(), curCardNo);
                            }
                        }
                        else
                        {
                            // Takes the earliest ActionId 8 request later than requestStartTime.
                            // Example: requests at 0800 and 1630 with two empty cells; the first
                            // cell gets 0800 and moves requestStartTime to 800, the second then
                            // gets 1630.
                            var drForgetRequest = this.DtNewInRightClick.Select(string.Format("StartDate='{0:yyyy-MM-dd}' AND ActionId=8 AND StartHour>", dtKardexDate) + requestStartTime, "StartHour");
                            if (drForgetRequest.Length > 0)
                            {
                                // The ref overload both fills the cell and moves requestStartTime
                                // forward to this request's StartHour.
                                this.SettingDataFromRequest(drForgetRequest[0], e.Row.Cells[i], "0", (int)CardNoEnum.ForgottenEntranceExitCart, ref requestStartTime);
                                TableCell forgetCell = e.Row.Cells[i];
                                forgetCell.ToolTip = forgetCell.ToolTip + Environment.NewLine + " تردد فراموش";
                                this.CellAddAttributes(e.Row.Cells[i], "isForget", true.ToString());
                            }
                            // Only free slots on dates before now get the context_Forget class;
                            // future dates stay without it.
                            if (dtKardexDate < DateTime.Now)
                            {
                                this.CellAddAttributes(e.Row.Cells[i], "class", "context_Forget");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles a batch posted in HdnValues: each entry is parsed, dispatched by CardNo and then
        /// CardType, saved, and mapped from its integer result to a message or a cell update.
        /// Errors are gathered into one message so a failed entry does not stop the rest.
        /// </summary>
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            if (this.CurrentEmpNo != this.Mc.UserData.EmpNo)
            {
                this.ResetHdnValues();
                this.ShowMessageAndShowContextMenu("ثبت درخواست برای کاربر جاری امکان پذیر نمی باشد");
                return;
            }
            // An empty batch only clears the field and re-registers the context menu script; a
            // GUID in the key keeps each registration distinct.
            if (string.IsNullOrEmpty(this.HdnValues.Value))
            {
                this.ResetHdnValues();
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "key" + Guid.NewGuid().ToString(), "ShowContextMenu();", true);
                return;
            }
            // The string ends with a separator that is dropped before splitting: "a|b|" becomes
            // "a|b" and then two entries. An empty string never reaches this line because of the
            // check above.
            string[] hdnValuesStringList = this.HdnValues.Value.Remove(this.HdnValues.Value.Length - 1).Split('|');
            string allErrMsg = string.Empty;
            foreach (var hsv in hdnValuesStringList)
            {
                string errMsg = string.Empty;
                // isOk carries the outcome: a positive request id on insert, the update or delete
                // result, or a negative code; -6 and -7 are set here for cancel/return and delete
                // successes.
                int isOk = 0;
                var rc = new RCRequest(hsv);
                if (rc.IsHaveError)
                {
                    errMsg = rc.Error;
                }
                else
                {
                    switch (rc.CardNo)
                    {
                        case CancelRequestCardNo:
                            // The request is loaded to confirm it belongs to the current employee
                            // before its accept code changes; the && chain stops at the first
                            // failing test, leaving isOk at 0.
                            if (rc.RequestId > 0 && WorkFlowsDatabase.Instance.Requests.GetDataById(rc.RequestId).EmpNo == this.CurrentEmpNo && WorkFlowsDatabase.Instance.Requests.UpdateAcceptCode(rc.RequestId, AcceptCodeEnum.CanceledByRequester, this.CurrentEmpNo) > 0)
                            {
                                isOk = -6;
                            }
                            break;
                        case DeleteRequestCardNo:
                            // Deletion needs the entry flagged as an edit rather than a positive
                            // RequestId, and succeeds only when the delete reports affected rows.
                            if (rc.IsEdit && WorkFlowsDatabase.Instance.Requests.GetDataById(rc.RequestId).EmpNo == this.CurrentEmpNo && WorkFlowsDatabase.Instance.Requests.Delete(rc.RequestId) > 0)
                            {
                                isOk = -7;
                            }
                            break;
                        case ReturnRequestCardNo:
                            if (rc.RequestId > 0 && WorkFlowsDatabase.Instance.Requests.GetDataById(rc.RequestId).EmpNo == this.CurrentEmpNo && WorkFlowsDatabase.Instance.Requests.UpdateAcceptCode(rc.RequestId, AcceptCodeEnum.ReturnedByRequester, this.CurrentEmpNo) > 0)
                            {
                                isOk = -6;
                            }
                            break;
                        case (int)CardNoEnum.DeleteIO:
                            // A description is required only when the card's settings say
                            // NeedDesc; the break leaves isOk at 0 with errMsg set, which the
                            // default result branch shows on the cell.
                            if (string.IsNullOrEmpty(rc.Description) && this.Mc.GetWCTByCardNo(rc.CardNo).NeedDesc)
                            {
                                errMsg = "توضیحات درخواست را وارد نمایید";
                                break;
                            }
                            isOk = this.Mc.RequestInsert(this.CurrentEmpNo, (int)CardNoEnum.DeleteIO,
                                                    ActionEnum.Delete,
                                                    rc.StartDate,
                                                    this.Mc.UserData.EmpNo, 2, null, null,
                                                    rc.Description,
                                                    rc.StartTime, 0,
                                                    StatusEnum.Done, IoStatusEnum.Waiting);
                            break;
                        case (int)CardNoEnum.OvertimeByDaily:
                            {
                                int prevTime, afterTime, overTime;
                                // ValidParamOverDaily fills prevTime, afterTime and overTime from
                                // the entry and also paints the grid cells before the insert runs.
                                if (!this.ValidParamOverDaily(rc, out prevTime, out afterTime, out overTime, ref errMsg))
                                {
                                    break;
                                }
                                // Duration here counts days, so the end date is StartDate plus
                                // Duration minus one: a 3-day request starting on the 10th ends on
                                // the 12th.
                                isOk = this.Mc.RequestInsert(this.CurrentEmpNo, (int)CardNoEnum.OvertimeByDaily,
                                                    ActionEnum.OverDaily,
                                                    rc.StartDate,
                                                    this.Mc.UserData.EmpNo, 1,
                                                    overTime.ToString(), rc.StartDate.AddDays(rc.Duration - 1),
                                                    rc.Description,
                                                    prevTime, afterTime, StatusEnum.Done, IoStatusEnum.Waiting);
                                break;
                            }
                        case (int)CardNoEnum.ForgottenEntranceExitCart:
                            // ValidParamForgotten can set isOk to -9 for a time in the future,
                            // which the result switch turns into its own message.
                            if (!this.ValidParamForgotten(rc, ref isOk, ref errMsg))
                            {
                                break;
                            }
                            isOk = this.Mc.RequestInsert(this.CurrentEmpNo, 305,
                                                ActionEnum.Forget,
                                                rc.StartDate,
                                                this.Mc.UserData.EmpNo, 2, "0", null,
                                                rc.Description,
                                                rc.StartTime, null, StatusEnum.Done, IoStatusEnum.Waiting);
                            ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Text = rc.StartTime.ToTimeFormat();
                            break;
                        default:
                            // Entries with an ordinary card number are dispatched by card type; an
                            // unknown type leaves isOk at 0 and errMsg empty.
                            switch (rc.CardType)
                            {
                                #region TimeType
                                case (int)CardTypeEnum.Hourly:
                                    if (!this.ValidParamTime(rc, ref errMsg))
                                    {
                                        break;
                                    }
                                    // ExtraHourOutside is an hourly card stored as a multi-day
                                    // request with an end date and operation 1, unlike the other
                                    // hourly cards, which use operation 2 and no end date.
                                    if ((int)CardNoEnum.ExtraHourOutside == rc.CardNo)
                                    {
                                        if (rc.StartTime <= 0)
                                        {
                                            errMsg = "مدت اضافه کار خارج از کارت معتبر نمی باشد";
                                            break;
                                        }
                                        if (rc.IsEdit)
                                        {
                                            isOk = WorkFlowsDatabase.Instance.Requests.Update(rc.RequestId, this.CurrentEmpNo, (int)CardNoEnum.ExtraHourOutside,
                                                                ActionEnum.InsertIOReport,
                                                                rc.StartDate,
                                                                this.Mc.UserData.EmpNo, 1, rc.Description, rc.StartTime,
                                                                null, rc.Duration.ToString(), rc.StartDate.AddDays(rc.Duration - 1), StatusEnum.Done, IoStatusEnum.Waiting, "", "");
                                            break;
                                        }
                                        isOk = this.Mc.RequestInsert(this.CurrentEmpNo, (int)CardNoEnum.ExtraHourOutside,
                                                           ActionEnum.InsertIOReport,
                                                           rc.StartDate,
                                                           this.Mc.UserData.EmpNo, 1,
                                                           rc.Duration.ToString(), rc.StartDate.AddDays(rc.Duration - 1),
                                                           rc.Description,
                                                           rc.StartTime, null, StatusEnum.Done, IoStatusEnum.Waiting);
                                        break;
                                    }
                                    if (rc.IsEdit)
                                    {
                                        isOk = WorkFlowsDatabase.Instance.Requests.Update(rc.RequestId, this.CurrentEmpNo, rc.CardNo, ActionEnum.Hourly,
                                                              rc.StartDate,
                                                              this.Mc.UserData.EmpNo, 2, rc.Description, rc.StartTime, null,
                                                              rc.Duration.ToString(), null,
                                                              StatusEnum.Done, IoStatusEnum.Waiting, "", "");
                                        break;
                                    }
                                    isOk = this.Mc.RequestInsert(this.CurrentEmpNo, rc.CardNo,
                                                      ActionEnum.Hourly,
                                                      rc.StartDate,
                                                      this.Mc.UserData.EmpNo, 2,
                                                      rc.Duration.ToString(), null,
                                                      rc.Description,
                                                      rc.StartTime, null, StatusEnum.Done, IoStatusEnum.Waiting);
                                    // The new id and an unapproved state are stored on the entry
                                    // so SetOkSave can write them into the cell attributes.
                                    rc.RequestId = isOk;
                                    rc.Approve = -1;
                                    break;
                                #endregion
                                case (int)CardTypeEnum.Daily:
                                case (int)CardTypeEnum.Absent:
                                case (int)CardTypeEnum.Mission:
                                    // IsDaily chooses between a whole-day request validated by
                                    // ValidParamDaily and a timed one validated by ValidParamTime;
                                    // both paths share the card number and differ in action.
                                    if (rc.IsDaily)
                                    {
                                        if (!this.ValidParamDaily(rc, ref errMsg))
                                        {
                                            break;
                                        }
                                        isOk = rc.IsEdit ? this.UpdateDailyRequest(rc, ActionEnum.Daily, RequestOperationEnum.Daily)
                                                         : this.InsertDailyRequest(rc, ActionEnum.Daily, RequestOperationEnum.Daily);
                                        break;
                                    }
                                    if (!this.ValidParamTime(rc, ref errMsg))
                                    {
                                        break;
                                    }
                                    isOk = rc.IsEdit ? this.UpdateTimeRequest(rc, ActionEnum.Time, RequestOperationEnum.Daily)
                                                     : this.InsertTimeRequest(rc, ActionEnum.Time, RequestOperationEnum.Daily);
                                    break;
                                // Shift cards follow the same split but use the shift actions and
                                // RequestOperationEnum.Shift.
                                case (int)CardTypeEnum.Shift:
                                    if (rc.IsDaily)
                                    {
                                        if (this.ValidParamDaily(rc, ref errMsg))
                                        {
                                            isOk = rc.IsEdit ? this.UpdateDailyRequest(rc, ActionEnum.DailyRequestForShift, RequestOperationEnum.Shift)
                                                             : this.InsertDailyRequest(rc, ActionEnum.DailyRequestForShift, RequestOperationEnum.Shift);
                                        }
                                        break;
                                    }
                                    if (this.ValidParamTime(rc, ref errMsg))
                                    {
                                        isOk = rc.IsEdit ? this.UpdateTimeRequest(rc, ActionEnum.HourlyRequestForShift, RequestOperationEnum.Shift)
                                                         : this.InsertTimeRequest(rc, ActionEnum.HourlyRequestForShift, RequestOperationEnum.Shift);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                }
                // Maps the outcome to what the user sees. -1 to -5 and -9 become dated messages,
                // -6 needs nothing more, -7 clears the cells of the deleted request, and any other
                // value counts as saved when no error message was set.
                switch (isOk)
                {
                    case -1:
                        errMsg = rc.IsDaily
                               ? "تاریخ " + rc.StartDate.ToPersianDate() + " :: اطلاعات ثبت نشد"
                               : "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() + " :: اطلاعات ثبت نشد";
                        break;
                    case -2:
                        errMsg = rc.IsDaily
                              ? "تاریخ " + rc.StartDate.ToPersianDate() + " :: اطلاعات ثبت نشد.مدیری برای شما وجود ندارد"
                              : "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() + " :: اطلاعات ثبت نشد.مدیری برای شما وجود ندارد";
                        break;
                    case -3:
                        // The day count is whole days from the request date at midnight to now: at
                        // 10:00 on the 15th for a request dated the 10th it gives 5.
                        errMsg = rc.IsDaily
                               ? string.Format("تاریخ {0} :: {1} روز قبل را نمی توانید ثبت کنید.", rc.StartDate.ToPersianDate(), (DateTime.Now - rc.StartDate.Date).Days)
                               : string.Format("تاریخ {0} ساعت {1} :: درخواستهای {2} روز قبل را نمی توانید ثبت کنید.", rc.StartDate.ToPersianDate(), rc.StartTime.ToTimeFormat(), (DateTime.Now - rc.StartDate.Date).Days);
                        break;
                    case -4:
                        errMsg = rc.IsDaily
                               ? "تاریخ " + rc.StartDate.ToPersianDate() + " :: مدت مجوز درخواستی مجاز نمی باشد"
                               : "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() + " :: مدت مجوز درخواستی مجاز نمی باشد";
                        break;
                    case -5:
                        errMsg = rc.IsDaily
                               ? "تاریخ " + rc.StartDate.ToPersianDate() + " :: تعداد درخواستهای شما از سقف مجاز بیشتر می باشد."
                               : "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() + " :: تعداد درخواستهای شما از سقف مجاز بیشتر می باشد.";
                        break;
                    case -7:
                        // Daily and multi-day requests span several rows, so clearing starts at
                        // the first row that carries this request and runs for Duration rows.
                        var firstRowIndex = this.GetFirstRowIndex(rc);
                        if (rc.IsDaily)
                        {

                            for (int j = firstRowIndex; j < firstRowIndex + rc.Duration; j++)
                            {
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3D5");
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["requestId"] = "0";
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["desc"] = string.Empty;
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["duration"] = "0";
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.GrdShowDataFile.Columns.Count - 1].Text = string.Empty;
                            }

                        }
                        else
                        {
                            if (rc.ActionId == (int)ActionEnum.InsertIOReport)
                            {
                                for (int j = firstRowIndex; j < firstRowIndex + rc.Duration; j++)
                                {
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3D5");
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["requestId"] = "0";
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["desc"] = string.Empty;
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["duration"] = "0";
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Text = "";
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.GrdShowDataFile.Columns.Count - 1].Text = string.Empty;
                                    // The date cell is cleared only if its requestId attribute
                                    // holds this request's "id_action" pair, so a date cell marked
                                    // by a different request is left alone.
                                    if (((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["requestId"] == $"{rc.RequestId}_{rc.ActionId}")
                                    {
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3D5");
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["requestId"] = "0";
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["desc"] = string.Empty;
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["duration"] = "0";
                                    }
                                }
                            }
                            else if (rc.ActionId == (int)ActionEnum.OverDaily)
                            {
                                for (int j = firstRowIndex; j < firstRowIndex + rc.Duration; j++)
                                {
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex].BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3D5");
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex].Attributes["requestId"] = "0";
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex].Attributes["desc"] = string.Empty;
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex].Attributes["duration"] = "0";
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex].Text = "";
                                    // With DailyOverType the request also occupies the AfterTime
                                    // cell just after PrevTimeColIndex, which must be cleared too.
                                    if (this.Mc.CurrentParamFile.DailyOverType)
                                    {
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex + 1].BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3D5");
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex + 1].Attributes["requestId"] = "0";
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex + 1].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex + 1].Attributes["desc"] = string.Empty;
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex + 1].Attributes["duration"] = "0";
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[PrevTimeColIndex + 1].Text = "";
                                    }
                                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.GrdShowDataFile.Columns.Count - 1].Text = string.Empty;
                                    if (((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["requestId"] == $"{rc.RequestId}_{rc.ActionId}")
                                    {
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3D5");
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["requestId"] = "0";
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["desc"] = string.Empty;
                                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[0].Attributes["duration"] = "0";
                                    }
                                }
                            }
                            else
                            {
                                // A single timed request clears only its own cell; text is removed
                                // only for forgotten punches, because other cells keep their
                                // recorded time.
                                if (rc.IsForget)
                                {
                                    ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Text = string.Empty;
                                }
                                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].BackColor = System.Drawing.Color.Transparent;
                                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["requestId"] = "0";
                                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["desc"] = string.Empty;
                                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["duration"] = "00:00";
                            }
                        }
                        break;
                    case -9:
                        errMsg = "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() +
                                " ::ورود و خروج فراموش شده مربوط برای آینده مقدور نمی باشد";
                        break;
                    case -6:
                        break;
                    default:
                        // Success needs both a non-special result and no error message; the entry
                        // takes the result as its RequestId and its action id from GetActionId
                        // before the cells are painted.
                        if (string.IsNullOrEmpty(errMsg))
                        {
                            rc.RequestId = isOk;
                            rc.ActionId = rc.GetActionId();
                            this.SetOkSave(rc, Color.YellowGreen);
                        }
                        else
                        {
                            ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].BackColor = Color.Gold;
                            ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].ToolTip = errMsg + Environment.NewLine + rc.CardTitle;
                        }
                        break;
                }
                if (!string.IsNullOrEmpty(errMsg))
                {
                    allErrMsg += errMsg + Environment.NewLine;
                }
            }
            // The batch field is cleared on every path so a later postback does not resubmit the
            // same entries.
            this.ResetHdnValues();
            if (!string.IsNullOrEmpty(allErrMsg))
            {
                this.ShowMessageAndShowContextMenu(allErrMsg);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "key" + Guid.NewGuid().ToString(), "ShowContextMenu();", true);
            }
        }
        /// <summary>
        /// Loads the data and rebuilds the columns in the same call, so the column count,
        /// HdnDataFileMaxCount and the two column indexes always match the table that RowDataBound
        /// walks.
        /// </summary>
        protected void GrdShowDataFile_DataSourceRequested(out DataTable dataSource)
        {
            int maxColumn = 0;
            dataSource = this.GetDataFile(ref maxColumn);
            this.GenerateCol(maxColumn);
        }
        /// <summary>
        /// Steps back one month, wrapping month 1 to month 12 of the previous year, and refuses to
        /// move once the new month's start date is older than now minus WF_IoShowMonths months.
        /// </summary>
        protected void BtnPreviousMonth_Click(object sender, ImageClickEventArgs e)
        {
            var mm = Convert.ToInt16(this.BtnNextMonth.CommandArgument);
            var yy = Convert.ToInt16(this.BtnPreviousMonth.CommandArgument);
            if (mm <= 1)
            {
                mm = 12;
                yy--;
            }
            else
            {
                mm--;
            }
            DateTime mFrom, mTo;
            // GetDates takes the month and year being moved to and returns the end date first and
            // the start date second.
            this.GetDates(mm, yy, out mTo, out mFrom);
            var curDate = DateTime.Now;
            if (curDate.AddMonths(-1 * this.Mc.CurrentParamFile.WF_IoShowMonths) > mFrom)
            {
                return;
            }
            this.BtnNextMonth.CommandArgument = mm.ToString();
            this.BtnPreviousMonth.CommandArgument = yy.ToString();
            this.lblMonth.Text = ShDate.MonthName(Convert.ToInt16(mm)) + " " + this.BtnPreviousMonth.CommandArgument;
            this.GrdShowDataFile.Caption = "ترددهای " + this.lblMonth.Text + " (" + this.Mc.UserData.FullName + ")";
            this.GrdShowDataFile.BindDataSource();
            // The fixed key "KeyFirst" means this script is registered once per response even if
            // the handler logic ran twice.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "KeyFirst", "ShowContextMenu();", true);
        }
        /// <summary>
        /// The limit is checked on the month already shown, not the next one: moving on stops once
        /// the shown month starts on or after now plus WF_IoShowMonths months.
        /// </summary>
        protected void BtnNextMonth_Click(object sender, ImageClickEventArgs e)
        {
            var mm = Convert.ToInt32(this.BtnNextMonth.CommandArgument);
            DateTime MFrom, mTo;
            this.GetDates(out mTo, out MFrom);
            var curDate = DateTime.Now;
            if (MFrom >= curDate.AddMonths(this.Mc.CurrentParamFile.WF_IoShowMonths))
            {
                return;
            }
            // Month 12 wraps to month 1 and increments the year kept in
            // BtnPreviousMonth.CommandArgument.
            if (mm >= 12)
            {
                this.BtnNextMonth.CommandArgument = "1";
                this.BtnPreviousMonth.CommandArgument = (Convert.ToInt32(this.BtnPreviousMonth.CommandArgument) + 1).ToString();
            }
            else
            {
                this.BtnNextMonth.CommandArgument = (Convert.ToInt32(this.BtnNextMonth.CommandArgument) + 1).ToString();
            }
            this.lblMonth.Text = ShDate.MonthName(Convert.ToInt16(this.BtnNextMonth.CommandArgument)) + " " + this.BtnPreviousMonth.CommandArgument;
            this.GrdShowDataFile.Caption = "ترددهای " + this.lblMonth.Text + " (" + this.Mc.UserData.FullName + ")";
            this.GrdShowDataFile.BindDataSource();
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "KeyFirst", "ShowContextMenu();", true);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Both save buttons show or hide together, based only on whether the employee has at least
        /// one card they can request.
        /// </summary>
        private void SetHdnCardsvales()
        {
            if (EmoloyeeHaveAccess())
            {
                this.BtnSave.Visible =  true;
                this.BtnSave2.Visible =  true;
            }
            else
            {
                this.BtnSave.Visible =  false;
                this.BtnSave2.Visible =  false;
            }
        }
        /// <summary>
        /// Returns true at the first source that grants a card: timed cards, the DeleteIO card,
        /// daily cards, daily overtime or forgotten punches. The order also sets which database
        /// calls run, since later checks are skipped once one succeeds.
        /// </summary>
        private bool EmoloyeeHaveAccess()
        {
            var dtTimeType = WorkFlowsDatabase.Instance.Cards.GetTimeTypeByEmpNo(this.Mc.UserData.EmpNo);
            if (dtTimeType != null && dtTimeType.Rows.Count > 0)
            {
                return true;
            }
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.DeleteIO, this.Mc.UserData.EmpNo))
            {
                return true;
            }
            var dtDaily = WorkFlowsDatabase.Instance.Cards.GetDaily(this.Mc.UserData.EmpNo);
            if (dtDaily != null && dtDaily.Rows.Count > 0)
            {
                return true;
            }
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.OvertimeByDaily, this.Mc.UserData.EmpNo))
            {
                return true;
            }
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.ForgottenEntranceExitCart, this.Mc.UserData.EmpNo))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Paints a saved request onto the grid. Daily, out-of-card overtime and daily overtime
        /// requests span Duration rows from GetFirstRowIndex; any other request writes a single
        /// cell. The attributes written here are the same ones SettingDataFromRequest writes during
        /// binding.
        /// </summary>
        private void SetOkSave(RCRequest rc, Color backColor)
        {
            if (rc.IsDaily || rc.ActionId == (int)ActionEnum.InsertIOReport
             || rc.ActionId == (int)ActionEnum.OverDaily)
            {
                var firstRowIndex = this.GetFirstRowIndex(rc);
                for (int j = firstRowIndex; j < firstRowIndex + rc.Duration; j++)
                {
                    // A request that runs past the last row of the shown month stops painting
                    // there instead of indexing beyond the grid.
                    if (j >= ((GridView)this.GrdShowDataFile).Rows.Count)
                    {
                        return;
                    }
                    if (rc.ActionId == (int)ActionEnum.InsertIOReport)
                    {
                        // Out-of-card overtime is painted only when the column at
                        // OutOfWorkColIndex really is bound to OutOfWork.
                        var c = this.GrdShowDataFile.Columns[this.OutOfWorkColIndex] as BoundField;
                        if (c != null && c.DataField == "OutOfWork")
                        {
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].Text = rc.StartTime.ToTimeFormat();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].BackColor = backColor;
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].Attributes["requestId"] = $"{rc.RequestId}_{rc.ActionId}";
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].Attributes["desc"] = rc.Description;
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].Attributes["duration"] = rc.Duration.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.OutOfWorkColIndex].ToolTip = rc.CardTitle;
                        }
                    }
                    else if (rc.ActionId == (int)ActionEnum.OverDaily)
                    {
                        var c = this.GrdShowDataFile.Columns[this.PrevTimeColIndex] as BoundField;
                        // The OverTime column holds one value; the PrevTime layout below splits
                        // StartTime and EndTime across two adjacent cells, blanking a cell whose
                        // time is not positive.
                        if (c != null && c.DataField  == "OverTime")
                        {
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Text = rc.StartTime.ToTimeFormat();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].BackColor = backColor;
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["requestId"] = $"{rc.RequestId}_{rc.ActionId}";
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["desc"] = rc.Description;
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["duration"] = rc.Duration.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].ToolTip = rc.CardTitle;
                        }
                        else if (c != null && c.DataField == "PrevTime")
                        {
                            if (rc.EndTime > 0)
                            {
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].Text = rc.EndTime.ToTimeFormat();
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].BackColor = backColor;
                            }
                            else
                            {
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].Text = "";
                            }
                            if (rc.StartTime > 0)
                            {
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Text = rc.StartTime.ToTimeFormat();
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].BackColor = backColor;
                            }
                            else
                            {
                                ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Text = "";
                            }
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["requestId"] = $"{rc.RequestId}_{rc.ActionId}";
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["desc"] = rc.Description;
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].Attributes["duration"] = rc.Duration.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex].ToolTip = rc.CardTitle;

                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].Attributes["requestId"] = $"{rc.RequestId}_{rc.ActionId}";
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].Attributes["isfinalapproved"] = rc.Approve.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].Attributes["desc"] = rc.Description;
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].Attributes["duration"] = rc.Duration.ToString();
                            ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.PrevTimeColIndex + 1].ToolTip = rc.CardTitle;
                        }
                    }
                    else
                    {
                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["requestId"] = $"{rc.RequestId}_{rc.ActionId}";
                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["desc"] = rc.Description;
                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["duration"] = rc.Duration.ToString();
                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].BackColor = backColor;
                        ((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].ToolTip = rc.CardTitle;
                    }
                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[this.GrdShowDataFile.Columns.Count - 1].Text = "درخواست " + rc.CardTitle;
                }
            }
            else
            {
                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["requestId"] = $"{rc.RequestId}_{rc.ActionId}";
                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["isfinalapproved"] = rc.Approve.ToString();
                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["desc"] = rc.Description;
                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].Attributes["duration"] = UtilitiesTools.ConvertToFourDigitNumber(rc.Duration.ToString()).ToTimeFormat();
                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].BackColor = backColor;
                ((GridView)this.GrdShowDataFile).Rows[(int)rc.RowIndex].Cells[(int)rc.CellIndex].ToolTip = rc.CardTitle;
            }
        }
        /// <summary>
        /// Finds the first row of a multi-row request by scanning from RowIndex minus Duration (not
        /// below 0) to RowIndex for a cell in CellIndex whose requestId is this request's
        /// "id_action" pair. For RowIndex 10 and Duration 3 it checks rows 7 to 10; with no match
        /// it returns RowIndex.
        /// </summary>
        private int GetFirstRowIndex(RCRequest rc)
        {
            if (rc.Duration == 1)
            {
                return rc.RowIndex;
            }
            int firstRowIndex = rc.RowIndex;
            int startRowIndex = rc.RowIndex - rc.Duration;
            if (startRowIndex < 0)
            {
                startRowIndex = 0;
            }
            for (int j = startRowIndex; j <= rc.RowIndex; j++)
            {
                if (((GridView)this.GrdShowDataFile).Rows[j].Cells[(int)rc.CellIndex].Attributes["requestId"] == $"{rc.RequestId}_{rc.ActionId}")
                {
                    return j;
                }
            }
            return firstRowIndex;
        }
        /// <summary>
        /// Convenience overload that passes a throwaway zero start time, so callers that do not
        /// track forgotten-punch order can ignore it; text is written from it only in cases where
        /// the passed time is used.
        /// </summary>
        private void SettingDataFromRequest(DataRow drRequest, TableCell cell, string dfDuration, int dfCardNo, bool isDaily = false, GridViewRow row = null)
        {
            int requestStartTime = 0;
            SettingDataFromRequest(drRequest, cell, dfDuration, dfCardNo, ref requestStartTime, isDaily, row);
        }
        /// <summary>
        /// Writes a request's state onto a cell. A request still pending (IsFinalApproved null, or
        /// AcceptCode InformationNoted) gets colour, tooltip, requestId and duration; a
        /// final-approved one gets duration and, when its card matches dfCardNo, a requestId. Every
        /// path ends with isFinalApproved and acc.
        /// </summary>
        private void SettingDataFromRequest(DataRow drRequest, TableCell cell, string dfDuration, int dfCardNo, ref int requestStartTime, bool isDaily = false, GridViewRow row = null)

        {
            short isFinalAPproved = -1;
            // For forgotten punches the ref value is replaced by the request's StartHour, which
            // moves the caller's scan position forward; for other cards the value passed in is
            // kept and may become the cell text.
            if (dfCardNo == (int)CardNoEnum.ForgottenEntranceExitCart)
            {
                int.TryParse(drRequest["StartHour"].ToString().Replace(":", ""), out requestStartTime);
            }
            if (drRequest["IsFinalApproved"] is DBNull || drRequest["AcceptCode"].CastInt() == (int)AcceptCodeEnum.InformationNoted)
            {
                isFinalAPproved = -1;
                cell.BackColor = Color.YellowGreen;
                this.CellAddAttributes(cell, "requestId", $"{drRequest["requestId"]}_{drRequest["ActionId"]}"  );
                int moveupcnt;
                int.TryParse(drRequest["MoveUpCnt"].ToString(), out moveupcnt);
                this.CellAddAttributes(cell, "moveUpCnt", moveupcnt.ToString());
                cell.ToolTip = "درخواست " + (drRequest["Title"] ?? "");
                // A positive MoveUpCnt switches the pending colour from yellow-green to orange and
                // extends the tooltip.
                if (moveupcnt > 0)
                {
                    cell.ToolTip += " - ارجاع شده";
                    cell.BackColor = System.Drawing.ColorTranslator.FromHtml("#f3c68d");
                }
                if (isDaily)
                {
                    if (row != null)
                    {
                        row.Cells[this.GrdShowDataFile.Columns.Count - 1].Text = cell.ToolTip;
                    }
                    if (dfCardNo == (int)CardNoEnum.OvertimeByDaily || dfCardNo == (int)CardNoEnum.ExtraHourOutside)
                    {
                        this.CellAddAttributes(cell, "duration", drRequest["diffDate"].ToString());
                        // Text is written only for cells after index 0, so the date cell keeps its
                        // date while the overtime cells show the time the caller parsed.
                        if (row != null && row.Cells.GetCellIndex(cell) > 0)
                        {
                            cell.Text = requestStartTime.ToTimeFormat();
                        }
                    }
                    else
                    {
                        this.CellAddAttributes(cell, "duration", drRequest["Duration"].ToString());
                    }
                    DateTime mDate = Convert.ToDateTime(drRequest["StartDate"]);
                    // startDate holds the day name padded to 10 non-breaking spaces followed by
                    // the ShDate date string with its first two characters dropped.
                    this.CellAddAttributes(cell, "startDate", ShDate.DayName(ShDate.DayOfWeek(mDate)).PadRight(10, '\u00A0') + ShDate.DateToStr(mDate).Remove(0, 2));
                }
                else
                {
                    if (dfCardNo == (int)CardNoEnum.ForgottenEntranceExitCart)
                    {
                        cell.Text = requestStartTime.ToTimeFormat();
                    }
                    this.CellAddAttributes(cell, "duration", UtilitiesTools.ConvertToFourDigitNumber(drRequest["Duration"].ToString()).ToTimeFormat());
                }
                this.CellAddAttributes(cell, "desc", drRequest["description"].ToString());
            }
            else if (Convert.ToBoolean(drRequest["IsFinalApproved"]))
            {
                if (isDaily)
                {
                    if (dfDuration.IsNotNullOrEmpty())
                    {
                        this.CellAddAttributes(cell, "duration", dfDuration);
                        DateTime mDate = Convert.ToDateTime(drRequest["StartDate"]);
                        this.CellAddAttributes(cell, "startDate", ShDate.DayName(ShDate.DayOfWeek(mDate)).PadRight(10, '\u00A0') + ShDate.DateToStr(mDate).Remove(0, 2));
                    }
                }
                else
                {
                    this.CellAddAttributes(cell, "duration", UtilitiesTools.ConvertToFourDigitNumber(dfDuration).ToTimeFormat());
                }
                // Card numbers are compared as strings, so a final-approved request for a
                // different card sets duration only and keeps isFinalApproved at -1.
                if (dfCardNo.ToString() == drRequest["Card_No"].ToString())
                {
                    isFinalAPproved = 1;
                    this.CellAddAttributes(cell, "requestId", drRequest["requestId"].ToString());
                }
            }
            // -1 means not final-approved or pending and 1 means final-approved for this card; a
            // request whose IsFinalApproved is false leaves -1.
            this.CellAddAttributes(cell, "isFinalApproved", isFinalAPproved.ToString());
            this.CellAddAttributes(cell, "acc", drRequest["AcceptCode"].ToString());
        }
        private void CellAddAttributes(TableCell cell, string key, string value)
        {
            cell.Attributes.Add(key, value);
        }
        /// <summary>
        /// The message goes through a hidden field rather than the script text, and a fresh GUID
        /// key keeps each call's script from being merged with an earlier one.
        /// </summary>
        public void ShowMessageAndShowContextMenu(string msg)
        {
            this.HdnMessage.Value = msg;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "key" + Guid.NewGuid().ToString(), "jAlertAndShowContextMenu();", true);
        }
        /// <summary>
        /// Loads the requests before the time records, so DtNewInRightClick is ready by the time
        /// the returned table is bound; maxCol comes back through the ref argument from the data
        /// layer.
        /// </summary>
        private DataTable GetDataFile(ref int maxCol)
        {
            DateTime mFrom, mTo;
            this.GetDates(out mTo, out mFrom);
            this.DtNewInRightClick = WorkFlowsDatabase.Instance.Requests.GetNewInRightClick(CurrentEmpNo, mFrom, mTo);
            return WorkFlowsDatabase.Instance.DataFile.GetDataByEmpNo(CurrentEmpNo, mFrom, mTo, ref maxCol, 12);
        }
        private void GetDates(out DateTime toDate, out DateTime fromDate)
        {
            var mm = Convert.ToInt32(this.BtnNextMonth.CommandArgument);
            var yy = Convert.ToInt32(this.BtnPreviousMonth.CommandArgument);
            this.GetDates(mm, yy, out toDate, out fromDate);
        }
        /// <summary>
        /// With Start_Day 0 or 1 the range is the calendar month itself. Otherwise it runs from
        /// Start_Day of the previous month to the day before Start_Day of this month: month 1 with
        /// Start_Day 21 gives day 21 of month 12 of the previous year to day 20 of month 1.
        /// </summary>
        private void GetDates(int monthNo, int yearNo, out DateTime toDate, out DateTime fromDate)
        {
            if (this.Mc.CurrentParamFile.Start_Day <= 1)
            {
                fromDate = ShDate.StrToDate(yearNo + "/" + UtilitiesTools.ConvertToTowDigitNumber(monthNo.ToString()) + "/" + UtilitiesTools.ConvertToTowDigitNumber(Mc.CurrentParamFile.Start_Day.ToString()));
                toDate = ShDate.LastDayOfMoon(fromDate);
                return;
            }
            if (monthNo == 1)
            {
                fromDate = ShDate.StrToDate((yearNo - 1) + "/12/" + UtilitiesTools.ConvertToTowDigitNumber(this.Mc.CurrentParamFile.Start_Day.ToString()));
            }
            else
            {
                fromDate = ShDate.StrToDate(yearNo + "/" + UtilitiesTools.ConvertToTowDigitNumber((monthNo - 1).ToString()) + "/" + UtilitiesTools.ConvertToTowDigitNumber(this.Mc.CurrentParamFile.Start_Day.ToString()));
            }
            toDate = ShDate.StrToDate(yearNo + "/" + UtilitiesTools.ConvertToTowDigitNumber(monthNo.ToString()) + "/" + UtilitiesTools.ConvertToTowDigitNumber((this.Mc.CurrentParamFile.Start_Day - 1).ToString()));
        }
        /// <summary>
        /// Creates the date column, one DF column per time slot, the optional overtime and
        /// out-of-card columns, and the daily permit title column last. Columns are rebuilt only
        /// when the count differs from maxCol + 3, which is always the case when an optional column
        /// is present.
        /// </summary>
        private void GenerateCol(int maxCol)
        {
            bool access_60_303 = false;
            bool access_60_111 = false;
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.OvertimeByDaily, this.CurrentEmpNo))
            {
                access_60_303 = true;
            }
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.ExtraHourOutside, this.CurrentEmpNo))
            {
                access_60_111 = true;
            }
            this.HdnDataFileMaxCount.Value = maxCol.ToString();
            // Without optional columns the grid has exactly maxCol + 3 columns (date, DF columns,
            // title), so an unchanged slot count keeps the existing columns.
            if (this.GrdShowDataFile.Columns.Count != maxCol + 3)
            {
                this.GrdShowDataFile.Columns.Clear();
                var firstColumn = new BoundField
                {
                    DataField = "ShamsiDayNo",
                    HeaderText = "تاریخ"
                };
                firstColumn.ItemStyle.Width = 80;
                firstColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                this.GrdShowDataFile.Columns.Add(firstColumn);
                for (int j = 1; j <= maxCol; j++)
                {
                    var macCol = new BoundField
                    {
                        DataField = "DF" + j,
                        HeaderText = j.ToString()
                    };
                    macCol.ItemStyle.Width = Unit.Pixel(35);
                    macCol.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                    this.GrdShowDataFile.Columns.Add(macCol);
                }
                if (access_60_303)
                {
                    if (this.Mc.CurrentParamFile.DailyOverType)
                    {
                        var colPrevTime = new BoundField
                        {
                            DataField = "PrevTime",
                            HeaderText = "قبل وقت"
                        };
                        colPrevTime.ItemStyle.Width = Unit.Pixel(35);
                        colPrevTime.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                        colPrevTime.ItemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fff3d5");
                        this.GrdShowDataFile.Columns.Add(colPrevTime);
                        var colAfterTime = new BoundField
                        {
                            DataField = "AfterTime",
                            HeaderText = "بعد وقت"
                        };
                        colAfterTime.ItemStyle.Width = Unit.Pixel(35);
                        colAfterTime.ItemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fff3d5");
                        colAfterTime.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                        this.GrdShowDataFile.Columns.Add(colAfterTime);
                    }
                    else
                    {
                        var colOverTime = new BoundField
                        {
                            DataField = "OverTime",
                            HeaderText =  "اضافه کاری"
                        };
                        colOverTime.ItemStyle.Width = Unit.Pixel(35);
                        colOverTime.ItemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fff3d5");
                        colOverTime.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                        this.GrdShowDataFile.Columns.Add(colOverTime);
                    }

                }
                if (access_60_111)
                {
                    var colOutOfWork = new BoundField
                    {
                        DataField = "OutOfWork",
                        HeaderText = "خارج از کارت"
                    };
                    colOutOfWork.ItemStyle.Width = Unit.Pixel(40);
                    colOutOfWork.ItemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fff3d5");
                    colOutOfWork.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                    this.GrdShowDataFile.Columns.Add(colOutOfWork);
                }
                var fileColumnNote = new BoundField
                {
                    DataField = "MorMamTitle",
                    HeaderText = "عنوان مجوز روزانه"
                };
                fileColumnNote.ItemStyle.Width = 130;
                fileColumnNote.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                this.GrdShowDataFile.Columns.Add(fileColumnNote);
            }
            // Indexes are recomputed on every call, even when the columns were kept, so ViewState
            // always matches the current access rights.
            this.OutOfWorkColIndex = -1;
            this.PrevTimeColIndex = -1;
            if (access_60_111)
            {
                // OutOfWork is always added just before the final title column, hence Count - 2.
                this.OutOfWorkColIndex = this.GrdShowDataFile.Columns.Count - 2;
            }
            if (access_60_303)
            {
                // The overtime columns come right after the date column and DF1..DFmaxCol, so the
                // first starts at maxCol + 1.
                this.PrevTimeColIndex = maxCol + 1;
            }
        }
        private void ResetHdnValues()
        {
            this.HdnValues.Value = string.Empty;
        }
        /// <summary>
        /// Checks a daily overtime entry, derives the before, after and single overtime values from
        /// StartTime and EndTime, and paints the covered rows. The out values start at zero, so
        /// they stay zero on every early failure.
        /// </summary>
        private bool ValidParamOverDaily(RCRequest rc, out int prevTime, out int afterTime, out int overTime, ref string msg)
        {
            prevTime = 0;
            afterTime = 0;
            overTime = 0;
            if (string.IsNullOrEmpty(rc.Description) && this.Mc.GetWCTByCardNo((int)CardNoEnum.OvertimeByDaily).NeedDesc)
            {
                msg = "توضیحات را وارد نمایید";
                return false;
            }
            int duration = prevTime.ToMinute() + afterTime.ToMinute() + overTime.ToMinute();
            string dupMsg = "";
            // A positive result from GetWorkParameter rejects the entry with the message that call
            // returns in dupMsg.
            if (WorkFlowsDatabase.Instance.Overs.GetWorkParameter(this.CurrentEmpNo, rc.StartDate.Date, rc.EndDate.Date, duration, ref dupMsg) > 0)
            {
                msg = dupMsg;
                return false;
            }
            // A pending daily overtime request overlapping the chosen dates blocks a new one;
            // passing rc.RequestId lets an edited request pass against itself.
            if (WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(rc.StartDate.Date, rc.EndDate.Date, this.CurrentEmpNo,
                                            (short)CardNoEnum.OvertimeByDaily, rc.RequestId).NullCount > 0)
            {
                msg = "در بازه انتخابی ، درخواست مجوز اضافه کار دیگری از جانب شما در حال بررسی می باشد ";
                return false;
            }
            if (this.Mc.CurrentParamFile.DailyOverType)
            {
                prevTime = rc.StartTime;
                afterTime = rc.EndTime;
                // At least one of the before or after times must be positive; zero for both is
                // refused.
                if (prevTime <= 0 && afterTime <= 0)
                {
                    msg = "تاریخ " + rc.StartDate.ToPersianDate() + " :: مدت قبل یا بعد از وقت اضافه کار نمی تواند صفر باشد ";
                    return false;
                }
                for (int j = rc.RowIndex; j < rc.RowIndex + rc.Duration; j++)
                {
                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[14].Text = rc.EndTime.ToTimeFormat();
                    ((GridView)this.GrdShowDataFile).Rows[j].Cells[14].BackColor = Color.YellowGreen;
                }
            }
            else
            {
                overTime = rc.StartTime;
                if (overTime <= 0)
                {
                    msg = "تاریخ " + rc.StartDate.ToPersianDate() + " :: مدت اضافه کار نمی تواند صفر باشد ";
                    return false;
                }
            }
            // Runs for both modes after the checks pass, writing StartTime into cells at a fixed
            // position in each covered row.
            for (int j = rc.RowIndex; j < rc.RowIndex + rc.Duration; j++)
            {
                ((GridView)this.GrdShowDataFile).Rows[j].Cells[13].Text = rc.StartTime.ToTimeFormat();
                ((GridView)this.GrdShowDataFile).Rows[j].Cells[13].BackColor = Color.YellowGreen;
            }
            return true;
        }
        /// <summary>
        /// Checks a forgotten-punch entry: description when required, a time not in the future, and
        /// no overlapping pending forget request. A future time sets isOk to -9 without a message
        /// so BtnSave_Click builds its own.
        /// </summary>
        private bool ValidParamForgotten(RCRequest rc, ref int isOk, ref string errMSG)
        {
            if (string.IsNullOrEmpty(rc.Description) && this.Mc.GetWCTByAction(ActionEnum.Forget).NeedDesc)
            {
                errMSG = "توضیحات را وارد نمایید";
                return false;
            }
            var realDate = rc.StartDate;
            // The punch moment is the request date plus StartTime converted to minutes, so 1430 on
            // a given date compares as 14:30 that day with the current time.
            realDate = realDate.AddMinutes(DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(rc.StartTime));
            if (realDate >= DateTime.Now)
            {
                isOk = -9;
                return false;
            }
            if (WorkFlowsDatabase.Instance.Requests.RequestsIsExistByAction(rc.StartDate,
                                               this.CurrentEmpNo, (int)ActionEnum.Forget,
                                               rc.StartTime, 0, rc.RequestId).NullCount > 0)
            {
                errMSG = "در بازه انتخابی ، درخواست مجوز فراموشی دیگری از جانب شما در حال بررسی می باشد ";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validates a timed entry and returns false with msg set at the first failure. Duration
        /// values from 0 to 2399 pass the range check; OfficialMildDuty also needs enough remaining
        /// balance, and Hourly cards add the mandatory-duration and overlap checks.
        /// </summary>
        private bool ValidParamTime(RCRequest rc, ref string msg)
        {
            if (string.IsNullOrEmpty(rc.Description) && this.Mc.GetWCTByCardNo(rc.CardNo).NeedDesc)
            {
                msg = "توضیحات را وارد نمایید";
                return false;
            }
            if (rc.Duration < 0 || rc.Duration >= 2400)
            {
                msg = "تاریخ " + rc.StartDate.ToPersianDate() +
                       " ساعت " + rc.StartTime.ToTimeFormat() + " :: مدت را صحیح وارد نمایید ";
                return false;
            }
            if (rc.CardNo == (int)CardNoEnum.OfficialMildDuty)
            {
                string mandeMSG;
                if (!WorkFlowsDatabase.Instance.MorMam.IsAccessWithReamin(this.CurrentEmpNo, rc.StartDate, default(DateTime?), out mandeMSG, rc.Duration))
                {
                    // Unlike the other failures these messages are appended, so any earlier text
                    // in msg is kept.
                    msg += "مانده منفی می باشد ،شما مجاز به ثبت درخواست نمی باشد";
                    if (!string.IsNullOrEmpty(mandeMSG))
                    {
                        msg += Environment.NewLine + "مجموع مرخصی بررسی نشده معادل " + mandeMSG;
                    }
                    return false;
                }
            }
            if (rc.CardType == (int)CardTypeEnum.Hourly)
            {
                if (this.Mc.CurrentParamFile.WF_OverDurationIsMandatory && rc.Duration == 0)
                {
                    msg = "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() + " :: مدت نمی تواند صفر باشد ";
                    return false;
                }
                if (rc.CardNo == (int)CardNoEnum.ExtraHourOutside)
                {
                    if (WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(rc.StartDate.Date, rc.EndDate.Date, this.CurrentEmpNo,
                                            (short)CardNoEnum.ExtraHourOutside, rc.RequestId).NullCount > 0)
                    {
                        msg = "در بازه انتخابی ، درخواست مجوز اضافه کار خارج از کارت دیگری از جانب شما در حال بررسی می باشد ";
                        return false;
                    }
                }
            }
            // Timed overlap is checked for Hourly, Absent, Shift and Mission entries that are
            // neither daily nor ExtraHourOutside, which has its own multi-day check above.
            if (!rc.IsDaily && rc.CardNo != (int)CardNoEnum.ExtraHourOutside)
            {
                if ((int)rc.CardType == (int)CardTypeEnum.Hourly ||
                     (int)rc.CardType == (int)CardTypeEnum.Absent ||
                     (int)rc.CardType == (int)CardTypeEnum.Shift ||
                     (int)rc.CardType == (int)CardTypeEnum.Mission)
                {
                    if (WorkFlowsDatabase.Instance.Requests.RequestsHourlyIsExist(rc.StartDate, this.CurrentEmpNo, rc.StartTime, rc.EndTime, rc.RequestId).NullCount > 0)
                    {
                        msg = "تاریخ " + rc.StartDate.ToPersianDate() + " ساعت " + rc.StartTime.ToTimeFormat() +
                              " ::در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما در حال بررسی می باشد!";
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Validates a daily entry: description when required, then a card-specific check for
        /// DailyTjoz and MealRequest, then overlap with another pending daily request in the range.
        /// </summary>
        private bool ValidParamDaily(RCRequest rc, ref string msg)
        {
            if (string.IsNullOrEmpty(rc.Description) && this.Mc.GetWCTByCardNo(rc.CardNo).NeedDesc)
            {
                msg = "توضیحات را وارد نمایید";
                return false;
            }
            switch (rc.CardNo)
            {
                case (int)CardNoEnum.DailyTjoz:
                    string mandeMSG;
                    if (!WorkFlowsDatabase.Instance.MorMam.IsAccessWithReamin(this.CurrentEmpNo, rc.StartDate, rc.EndDate, out mandeMSG))
                    {
                        msg += "مانده منفی می باشد ،شما مجاز به ثبت درخواست نمی باشد ";
                        if (mandeMSG.IsNotNullOrEmpty())
                        {
                            msg += Environment.NewLine + " مدت مرخصی تایید نشده : " + mandeMSG;
                        }
                        return false;
                    }
                    break;
                case (int)CardNoEnum.MealRequest:
                    string errorAccessReason = "";
                    // CheckEsteh may write its own reason into msg, which is passed by reference;
                    // errorAccessReason is filled but not used here.
                    if (!WorkFlowsDatabase.Instance.Requests.CheckEsteh(CurrentEmpNo, rc.StartDate, rc.EndDate, ref errorAccessReason, ref msg))
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            // rc.IsDaily is always true when this is reached from BtnSave_Click, so the overlap
            // check runs on every daily entry.
            if (rc.IsDaily && WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(rc.StartDate, rc.EndDate, this.CurrentEmpNo, rc.RequestId).NullCount > 0)
            {
                msg += "در بازه انتخابی ، درخواست مجوز روزانه دیگری از جانب شما در حال بررسی می باشد ";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Updates a timed request in place, keeping the id from the entry and storing StartTime
        /// and EndTime with the duration as a string.
        /// </summary>
        private int UpdateTimeRequest(RCRequest rc, ActionEnum action, RequestOperationEnum operation)
        {
            return WorkFlowsDatabase.Instance.Requests.Update(rc.RequestId, this.Mc.UserData.EmpNo, rc.CardNo, action,
                                                        rc.StartDate, this.Mc.UserData.EmpNo,
                                                        (short)operation,
                                                        rc.Description, rc.StartTime,
                                                        rc.EndTime, rc.Duration.ToString(), null,
                                                        StatusEnum.Done, IoStatusEnum.Waiting, "", "");
        }
        /// <summary>
        /// Inserts a timed request and copies the new id into the entry, with -1 for unapproved, so
        /// later grid painting has them.
        /// </summary>
        private int InsertTimeRequest(RCRequest rc, ActionEnum action, RequestOperationEnum operation)
        {

            int isOk = this.Mc.RequestInsert(this.Mc.UserData.EmpNo, rc.CardNo,
                                            action,
                                            rc.StartDate, this.Mc.UserData.EmpNo,
                                            (short)operation,
                                            rc.Duration.ToString(), null,
                                            rc.Description,
                                            rc.StartTime, rc.EndTime, StatusEnum.Done, IoStatusEnum.Waiting);
            rc.RequestId = isOk;
            rc.Approve = -1;
            return isOk;
        }
        /// <summary>
        /// Updates a daily request over StartDate..EndDate and passes TakerEmpNo through, with no
        /// start or end time.
        /// </summary>
        private int UpdateDailyRequest(RCRequest rc, ActionEnum action, RequestOperationEnum operation)
        {
            return WorkFlowsDatabase.Instance.Requests.Update(
                        rc.RequestId, this.CurrentEmpNo, rc.CardNo, action,
                        rc.StartDate, this.Mc.UserData.EmpNo,
                        (int)operation,
                        rc.Description, null, null,
                        rc.Duration.ToString(), rc.EndDate,
                        StatusEnum.Done, IoStatusEnum.Waiting, "", "",
                        null, null, null, null, rc.TakerEmpNo);
        }
        /// <summary>
        /// Inserts a daily request; the entry's RequestId is not set here, and BtnSave_Click
        /// assigns it from the returned value when the save succeeds.
        /// </summary>
        private int InsertDailyRequest(RCRequest rc, ActionEnum action, RequestOperationEnum operation)
        {
            return this.Mc.RequestInsert(this.CurrentEmpNo, rc.CardNo,
                action,
                rc.StartDate, this.Mc.UserData.EmpNo,
                (short)operation,
                rc.Duration.ToString(), rc.EndDate,
                rc.Description, null, null,
                StatusEnum.Done, IoStatusEnum.Waiting, null, null,
                null, null, null, null, rc.TakerEmpNo);
        }
        #endregion
        #region WebMethodCalls
        /// <summary>
        /// Returns the employee's timed cards as "title,type,card#" entries after a default entry
        /// with type and card 0, with the trailing '#' removed. Titles of cards whose duration is
        /// mandatory get a suffix, and the DeleteIO card is added when access allows; any exception
        /// returns an empty string.
        /// </summary>
        [WebMethod]
        public static string GetAccessCards(string curEmpNo)
        {
            try
            {
                DataTable dtAccess = WorkFlowsDatabase.Instance.Cards.GetTimeTypeByEmpNo(Convert.ToInt32(curEmpNo));
                var resStr = "عادی,0,0#";
                foreach (DataRow drow in dtAccess.Rows)
                {
                    if (BaseDAL.CurrentParamFile.WF_OverDurationIsMandatory
                        && drow["CardType"].ToString() == ((int)CardTypeEnum.Hourly).ToString()
                        && drow["CARD_NO"].ToString() == ((int)CardNoEnum.Overwork).ToString())
                    {
                        resStr += $"{drow["TITLE"] + "(مدت اجباری)"},{drow["CardType"]},{drow["CARD_NO"]}#";
                    }
                    else if (BaseDAL.CurrentParamFile.WF_SMor_Duration_Need
                             && drow["CardType"].ToString() == ((int)CardTypeEnum.Absent).ToString()
                             && drow["CARD_NO"].ToString() == ((int)CardNoEnum.OfficialMildDuty).ToString())
                    {
                        resStr += $"{drow["TITLE"] + "(مدت اجباری)"},{drow["CardType"]},{drow["CARD_NO"]}#";
                    }
                    else
                    {
                        resStr += $"{drow["TITLE"]},{drow["CardType"]},{drow["CARD_NO"]}#";
                    }
                }
                if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.DeleteIO, curEmpNo.CastInt()))
                {
                    resStr += $"{"حذف تردد"},{(short)CardTypeEnum.Daily},{(short)CardNoEnum.DeleteIO}#";
                }
                //remove lastChar
                resStr = resStr.Remove(resStr.Length - 1, 1);
                return resStr;

            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns daily cards as "title,type,card,needTaker#" entries, adding daily and
        /// out-of-card overtime when allowed. An employee number of 0, an unparsable one, or one
        /// not matching the current user gets only the default entry, returned before the trailing
        /// '#' is removed.
        /// </summary>
        [WebMethod]
        public static string GetAccessDailyCards(string curEmpNo)
        {
            try
            {
                string resStr = "عادی,0,0,0#";
                int mEmpNo;
                int.TryParse(curEmpNo, out mEmpNo);
                if (mEmpNo == 0 || mEmpNo != BaseDAL.CurrentUserInfo.EmpNo)
                {
                    return resStr;
                }
                DataTable dtMENS = WorkFlowsDatabase.Instance.Cards.GetDaily(mEmpNo);
                foreach (DataRow dr in dtMENS.Rows)
                {
                    resStr += $"{dr["TITLE"]},{dr["CardType"]},{dr["CARD_NO"]},{dr["NeedTaker"].CastShort()}#";
                }
                if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.OvertimeByDaily, mEmpNo))
                {
                    resStr += $"{"اضافه کار روزانه"},{(short)CardTypeEnum.Hourly},{(short)CardNoEnum.OvertimeByDaily}#";
                }
                if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.ExtraHourOutside, mEmpNo))
                {
                    resStr += $"{"اضافه کار خارج از کارت"},{(short)CardTypeEnum.Hourly},{(short)CardNoEnum.ExtraHourOutside}#";
                }
                //remove lastChar
                resStr = resStr.Remove(resStr.Length - 1, 1);
                return resStr;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the default entry and the forgotten-punch card joined by '#', or an empty string
        /// when access is missing or any exception occurs.
        /// </summary>
        [WebMethod]
        public static string GetAccessForgetCards(string curEmpNo)
        {
            try
            {
                if (WorkFlows.SqlDal.WorkFlowsDatabase.Instance.WFEmpNotAccessCards.IsAccess((int)CardNoEnum.ForgottenEntranceExitCart, curEmpNo.CastInt()))
                {
                    return "عادی,0,0#" + $"{"ورود و خروج فراموش شده"},{(short)CardTypeEnum.Daily},{(short)CardNoEnum.ForgottenEntranceExitCart}";
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Looks a taker up by number or by name, refusing the current user's own EmpNo or PersNo.
        /// The result is "family- section:title#" followed by Emp_No XOR-combined with
        /// (int)IdType.Employee, prefixed with "*" when the taker is in another section; blanks,
        /// misses and exceptions give an empty string.
        /// </summary>
        [WebMethod]
        public static string GetEmployeeInfo(string taker)
        {
            try
            {
                if (string.IsNullOrEmpty(taker)) return string.Empty;
                var mc = new MainCls();
                DtoWorkflowEmployeeSummaryInformation takerInfo = null;
                int iEmpNo;
                // Numeric input is matched against both employee and personnel numbers; anything
                // else is treated as a name or family search.
                if (int.TryParse(taker, out iEmpNo))
                {
                    if (mc.UserData.EmpNo == iEmpNo)
                        return string.Empty;
                    if (mc.UserData.PersNo == iEmpNo)
                        return string.Empty;
                    takerInfo = WorkFlowsDatabase.Instance.Employee.GetDataByEmpNoOrPersNo(iEmpNo);
                }
                else
                {
                    takerInfo = WorkFlowsDatabase.Instance.Employee.GetDataByNameOrFamily(taker);
                }
                if (takerInfo != null)
                {
                    string fullName = $"{takerInfo.FamilyName}- {Resources.Resource.Section}:{takerInfo.SectionTitle}#{takerInfo.Emp_No ^ (int)IdType.Employee}";
                    if (mc.UserData.SecNo != takerInfo.Sec_No)
                    {
                        fullName = "*" + fullName;
                    }
                    return fullName;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
