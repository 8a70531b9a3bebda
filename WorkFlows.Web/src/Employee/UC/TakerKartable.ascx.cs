/*
 * Lists requests waiting for the current user's decision as taker, filtered by a start-date range,
 * and lets the user accept, reject or open a decision panel for them. The date pickers, the pager
 * and the panel's reload all go through SearchWithOperationStatus, which stores a date filter on
 * GrdList and rebinds it. GrdList_DataSourceRequested reads that stored filter and clears it, adds
 * the user and pending-status restriction, fetches one page and sets the pager's page count. Row
 * binding rewrites the duration, title and hour cells through RequestHelper.GetDuration, and the
 * accept and reject buttons refresh the list once every checked row has been sent.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using WorkFlows.Web.UC;
using Dalnoro.Common;

using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
namespace WorkFlows.Web.Employee.UC
{
    public class TakerKartable : BaseUCRequest
    {
        /// <summary>
        /// Cell indexes into GrdList rows. The select cell's checkbox is read as Controls[1], and
        /// the ColRequestId cell text is parsed as the request id.
        /// </summary>
        const int ColSelect = 0;
        const int ColTitle = 2;
        const int ColStartDate = 3;
        const int ColStartHour = 4;
        const int ColDuration = 5;
        const int ColRequestId = 6;
        const int ColAccept = 7;

        /// <summary>
        /// Holds the VisitorRequestForDecision panel; it is hidden with display:none and shown
        /// inline by BtnDecision_Click.
        /// </summary>
        protected HtmlGenericControl Pnl_Container;
        protected VisitorRequestForDecision VisitorRequestForDecision;
        protected DatePicker EditFromDate;
        protected DatePicker EditToDate;
        protected HtmlTableCell tdAction;
        protected ImageButton BtnAcceptGrp;
        protected ImageButton BtnRejectGrp;
        protected GridViewEx GrdList;
        protected Pager custPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            // First load only: the from date is MC.StartDate, or one month back when that is null;
            // the to date is six months ahead. The list is then searched and the panel hidden.
            if (!IsPostBack)
            {
                if (MC.StartDate != null)
                {
                    EditFromDate.DateSelect = MC.StartDate.Value.DateToStr();
                }
                else
                {
                    EditFromDate.DateSelect = DateTime.Now.AddMonths(-1).DateToStr();
                }

                EditToDate.DateSelect = DateTime.Now.AddMonths(6).DateToStr();

                SearchWithOperationStatus();
                Pnl_Container.Attributes["style"] = "display:none";
            }

            // Handlers are attached on every request, postbacks included, because event
            // subscriptions are not kept between requests.
            custPager.PageChanged += custPager_PageChanged;

            EditFromDate.DateChanging += EditFromDate_DateChanging;
            EditToDate.DateChanging += EditToDate_DateChanging;

            VisitorRequestForDecision.CancelUserControl += VisitorRequestForDecision_CancelUserControl;
        }

        private void VisitorRequestForDecision_CancelUserControl(object sender, EventArgs e)
        {
            // Only a Button whose CommandName is "ReloadData" refreshes the list; any cancel hides
            // the panel.
            if (sender is Button btn)
            {
                if (btn.CommandName == "ReloadData")
                {
                    SearchWithOperationStatus();
                }
            }
            Pnl_Container.Attributes["style"] = "display:none";
        }

        void EditToDate_DateChanging(object sender, DatePickerEventArgs e)
        {
            SearchWithOperationStatus();
        }

        void EditFromDate_DateChanging(object sender, DatePickerEventArgs e)
        {
            SearchWithOperationStatus();
        }

        void SearchWithOperationStatus()
        {
            // Each date clause is added only when its picker is valid and non-empty, joined with "
            // and ". With both dates set the result is "StartDate >='from' and StartDate <='to'";
            // with neither it stays "".
            string filexp = "";

            if (EditFromDate.IsValid && !String.IsNullOrEmpty(EditFromDate.DateSelect))
            {
                if (filexp != "")
                {
                    filexp += " and ";
                }
                filexp = filexp + "StartDate >='" + EditFromDate.Date.DateToStr() + "'";
            }
            if (EditToDate.IsValid && !string.IsNullOrEmpty(EditToDate.DateSelect))
            {
                if (filexp != "")
                {
                    filexp += " and ";
                }
                // The upper bound is the selected date plus 12 hours, formatted by
                // DateToStr(true).
                filexp = filexp + "StartDate <='" + EditToDate.Date.AddHours(12).DateToStr(true) + "'";
            }

            // The filter is written to both the attribute and the property;
            // GrdList_DataSourceRequested reads the property and clears both.
            GrdList.Attributes["FilterExpression"] = filexp;
            GrdList.FilterExpression = filexp;
            GrdList.BindDataSource();
        }

        protected void GrdList_DataSourceRequested(out DataTable dataSource)
        {
            int recordCount = 0;
            string sortExpression = "";

            // The filter is cleared here, so it applies to this fetch only. The next fetch has no
            // date range unless SearchWithOperationStatus sets it again.
            string filterExpression = GrdList.FilterExpression;
            GrdList.FilterExpression = "";
            GrdList.Attributes["FilterExpression"] = "";

            // The base clause keeps rows whose TakerEmp_No is the user's EmpNo or PersNo and whose
            // TakerIsApproved is still NULL. Any date filter is ANDed in parentheses after it.
            string strFilter = string.Format(@"
  WHERE WF_GetRequest_VI.TakerEmp_No IN ({0},{1}) AND WF_GetRequest_VI.TakerIsApproved IS NULL ",MC.UserData.EmpNo, MC.UserData.PersNo );


            if (filterExpression != "")
            {
                filterExpression = strFilter + " AND (" + filterExpression + ")";
            }
            else
            {
                filterExpression = strFilter;
            }

            // Sort comes from the grid's current column plus ASC or DESC; an empty sort expression
            // is passed when no column is set.
            if (!String.IsNullOrEmpty(GrdList.CurrentSortExpression))
            {
                sortExpression = GrdList.CurrentSortExpression + (GrdList.CurrentSortDirection == SortDirection.Ascending ? " ASC" : " DESC");
            }

            // A page index of 0 is sent to GetPagingData as 1.
            GrdList.PageIndex = GrdList.PageIndex == 0 ? 1 : GrdList.PageIndex;

            dataSource =
                WorkFlowsDatabase.Instance.Requests.GetPagingData("WF_GetRequest_VI", "WF_GetRequest_VI.RequestId",
                                                                  sortExpression,
                                                                  GrdList.PageIndex,
                                                                  GrdList.PageSize,
                                                                  "WF_GetRequest_VI.*",
                                                                  filterExpression,
                                                                  ref recordCount);
            if (dataSource != null)
            {
                // Ceiling division: 25 records at page size 10 give 2 full pages plus 1, so 3; 20
                // records give exactly 2. A null result sets 0 pages.
                custPager.TotalPages = (recordCount%GrdList.PageSize == 0)
                                           ? recordCount/GrdList.PageSize
                                           : (recordCount/GrdList.PageSize) + 1;
            }
            else
            {
                custPager.TotalPages = 0;
            }
        }

        protected void GrdList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows with a bound item and more than six cells are rewritten.
            if (e.Row.RowType == DataControlRowType.DataRow &&
                e.Row.DataItem != null && e.Row.Cells.Count > 6)
            {
                var dr = e.Row.DataItem as DataRowView;

                if (dr != null)
                {
                    string strdur = dr["OrgDuration"].ToString();
                    string strEndHour = dr["StartHour"].ToString().ConvertToTimeFormat();
                    bool? IsApproved = null;
                    // IsApproved stays null when IsFinalApproved is DBNull or an empty string;
                    // otherwise it is converted to bool.
                    if ((!(dr["IsFinalApproved"] is DBNull)) && (!string.IsNullOrEmpty(dr["IsFinalApproved"].ToString())))
                    {
                        IsApproved = Convert.ToBoolean(dr["IsFinalApproved"]);
                    }
                    var lstrResult = dr["Requested_Time"].ToString();
                    // An empty Requested_Time becomes "0".
                    if (lstrResult == "") lstrResult = "0";

                    bool isDaily = Convert.ToBoolean(dr["IsDay"]);
                    // An ActionId that fails to parse gives actionType 0.
                    int.TryParse(dr["ActionId"].ToString(), out var actionType);
                    string strTitle = dr["Title"].ToString();
                    short cardNo = Convert.ToInt16(dr["Card_No"]);
                    string strTool = dr["DutyTools"].ToString();
                    string strTamin = dr["DutyTamin"].ToString();
                    int cardStatus;
                    cardStatus = 0;
                    int kindOfRequestId = Convert.ToInt32(dr["OperationsID"]);
                    var vCard_No = cardNo;
                    var vIsDaily = isDaily;
                    var vIsApproved = IsApproved;
                    var vstrEndHour = dr["EndHour"].ToString().ConvertToTimeFormat();
                    var vAcceptCode = dr["AcceptCode"];
                    var vRequest_Type = actionType;
                    DateTime miladyStartDate = (DateTime) dr["MiladyStartDate"];
                    // GetDuration may rewrite strEndHour (seeded from StartHour), strdur,
                    // lstrResult, strTitle and cardStatus through ref. MiladyEndDate is passed as
                    // null when it is DBNull or empty. The rewritten duration, title and hour are
                    // copied into cells 5, 2 and 4 below.
                    RequestHelper.GetDuration(kindOfRequestId, vCard_No, vIsDaily, vIsApproved, ref strEndHour,
                                              vstrEndHour, vAcceptCode, ref strdur, ref lstrResult, ref strTitle,
                                              ref cardStatus, vRequest_Type, miladyStartDate,
                                              dr["MiladyEndDate"].IsNotDbNull() && dr["MiladyEndDate"].ToString() != ""
                                                  ? (DateTime?) dr["MiladyEndDate"]
                                                  : null, strTool, strTamin);

                    // The decision button in cell 7 is hidden, then shown again only when
                    // actionType equals 16.
                    var btndeicse = e.Row.Cells[7].FindControl("BtnDecision");
                    if (btndeicse != null)
                    {
                        btndeicse.Visible = false;
                        if (actionType == 16)
                        {
                            btndeicse.Visible = true;
                        }
                    }
                    e.Row.Cells[5].Text = strdur;
                    e.Row.Cells[2].Text = strTitle;
                    e.Row.Cells[4].Text = strEndHour;
                }
                // Cells 3 and 4 are forced left-to-right even when the item is not a DataRowView.
                e.Row.Cells[3].Attributes.Add("dir", "ltr");
                e.Row.Cells[4].Attributes.Add("dir", "ltr");
            }
        }

        protected void custPager_PageChanged(object sender, CustomPageChangeArgs e)
        {
            // The pager's page size and page number are copied to the grid before the search
            // rebinds it, so the fetch uses the new page.
            GrdList.PageSize = e.CurrentPageSize;
            GrdList.PageIndex = e.CurrentPageNumber;
            SearchWithOperationStatus();
        }

        protected void BtnAccept_Click(object sender, ImageClickEventArgs e)
        {
            string msgError = string.Empty;
            // Takes the checked rows ordered by the request-id cell text. The order is by string,
            // so "10" comes before "9".
            foreach (GridViewRow msgRow in (from msgRow in GrdList.Rows.Cast<GridViewRow>()
                                            where ((CheckBox)msgRow.Cells[ColSelect].Controls[1]).Checked
                                            orderby msgRow.Cells[ColRequestId].Text
                                            select msgRow).ToList())
            {
                int requestId = Convert.ToInt32(msgRow.Cells[ColRequestId].Text);

                // A failed TakerAccept only adds a line to the message, and the remaining rows are
                // still sent. One alert shows all failures, and the list is refreshed whether or
                // not any failed.
                if (!WorkFlowsDatabase.Instance.Requests.TakerAccept(true, requestId))
                {
                    msgError += "درخواست " + requestId + " تایید نشد\\\n";
                }
            }
            if (msgError.IsNotNullOrEmpty())
            {
                ShowAlert(msgError);
            }
            SearchWithOperationStatus();
        }

        protected void BtnReject_Click(object sender, ImageClickEventArgs e)
        {
            string msgError = string.Empty;
            // Same flow as BtnAccept_Click, but each checked row is sent to TakerAccept with
            // false.
            foreach (GridViewRow msgRow in (from msgRow in GrdList.Rows.Cast<GridViewRow>()
                                            where ((CheckBox)msgRow.Cells[ColSelect].Controls[1]).Checked
                                            orderby msgRow.Cells[ColRequestId].Text
                                            select msgRow).ToList())
            {
                int requestId = Convert.ToInt32(msgRow.Cells[ColRequestId].Text);

                if (!WorkFlowsDatabase.Instance.Requests.TakerAccept(false, requestId))
                {
                    msgError += "درخواست " + requestId + " رد نشد\\\n";
                }
            }
            if (msgError.IsNotNullOrEmpty())
            {
                ShowAlert(msgError);
            }
            SearchWithOperationStatus();
        }

        protected void BtnDecision_Click(object sender, EventArgs eventArgs)
        {
            if (sender is Button btn)
            {
                // The button's CommandArgument is converted to an int and passed to
                // VisitorRequestForDecision.Setting before the panel is shown.
                VisitorRequestForDecision.Setting(btn.CommandArgument.ToInt32());
                Pnl_Container.Attributes["style"] = "display:inline";
            }
        }
    }
}
