/*
 * Shows the current employee's requests for one ActionType in a grid and lets the user filter,
 * delete, add and open them. SetActionType sets up the columns and the card list for the type.
 * SearchWithOperationStatus then builds a filter expression from the card and requester dropdowns
 * and rebinds the grid, so SetActionType must run first. The grid's "RequestId" attribute holds
 * the selected id between postbacks. Page_Load uses it to re-add the dynamically loaded
 * ShowManagerIdea control. Opening a request raises On_ShowRequest with a page mode worked out
 * from the request's approval state. Flow and manager opinions load into PH_Container inside the
 * PnlModal panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts;

using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace WorkFlows.Web.Employee.UC
{
    public class Requests : BaseUCRequest
    {
        #region Enums & Constants & Members

        /// <summary>
        /// The column constants are indexes into GrdRequestArchive.Columns and row cells, so they
        /// must match the grid's column order in its markup.
        /// </summary>
        private const int SelectedCol = 0;

        private const int EmployeeNameCol = 2;

        private const int TitleCol = 3;

        private const int StartDateCol = 4;

        private const int EndDateCol = 5;

        private const int StartHourCol = 6;

        private const int DurationCol = 7;

        private const int RequestedTimeCol = 8;

        private const int DescriptionCol = 10;

        private const int ShowRequestCol = 12;

        private const int NazarModirCol = 13;

        private const int RequestIdCol = 14;

        protected System.Web.UI.HtmlControls.HtmlGenericControl PnlModal;
        protected System.Web.UI.WebControls.Label LblDesc;
        protected System.Web.UI.WebControls.PlaceHolder PH_Container;
        protected System.Web.UI.WebControls.Label LblReqCaption;
        protected System.Web.UI.WebControls.ImageButton BtnAddRequest;
        protected System.Web.UI.WebControls.ImageButton BtnDeleteRequest;
        protected System.Web.UI.WebControls.ImageButton BtnRefresh;
        protected System.Web.UI.WebControls.Label lblCards;
        protected System.Web.UI.WebControls.DropDownList EditCards;
        protected System.Web.UI.WebControls.Label lblFilterRequested;
        protected System.Web.UI.WebControls.DropDownList EditFilterRequested;
        protected System.Web.UI.WebControls.Button BtnShowChart;
        protected WorkFlows.Tools.Component.GridViewEx GrdRequestArchive;

        /// <summary>
        /// Maps the action type to the operation id passed to Cards.GetData in LoadEditCards.
        /// Mamoriat and Massarf give 5, Nakhiriat and Morrkhsy give 3, and any other type gives 0.
        /// </summary>
        private short OperationsId
        {
            get
            {
                short operationsId = 0;
                switch (ActionType)
                {
                    case DalnoroDefinitions.WF.ActionEnum.Mamoriat:
                        operationsId = 5;
                        break;
                    case DalnoroDefinitions.WF.ActionEnum.Nakhiriat:
                        operationsId = 3;
                        break;
                    case DalnoroDefinitions.WF.ActionEnum.Massarf:
                        operationsId = 5;
                        break;
                    case DalnoroDefinitions.WF.ActionEnum.Morrkhsy:
                        operationsId = 3;
                        break;
                }

                return operationsId;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set by the host before the first load. It drives the column layout in SetActionType and
        /// the ActionId part of every filter.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum ActionType { get; set; }

        public string CaptionRequest { set { LblReqCaption.Text = value; } get { return LblReqCaption.Text; } }

        #endregion

        #region Proccdures & Functions

        /// <summary>
        /// On the first load the panel is hidden and the grid is set up, filtered and counted in
        /// that order. On postbacks the method either closes the panel or rebuilds the
        /// manager-opinion control.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.PnlModal.Attributes["style"] = "display:none";
                this.SetActionType();
                this.SearchWithOperationStatus();
                // Only managers and clerical users can filter by requester; other users also lose
                // the employee name column below.
                EditFilterRequested.Visible = MC.UserData.IsManager || MC.UserData.IsClerical;
                lblFilterRequested.Visible = EditFilterRequested.Visible;
                // Runs after the search, so the caption count reflects the rows just bound.
                this.SetMinMaxDate();
                if (MC.UserData.IsClerical == false && MC.UserData.IsManager == false)
                {
                    ((GridView)this.GrdRequestArchive).Columns[EmployeeNameCol].Visible = false;
                }
            }
            else
            {
                // Checks whether the first request parameter names the close button, and if so
                // hides the panel and unlocks the grid.
                if (this.Page.Request.Params[0].Contains("btnClose"))
                {
                    PnlModal.Attributes["style"] = "display:none";
                    ((WebControl)GrdRequestArchive).Enabled = true;
                }
                else
                {
                    // Controls added with LoadControl are not kept between postbacks. For
                    // postbacks aimed at the named control, the ShowManagerIdea control is rebuilt
                    // from the RequestId stored on the grid, so its events and state can be
                    // restored.
                    if (this.Page.Request.Params["__EVENTTARGET"].Contains("GrdEmployees"))
                    {

                        if (((WebControl)GrdRequestArchive).Attributes["RequestId"] != "")
                        {
                            RequestId = Convert.ToInt32(((WebControl)GrdRequestArchive).Attributes["RequestId"]);
                        }
                        if (RequestId > 0)
                        {
                            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId);
                            if (CurrentRequest != null)
                            {
                                ShowManagerIdeaControl();
                                ((WebControl)GrdRequestArchive).Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        private void ShowManagerIdeaControl()
        {
            var uc = (ShowManagerIdea)LoadControl("~/Employee/UC/ShowManagerIdea.ascx");
            // Builds the ID from the request id, so a control rebuilt on a later postback gets the
            // same ID as before.
            uc.ID = "uc" + RequestId;
            uc.PageMode = PageMode;
            uc.RequestId = RequestId;

            PH_Container.Controls.Add(uc);

            LblDesc.Text = "نمایش نظر مدیر به مجوز درخواست شده شما";
            LblDesc.ToolTip = "";
        }

        private void ShowFlowControl()
        {
            var uc = (ShowFlow)LoadControl("~/Employee/UC/ShowFlow.ascx");
            uc.ID = "uc" + RequestId;
            uc.PageMode = PageMode;
            uc.RequestId = RequestId;

            PH_Container.Controls.Add(uc);
            LblDesc.Text = "نمایش گردش درخواست";
            LblDesc.ToolTip = "";

            // CreateFlow runs after the control is added to the placeholder.
            uc.CreateFlow(RequestId);
        }

        /// <summary>
        /// Runs whenever the grid asks for data. It closes the panel, unlocks the grid and loads
        /// the employee's requests from one year back to one year ahead; SearchWithOperationStatus
        /// then narrows the rows through FilterExpression.
        /// </summary>
        protected void GrdRequestArchive_DataSourceRequested(out DataTable dataSource)
        {
            this.PnlModal.Attributes["style"] = "display:none";
            ((WebControl)GrdRequestArchive).Enabled = true;

            dataSource = WorkFlowsDatabase.Instance.Requests.GetDataByEmployeeNumber(MC.UserData.EmpNo, DateTime.Now.AddYears(-1),DateTime.Now.AddYears(1), null);
        }

        protected void GrdRequestArchive_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The opinion column is hidden at the header and shown again by any data row with a
            // nonzero ReviewsCount. It stays visible only if at least one bound row has reviews.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                ((GridView)GrdRequestArchive).Columns[NazarModirCol].Visible = false;
            }
            else if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null)
            {
                // Rows with six cells or fewer, rows without a DataRowView, and rows without a
                // StartDate are left unformatted.
                if (e.Row.Cells.Count <= 6) { return; };

                var dr = e.Row.DataItem as DataRowView;
                if (dr == null) { return; };
                var startDate = dr["StartDate"].CastDateTimeNullable();

                if (!startDate.HasValue) { return; };

                // A row whose AcceptCode equals 22 is struck through.
                if (dr["AcceptCode"] is DBNull == false && Convert.ToInt16(dr["AcceptCode"]) == Convert.ToInt16(22))
                {
                    e.Row.Style.Add("text-decoration", "line-through");
                }


                // A row is shown in red with an explanatory tooltip when it starts before
                // MC.StartDate and IsFinalApproved is still DBNull.
                if (MC.StartDate != null && (startDate < MC.StartDate.Value && dr["IsFinalApproved"] is DBNull))
                {
                    e.Row.ForeColor = Color.Red;
                    e.Row.Cells[TitleCol].ToolTip = "تاریخ گذشته";
                    e.Row.Cells[StartDateCol].ToolTip = "تاریخ گذشته";
                }

                e.Row.Cells[EmployeeNameCol].Text += string.Format(" - {0}", dr["Emp_No"]);

                e.Row.Cells[StartHourCol].Attributes.Add("dir", "ltr");
                e.Row.Cells[DurationCol].Attributes.Add("dir", "ltr");
                e.Row.Cells[RequestedTimeCol].Attributes.Add("dir", "ltr");

                e.Row.Cells[StartDateCol].Attributes.Add("dir", "rtl");
                var startDatePersian = startDate.Value.ToPersian();
                // The cell shows the Persian day name, a non-breaking space and five characters
                // from index 5 of the short date. For a date string shaped "yyyy/MM/dd", that
                // keeps "MM/dd", and the full string goes in the tooltip.
                e.Row.Cells[StartDateCol].Text = startDatePersian.ToPersianDayName() + "\u00A0" + startDatePersian.ToShortDateString().Substring(5, 5);
                e.Row.Cells[StartDateCol].ToolTip = startDatePersian.ToShortDateString();

                var endDate = dr["EndDate"].CastDateTimeNullable();

                if (endDate != null)
                {
                    e.Row.Cells[5].Attributes.Add("dir", "rtl");
                    var endDatePersian = endDate.Value.ToPersian();
                    e.Row.Cells[EndDateCol].Text = endDatePersian.ToPersianDayName() + "\u00A0" + endDatePersian.ToShortDateString().Substring(5, 5);
                    e.Row.Cells[EndDateCol].ToolTip = endDatePersian.ToShortDateString();
                }

                if (dr["ReviewsCount"].ToString() == "0")
                {
                    var control = e.Row.Cells[NazarModirCol].Controls[1] as Button;
                    if (control != null)
                        control.Visible = false;
                }
                else
                {
                    ((GridView)GrdRequestArchive).Columns[NazarModirCol].Visible = true;
                }

                // Long descriptions are cut: a 60-character text becomes its first 45 characters
                // plus " ...", and the full text moves to the tooltip.
                if (e.Row.Cells[DescriptionCol].Text.Length > 50)
                {
                    e.Row.Cells[DescriptionCol].ToolTip = e.Row.Cells[DescriptionCol].Text;
                    e.Row.Cells[DescriptionCol].Text = e.Row.Cells[DescriptionCol].Text.Substring(0, 45) + " ...";
                }

                // After this call, the start hour, title and duration cells are overwritten with
                // the row's own values.
                RequestHelper.GetDuration(dr);

                e.Row.Cells[StartHourCol].Text = dr["StartHour"].ToString();
                e.Row.Cells[TitleCol].Text = dr["TITLE"].ToString();
                e.Row.Cells[DurationCol].Text = dr["Duration"].ToString();
            }
        }

        /// <summary>
        /// Takes the id from the clicked button's CommandArgument and stores it on the grid. If the
        /// id is not positive, it falls back to the id stored earlier.
        /// </summary>
        protected void BtnSelectRequest_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                RequestId = Convert.ToInt32(button.CommandArgument.Trim());
            }
            if (RequestId > 0)
            {
                ((WebControl)GrdRequestArchive).Attributes.Add("RequestId", RequestId.ToString(CultureInfo.InvariantCulture));
            }
            else if (RequestId < 1 && ((WebControl)GrdRequestArchive).Attributes["RequestId"] != "")
            {
                RequestId = Convert.ToInt32(((WebControl)GrdRequestArchive).Attributes["RequestId"]);

            }
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId);
            if (CurrentRequest != null)
            {
                PnlModal.Attributes["style"] = "display:none";
                ((WebControl)GrdRequestArchive).Enabled = false;

                // The page mode defaults to UnApproved and becomes Approval while IsFinalApproved
                // is null. It becomes AprovalUpManager if the request has also moved up at least
                // once. A request with CardNo 305 and ActionId other than 8 also gets
                // AprovalUpManager, whatever its approval state. For example, a final-approved
                // request with ActionId 3 and CardNo 305 gets AprovalUpManager.
                PageModeEnum pageMode = PageModeEnum.UnApproved;

                if (CurrentRequest.IsFinalApproved == null)
                {
                    pageMode = PageModeEnum.Approval;
                }

                if (pageMode == PageModeEnum.Approval && CurrentRequest.MoveUpCnt > 0)
                {
                    pageMode = PageModeEnum.AprovalUpManager;
                };

                if (CurrentRequest.ActionId != 8 && CurrentRequest.CardNo == 305)
                {
                    pageMode = PageModeEnum.AprovalUpManager;
                }

                // The host gets the loaded request, its id and the chosen mode; the grid stays
                // disabled until it is re-enabled through SetEnableGrid or a rebind.
                On_ShowRequest(sender, new ActionEventArgs(CurrentRequest, RequestId, pageMode));
            }


        }

        /// <summary>
        /// Uses the same store-or-fall-back handling of RequestId as BtnSelectRequest_Click, then
        /// shows the flow control in the opened panel. Nothing happens if the sender is not an
        /// ImageButton.
        /// </summary>
        protected void BtnFlow_Click(object sender, EventArgs e)
        {
            var soureImageButton = sender as ImageButton;
            if (soureImageButton != null)
            {
                RequestId = Convert.ToInt32(soureImageButton.CommandArgument);

                if (RequestId > 0)
                {
                    ((WebControl)GrdRequestArchive).Attributes.Add("RequestId", RequestId.ToString());
                }
                else if (RequestId < 1 && ((WebControl)GrdRequestArchive).Attributes["RequestId"] != "")
                {
                    RequestId = Convert.ToInt32(((WebControl)GrdRequestArchive).Attributes["RequestId"]);

                }
                ShowFlowControl();
                ((WebControl)GrdRequestArchive).Enabled = false;
                PnlModal.Attributes["style"] = "display:inline";

            }
        }

        protected void BtnAdd_Click(object sender, ImageClickEventArgs e)
        {
            ((WebControl)GrdRequestArchive).Enabled = false;
            PnlModal.Attributes["style"] = "display:none";
            // A null request, id 0 and Insert mode ask the host for a new-request form.
            On_ShowRequest(sender, new ActionEventArgs(null, 0, PageModeEnum.Insert));
        }

        /// <summary>
        /// Opens the manager-opinion control in the panel for a request whose id is read from the
        /// button's tooltip.
        /// </summary>
        protected void BtnShowIdea_Click(object sender, EventArgs e)
        {
            var soureButton = sender as Button;
            if (soureButton != null)
            {
                var toolTip = soureButton.ToolTip;
                var arr = toolTip.Split(':');
                // The id is taken from the text between the first and second colon, with a fixed
                // suffix removed and the rest trimmed. For a tooltip like "A: 42" followed by that
                // suffix and ": 3", arr[1] reduces to "42".
                RequestId = Convert.ToInt32(arr[1].Replace("\n تعداد نظر", "").Trim());
            }
            if (RequestId > 0)
            {
                ((WebControl)GrdRequestArchive).Attributes.Add("RequestId", RequestId.ToString(CultureInfo.InvariantCulture));
            }
            else if (RequestId < 1 && ((WebControl)GrdRequestArchive).Attributes["RequestId"] != "")
            {
                RequestId = Convert.ToInt32(((WebControl)GrdRequestArchive).Attributes["RequestId"]);

            }
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId);
            if (CurrentRequest != null)
            {
                ShowManagerIdeaControl();
                ((WebControl)GrdRequestArchive).Enabled = false;
                PnlModal.Attributes["style"] = "display:inline";

            }
        }
        /// <summary>
        /// Deletes every checked row whose RequestIdCol text parses as an integer. deletedCnt
        /// counts the RequestDelete calls made, and notDeletedCnt counts checked rows whose id did
        /// not parse.
        /// </summary>
        protected void BtnDeleteRequest_Click(object sender, ImageClickEventArgs e)
        {
            int deletedCnt = 0;
            int notDeletedCnt = 0;
            foreach (GridViewRow row in ((GridView)GrdRequestArchive).Rows)
            {
                // The check box is looked up as the second control of the selection cell, which
                // matches a template column's layout.
                var chk = row.Cells[SelectedCol].Controls[1] as CheckBox;
                if (chk != null && chk.Checked == true)
                {
                    int requestId;
                    if (int.TryParse(row.Cells[RequestIdCol].Text, out requestId))
                    {
                        MC.RequestDelete(requestId, Page.Request);
                        deletedCnt++;
                    }
                    else
                    {
                        notDeletedCnt++;
                    }
                }
            }
            // If any delete was sent, the grid is reloaded through SetEnableGrid and rows that
            // could not be parsed are reported. If nothing was sent, including when no row was
            // checked, the not-allowed alert is shown.
            if (deletedCnt > 0)
            {
                SetEnableGrid("Delete", true);
                if (notDeletedCnt != 0)
                {
                    ShowAlert(notDeletedCnt + "درخواست حذف نشد");
                }
            }
            else
            {
                ShowAlert("شما مجاز به حذف نمیباشید!");
            }
        }

        protected void BtnFilterDate_Click(object sender, ImageClickEventArgs e)
        {
            this.SearchWithOperationStatus();
        }

        /// <summary>
        /// Passing "OK" makes SetEnableGrid unlock the grid and run the full reload.
        /// </summary>
        protected void BtnRefresh_Click(object sender, ImageClickEventArgs e)
        {
            this.SetEnableGrid("OK", true);
        }

        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetActionType runs before the search because it shows and fills the card list that
            // the filter reads.
            this.SetActionType();
            this.SearchWithOperationStatus();
        }

        protected void EditFilterRequested_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetActionType();
            this.SearchWithOperationStatus();
        }

        /// <summary>
        /// Builds a DataView-style filter and rebinds the grid. For example, if ActionType casts to
        /// 3, card 12 is chosen, the requester filter is "1" and EmpNo is 100, the filter is
        /// "ActionId =3 and Card_No =12 and EMP_NO=100". Card value "0" adds no card condition. A
        /// requester value of "2" keeps only other employees' requests, and any other value adds
        /// nothing.
        /// </summary>
        private void SearchWithOperationStatus()
        {
            string filter = "ActionId =" + ((int)ActionType);
            if (EditCards.Visible == true && string.IsNullOrEmpty(EditCards.SelectedValue) == false && EditCards.SelectedValue != "0")
            {
                if (filter != "")
                {
                    filter += " and ";
                }
                filter += "Card_No =" + EditCards.SelectedValue;
            }

            if (EditFilterRequested.SelectedValue == "1")
            {
                if (filter != "")
                {
                    filter += " and ";
                }
                filter += "EMP_NO=" + MC.UserData.EmpNo;
            }
            else if (EditFilterRequested.SelectedValue == "2")
            {
                if (filter != "")
                {
                    filter += " and ";
                }
                filter += "EMP_NO <> " + MC.UserData.EmpNo;

            }

            GrdRequestArchive.FilterExpression = filter;
            GrdRequestArchive.BindDataSource();
        }

        /// <summary>
        /// Resets the ShowRequest column, the end date column (index 5) and the card filter, then
        /// applies the layout for the action type. Mamoriat and Nakhiriat show the end date, hide
        /// the start hour column (index 6) and load day cards. Mazyat hides the start hour column.
        /// Massarf loads non-day cards. FittYear only renames the start hour column's header.
        /// </summary>
        private void SetActionType()
        {
            ((GridView)GrdRequestArchive).Columns[ShowRequestCol].Visible = false;
            ((GridView)GrdRequestArchive).Columns[5].Visible = false;

            EditCards.Visible = false;
            lblCards.Visible = false;
            switch (ActionType)
            {
                case DalnoroDefinitions.WF.ActionEnum.Mamoriat:
                    LoadEditCards(true);
                    ((GridView)GrdRequestArchive).Columns[6].Visible = false;
                    ((GridView)GrdRequestArchive).Columns[5].Visible = true;
                    break;
                case DalnoroDefinitions.WF.ActionEnum.Nakhiriat:
                    ((GridView)GrdRequestArchive).Columns[6].Visible = false;
                    ((GridView)GrdRequestArchive).Columns[5].Visible = true;
                    LoadEditCards(true);
                    break;
                case DalnoroDefinitions.WF.ActionEnum.Mazyat:
                    ((GridView)GrdRequestArchive).Columns[6].Visible = false;
                    break;
                case DalnoroDefinitions.WF.ActionEnum.Massarf:
                    LoadEditCards(false);
                    break;
                case DalnoroDefinitions.WF.ActionEnum.FittYear:
                    ((GridView)GrdRequestArchive).Columns[6].HeaderText = "مدت زمان";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the card dropdown only while it is empty, so later postbacks keep the user's
        /// choice. The first entry, with CARD_NO 0, is the one SearchWithOperationStatus treats as
        /// no card filter.
        /// </summary>
        private void LoadEditCards(bool isDay)
        {
            EditCards.Visible = true;
            lblCards.Visible = true;
            if (EditCards.Items.Count < 1)
            {
                var dt = WorkFlowsDatabase.Instance.Cards.GetData(OperationsId, isDay);
                var dr = dt.NewRow();
                dr["CARD_NO"] = 0;
                dr["TITLE"] = "نمایش همه";
                dt.Rows.InsertAt(dr, 0);

                EditCards.DataSource = dt;
                EditCards.DataValueField = "CARD_NO";
                EditCards.DataTextField = "TITLE";
                EditCards.DataBind();
                EditCards.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Puts the number of bound rows into the caption, but only when the grid's DataSource is a
        /// DataView with rows. If the caption already has a "(", everything from it is replaced, so
        /// "Requests (5)" with 7 rows becomes "Requests (7)". Otherwise two non-breaking spaces and
        /// the count are appended.
        /// </summary>
        private void SetMinMaxDate()
        {
            var dataview = this.GrdRequestArchive.DataSource as DataView;
            if (dataview != null && dataview.Count > 0)
            {
                var pos = CaptionRequest.IndexOf('(');

                if (pos > -1)
                {
                    LblReqCaption.Text = CaptionRequest.Remove(pos, CaptionRequest.Length - pos) + String.Format("({0})", dataview.Count);
                }
                else
                {
                    LblReqCaption.Text += String.Format("\u00A0\u00A0({0})", dataview.Count);
                }
            }

        }

        /// <summary>
        /// Sets the grid's Enabled state. Any non-empty string sender other than "cancel", in any
        /// case, also reruns setup, filtering and the caption count. A null, non-string or "Cancel"
        /// sender only toggles Enabled.
        /// </summary>
        public void SetEnableGrid(object sender, bool isEnable)
        {
            ((WebControl)GrdRequestArchive).Enabled = isEnable;

            var str = sender as string;

            if (string.IsNullOrEmpty(str) == false && str.ToLower().Equals("Cancel".ToLower()) == false)
            {
                this.SetActionType();
                this.SearchWithOperationStatus();
                this.SetMinMaxDate();
            }

        }

        /// <summary>
        /// Redirects to the chart page. PSD holds the date one year back and PED the date one year
        /// ahead, both in Persian form, and CHC holds ChartType.ByPerson as a short.
        /// </summary>
        protected void BtnShowChart_Click(object sender, EventArgs e)
        {

            var endDate = System.DateTime.Now.AddYears(-1);
            var fromDate = System.DateTime.Now.AddYears(1);
            this.Response.Redirect(String.Format(@"~/Employee/Chart.aspx?PSD={0}&PED={1}&CHC={2}", endDate.ToPersianDate(), fromDate.ToPersianDate(), (short)ChartType.ByPerson));
        }

        #endregion



    }
}
