/*
 * Builds a Stimulsoft report of workflow requests for a date range and a chosen action, optionally
 * filtered by acceptance code, final-approval state and the sections picked in SelectSections1. On
 * the first request the page clears and fills the action list and sets a default date range. The
 * show button reads the filters and calls GetRequest. GetRequest picks the report columns by
 * action id, pulls rows from the report DAL, and copies them into a typed table with display text
 * for the codes. It then hands that table to CreateReport, and any exception produces an error
 * report instead.
 */
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Tools;
using Dalnoro.Report.Base;
using Dalnoro.Common;
using UtilitiesTools = WorkFlows.Tools.UtilitiesTools;
using Dalnoro.Report;

namespace WorkFlows.Web.WFReports
{
    public partial class RPTRequest : BasePage
    {
        #region Form Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Editors and the action list are set up only on the first request, so postbacks keep
            // the user's selections.
            if (!IsPostBack)
            {
                // ResetEditors empties Dl_Actions, so it has to run before FillDl_Actions binds
                // the active actions, not after it.
                ResetEditors();
                FillDl_Actions();
            }

        }

        private void FillDl_Actions()
        {
            // The list shows Fdesc and posts back ActionId, which ShowReport converts to the
            // actionId passed to GetRequest.
            Dl_Actions.DataSource = WorkFlowsDatabase.Instance.Action.GetActiveAction();
            Dl_Actions.DataTextField = "Fdesc";
            Dl_Actions.DataValueField = "ActionId";
            Dl_Actions.DataBind();
        }

        #endregion
        #region Procedure

