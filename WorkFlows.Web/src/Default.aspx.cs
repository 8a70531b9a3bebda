/*
 * Shows the signed-in user's notifications and exposes static page methods for script calls. On
 * first load, a user with a positive EmpNo gets notifications bound to a repeater, and the left
 * panel shows only if something in it is visible. The page methods take one string, often split on
 * "#" with the first segment as the key, and most catch any failure and return an empty string,
 * null or an empty RequestCountRow instead.
 */
using System;
using System.Data.OleDb;
using System.IO;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Web.Services;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts;
using System.IO.Compression;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using Resources;

namespace WorkFlows.Web
{
    public partial class _Default : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                divQuotation.Visible = false;
                if (Mc.UserData.EmpNo > 0)
                {
                    SetNewsAndQuotation();
                }
            }
        }

        protected override void OnError(EventArgs e)
        {
            // Stores the exception where Err.aspx reads it on its first load, then sends the user
            // there.
            Session["LastException"] = Context.Server.GetLastError();
            Response.Redirect("~/Err.aspx");
            base.OnError(e);
        }

        private void SetNewsAndQuotation()
        {
            // divQuotation is forced hidden here, so divLeft's visibility follows the repeater
            // having at least one item.
            divQuotation.Visible = false;
            newsRepeater.DataSource = WorkFlowsDatabase.Instance.Notification.GetNotification(Mc.UserData.EmpNo);
            newsRepeater.DataBind();
            newsRepeater.Visible = newsRepeater.Items.Count > 0;
            if (newsRepeater.Visible || divQuotation.Visible)
            {
                divLeft.Visible = true;
            }
            else
            {
                divLeft.Visible = false;
            }
        }

        [WebMethod]
        public static string GetMessage(string tracking_num)
        {
            try
            {
                // Only the text before the first "#" is used and must parse as a double; otherwise
                // the catch returns an empty string.
                var texttrack = tracking_num.Split('#')[0];
                var mc = new MainCls();
                // Without a StartDate the window begins 120 days ago. Rows are joined with no
                // separator; NAME "A", FAMILY "B", cnt 3, TITLE "T" gives "A - B 3 " +
                // Resource.Request + " T " + Resource.Have.
                return WorkFlowsDatabase.Instance.Requests.GetNewRequest( Convert.ToDouble(texttrack), mc.StartDate ?? DateTime.Now.AddDays(-120))
                    .Rows.Cast<DataRow>()
                    .Aggregate(string.Empty,
                        (current, dr) =>
                            current +
                            string.Format("{0} - ", dr["NAME"]) + dr["FAMILY"] + " " + dr["cnt"] + " " + Resource.Request +
                            " " + dr["TITLE"] + " " + Resource.Have);
            }
            catch
            {
                return string.Empty;
            }
        } 

        [WebMethod]
        public static RequestCountRow GetKartableCount(string tracking_num)
        {
            try
            {
                var texttrack = tracking_num.Split('#')[0];
                // The second "#" segment is the action type; input without "#" throws here and
                // yields an empty RequestCountRow.
                var stractionType = tracking_num.Split('#')[1];
                return WorkFlowsDatabase.Instance.Requests.GetSubmitCount(texttrack, stractionType, 0);
            }
            catch
            {
                return new RequestCountRow();
            }
        }

        [WebMethod]
        public static string GetMessageParallel(string tracking_num)
        {
            try
            {
                var texttrack = tracking_num.Split('#')[0];
                // Same text layout as GetMessage, but the key parses as an Int32 and no start date
                // is passed.
                return 
                    WorkFlowsDatabase.Instance.ParallelApprove.GetNewRequest(Convert.ToInt32(texttrack))
                        .Rows.
                        Cast<DataRow>().Aggregate(string.Empty,
                            (current, dr) =>
                                current + (dr["NAME"] + " - " + dr["FAMILY"] + " " + dr["cnt"] + " " + Resource.Request +
                                           " " + dr["TITLE"] + " " + Resource.Have));
            }
            catch
            {
                return string.Empty;
            }
        }

        [WebMethod]
        public static string GetDropDownDataWM(string name)
        {
            if (string.IsNullOrEmpty(name.Trim()))
                return null;
            // Limits results to active employees with IsCut 0 whose Name or Family contains the
            // text; the numeric branch calls Or with an Emp_No condition as well.
            var mainCriteria =
                Criteria<DtoWorkflowEmployeeSummaryInformation>.True().And(row => row.Sys_Active, OperatorEnum.Equal,
                    true).And(row => row.IsCut, OperatorEnum.Equal, 0);
            var subCriteria =
                Criteria<DtoWorkflowEmployeeSummaryInformation>.False().Or(row => row.Name, OperatorEnum.Contain, name).
                    Or(row => row.Family, OperatorEnum.Contain, name);
            int result;
            if (int.TryParse(name, out result))
                subCriteria.Or(row => row.Emp_No, OperatorEnum.Contain, result);
            var criteria = mainCriteria.And(subCriteria);
            // Only the first page of 20 rows, ordered by Emp_No, is fetched.
            var pagginationRequest =
                new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>
                {
                    Criteria = criteria,
                    PaginationData = new PaginationData { ItemsPerPage = 20, PageNumber = 1 },
                    SortCondition = SortCondition<DtoWorkflowEmployeeSummaryInformation>.OrderBy(emp => emp.Emp_No)
                };

            try
            {
                var tbl = WorkFlowsDatabase.Instance.Employee.GetPersonelData(pagginationRequest);
                // DataSet.GetXml names each row element after its table, so rows appear as Table0
                // elements.
                tbl.TableName = "Table0";
                var data = new DataSet();
                data.Tables.Add(tbl);
                return data.GetXml();
            }
            catch
            {
                return null;
            }
        }

        [WebMethod]
        public static string GetHelpLink(string tracking_num)
        {
            // The argument must be an absolute URL; only the file name of its path is looked up,
            // so ".../Forms/Requests.aspx?x=1" gives "Requests.aspx". If the lookup returns
            // "Req.aspx", the link is "../WebHelp/index.htm#page=Req.htm".
            var uriaddress = new Uri(tracking_num);
            string fileName = System.IO.Path.GetFileName(uriaddress.LocalPath);
            string helpPageName = WorkFlowsDatabase.Instance.Help.GetHelpPageName(fileName);
            return "../WebHelp/index.htm#page=" + helpPageName.Replace(".aspx", ".htm");
        }

        [WebMethod]
        public static string GetTakerInfo(string tracking_num)
        {
            try
            {
                if (string.IsNullOrEmpty(tracking_num))
                    return string.Empty;
                MainCls mc = new MainCls();
                DtoWorkflowEmployeeSummaryInformation dt = null;
                int result;
                // A number is looked up as an employee or personnel number, returning empty when
                // it is the user's own EmpNo or PersNo; other text is searched as a name or
                // family.
                if (int.TryParse(tracking_num, out result))
                {
                    if (mc.UserData.EmpNo == result)
                        return string.Empty;
                    if (mc.UserData.PersNo == result)
                        return string.Empty;
                    dt = WorkFlowsDatabase.Instance.Employee.GetDataByEmpNoOrPersNo(result);
                }
                else
                {
                    dt = WorkFlowsDatabase.Instance.Employee.GetDataByNameOrFamily(tracking_num);
                }
                if (dt != null)
                {
                    // FamilyName "X", SectionTitle "Sales" and Emp_No 77 give "X- " +
                    // Resource.Section + ":Sales#77", with a leading "*" when the employee's
                    // Sec_No differs from the user's.
                    var title = $"{dt.FamilyName}- {Resource.Section}:{dt.SectionTitle}#{dt.Emp_No}";
                    if (mc.UserData.SecNo != dt.Sec_No)
                    {
                        title = "*" + title;
                    }
                    return title;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