        private void ResetEditors()
        {
            Dl_Actions.Items.Clear();
            EditToDate.DateSelect = ShDate.CurrentDateStr();
            // The from-date is the first day of the previous month: on 15 March it becomes 1 March
            // minus one month, which is 1 February; in January, AddMonths(-1) rolls back to 1
            // December of the prior year.
            EditFromDate.DateSelect = ShDate.DateToStr(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1) , true);
        }


        private void ShowReport()
        {


            // A dropdown value below zero leaves the filter null, so GetRequest gets no
            // acceptance-code restriction; zero or above is cast to AcceptCodeEnum.
            AcceptCodeEnum? acceptCode = null;
            if (ddl_AcceptCode.SelectedValue.CastInt() >= 0)
            {
                acceptCode = (AcceptCodeEnum)ddl_AcceptCode.SelectedValue.CastInt();
            }
            // Final approval follows the same rule: a negative value means no filter, and any
            // other value is cast to FinalApprovedEnum.
            FinalApprovedEnum? finalApproved = null;
            if (ddl_IsFinalApproved.SelectedValue.CastInt() >= 0)
            {
                finalApproved = (FinalApprovedEnum)ddl_IsFinalApproved.SelectedValue.CastInt();
            }

            // Dl_Actions.SelectedValue is parsed with Convert.ToInt32, and the selected item's
            // text becomes the subtitle.
            StiReport stiReport = GetRequest(
                    startDate: ShDate.StrToDate(EditFromDate.DateSelect),
                    endDate: ShDate.StrToDate(EditToDate.DateSelect),
                    actionId: Convert.ToInt32(Dl_Actions.SelectedValue),
                    acceptCode: acceptCode,
                    finalApproved: finalApproved,
                    reportTitle: "گزارش درخواست ها",
                    reportSubTitle: Dl_Actions.SelectedItem.Text
                );
            // Assigning the report to the viewer displays it, whether it is the real report or the
            // error report GetRequest returns on failure.
            StiWebViewer1.Report = stiReport;

        }

        #endregion
        #region handle Event

        protected void BtnShowReport_Click(object sender, ImageClickEventArgs e)
        {
            ShowReport();
        }



        #endregion

        /// <summary>
        /// Grouping and ordering default to none, with an ascending sort and a page break after
        /// each person's info; ShowReport relies on all of these defaults.
        /// </summary>
        public StiReport GetRequest(DateTime startDate, DateTime endDate,int? actionId, AcceptCodeEnum? acceptCode, FinalApprovedEnum? finalApproved, string reportTitle,
                   string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                   ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            try
            {
                // The logo is set on CreateReport before building, so it appears on this report.
                CreateReport.Logo = Mc.CompanyLogo;
                string[] sortColumnDirection = new string[1] { "" };

                // GetSortCondition receives the array by ref and fills it from the group and order
                // choices; its first two entries are then extended with ASC and MiladyStartDate to
                // form the sort passed to CreateReport.
                BaseService.GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortColumnDirection);
                string[] sortColumnDirection2 = new string[] { sortColumnDirection[0],
                    sortColumnDirection[1], 
                    "ASC", 
                    "MiladyStartDate" };


                // This is the table the report binds to: Date holds the StartDate value as text,
                // while MiladyStartDate keeps a DateTime used as the final sort key.
                DataTable dtRequets = new DataTable("DtoRequets");
                dtRequets.Columns.Add("Emp_No", typeof(long));
                dtRequets.Columns.Add("Pers_No", typeof(long));
                dtRequets.Columns.Add("NameFamily", typeof(string));
                dtRequets.Columns.Add("SectionTitle", typeof(string));
                dtRequets.Columns.Add("CardTitle", typeof(string));
                dtRequets.Columns.Add("Date", typeof(string));
                dtRequets.Columns.Add("Duration", typeof(string));
                dtRequets.Columns.Add("AcceptCode", typeof(string));
                dtRequets.Columns.Add("FinalApprove", typeof(string));
                dtRequets.Columns.Add("MiladyStartDate", typeof(DateTime));
                dtRequets.Columns.Add("EzReasonTitle", typeof(string));
                dtRequets.Columns.Add("Description", typeof(string));
                dtRequets.Columns.Add("DeviceWentTitle", typeof(string));
                dtRequets.Columns.Add("DeviceBackTitle", typeof(string));
                // These base columns are shared by every action; the widths are the sizes passed
                // to CreateReport for each cell.
                List<ReportCell> reportCells = new List<ReportCell>
            {
                new ReportCell(){DataBoundName = "Line", Width=1},
                new ReportCell(){DataBoundName = "Emp_No" ,Width=1.5},
                new ReportCell() { DataBoundName = "NameFamily" ,Width=3.5},
                new ReportCell() { DataBoundName = "SectionTitle" ,Width=3.5},
                new ReportCell() { DataBoundName = "CardTitle" ,Width=4.2},
                new ReportCell() { DataBoundName = "Date" ,Width=1.7},
                new ReportCell() { DataBoundName = "Duration" ,Width=1.5},
                new ReportCell() { DataBoundName = "AcceptCode",Width=2}
                   };

                // Action ids 5 and 13 add EzReasonTitle, 2 and 9 add the two device columns, and
                // any other id adds Description; every branch adds FinalApprove and docks its last
                // cell to the right.
                if (actionId == 5 || actionId == 13)
                {
                    reportCells.Add(new ReportCell() { DataBoundName = "FinalApprove", Width = 2, Title = "وضعیت" });
                    reportCells.Add(new ReportCell() { DataBoundName = "EzReasonTitle", Title = "دلیل اضافه کار", Width = 2, DockStyle = StiDockStyle.Right });

                }
                else if (actionId == 2 || actionId == 9)
                {
                    reportCells.Add(new ReportCell() { DataBoundName = "FinalApprove", Width = 2, Title = "وضعیت" });
                    reportCells.Add(new ReportCell() { DataBoundName = "DeviceWentTitle", Title = "وسیله رفت", Width = 2 });
                    reportCells.Add(new ReportCell() { DataBoundName = "DeviceBackTitle", Title = "وسیله برگشت", Width = 2, DockStyle = StiDockStyle.Right });
                }
                else
                {
                    reportCells.Add(new ReportCell() { DataBoundName = "FinalApprove", Width = 2, DockStyle = StiDockStyle.Right, Title = "وضعیت" });
                    reportCells.Add(new ReportCell() { DataBoundName = "Description", Title = "توضیحات", Width = 2, DockStyle = StiDockStyle.Right });

                }

                // get data
                DataTable dt = WorkFlowsDatabase.Instance.Report.GetRequest(
                    startDate,
                    endDate,
                    actionId,
                    acceptCode,
                    finalApproved,
                    SelectSections1.SeletedSecNo
                    );

                // CreateGroupCell is called with the still-empty target table and the cell list,
                // both by ref, before any row is copied.
                BaseService.CreateGroupCell(ref reportCells, ref dtRequets, reportsGroupByItem, pageBreakAfterPerInfo);

                // Each source row is mapped by column name; the source columns Employee, Title and
                // StartDate land in NameFamily, CardTitle and Date.
                foreach (DataRow row in dt.Rows)
                {
                    DataRow nRow = dtRequets.NewRow();
                    nRow["Emp_No"] = row["Emp_No"];
                    nRow["NameFamily"] = row["Employee"];
                    nRow["SectionTitle"] = row["SectionTitle"];
                    nRow["CardTitle"] = row["Title"];
                    nRow["Date"] = row["StartDate"];
                    nRow["Duration"] = row["Duration"];
                    nRow["EzReasonTitle"] = row["EzReasonTitle"];
                    // Description is cut to 50 characters: an 80-character text keeps its first 50
                    // characters, while a 30-character text is kept whole.
                    string description = row["Description"].ToString();
                    if (description.IsNotDbNull())
                        nRow["Description"] = description.Length > 50 ? description.Substring(0, 50) : description;
                    nRow["DeviceWentTitle"] = row["DeviceWentTitle"];
                    nRow["DeviceBackTitle"] = row["DeviceBackTitle"];
                    // A null AcceptCode is treated as 0; the enum member's name is then used as a
                    // resource key, so the cell shows resource text rather than the number.
                    var acceptCodetemp = row["AcceptCode"].CastIntNullable();
                    if (acceptCodetemp == null)
                        acceptCodetemp = 0;
                    nRow["AcceptCode"] = ResourcesHelper.GetMessageFromResource(((AcceptCodeEnum)acceptCodetemp).ToString());
                    // A null IsFinalApproved becomes 2 before the same enum-name-to-resource
                    // lookup is applied.
                    var isFinalApprovedtemp = row["IsFinalApproved"].CastIntNullable();
                    if (isFinalApprovedtemp == null)
                        isFinalApprovedtemp = 2;
                    nRow["FinalApprove"] = ResourcesHelper.GetMessageFromResource(((FinalApprovedEnum)isFinalApprovedtemp).ToString());
                    nRow["MiladyStartDate"] = row["MiladyStartDate"];

                    dtRequets.Rows.Add(nRow);
                }
                // This flag is set on the shared BaseService before building, so the title is
                // shown on the first page.
                BaseService.ShowTitleInFirstPage = true;
                // The filled table, the chosen cells, sortColumnDirection2 and the page-break
                // choice all go to CreateReport together.
                StiReport stiReport = CreateReport.GetReportWithDataTable
                    (dt: dtRequets,
                    reportCells: reportCells,
                    reportTitle: reportTitle,
                    reportSubTitle: reportSubTitle,
                    sortColumnDirection: sortColumnDirection2,
                    pageBreakAfterPerInfo: pageBreakAfterPerInfo
                    );

                return stiReport;
            }
            catch (Exception ex)
            {
                // Any failure above, such as a cast or DAL error, returns an error report with the
                // same titles instead of throwing to the page.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }




    }
}
