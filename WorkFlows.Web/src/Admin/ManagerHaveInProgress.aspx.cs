/*
 * Lists managers who have pending requests and emails them reminders, either one at a time by
 * selecting a grid row or in bulk for the rows whose checkboxes are ticked. The list can be
 * narrowed by a minimum pending count and by a manager name or employee number. Rows without an
 * email are highlighted and lose their checkbox. Both sending paths share SendMail, which reads
 * the manager's data from the grid's data keys.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.Admin
{
    public partial class ManagerHaveInProgress : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                GrdManagerHaveInProgress.BindDataSource();
        }

        /// <summary>
        /// Besides supplying rows, rebuilds the caption with the row count. When some managers have
        /// an empty or null Email, it appends that count after four non-breaking spaces, so 12 rows
        /// with 3 missing emails give a caption ending in (12) followed by (3).
        /// </summary>
        protected void GrdManagerHaveInProgress_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = GetData();
            lblInfo.Text = string.Empty;
            GrdManagerHaveInProgress.Caption = "کارتابل های حاوی درخواست";
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                GrdManagerHaveInProgress.Caption = string.Format("کارتابل های حاوی درخواست ({0})", dataSource.Rows.Count);
                int unMailCount = dataSource.Select("Email='' or Email is null").Length;
                if (unMailCount > 0)
                    GrdManagerHaveInProgress.Caption +=  string.Format("\u00A0\u00A0\u00A0\u00A0مدیران بدون ایمیل ({0})", unMailCount);
            }
        }

        private DataTable GetData()
        {
            // Covers the span from Mc.StartDate up to six months after the current time.
            var endDate = DateTime.Now.AddMonths(6);
            return WorkFlowsDatabase.Instance.Requests.GetManagerHaveInProgress(Mc.StartDate.Value, endDate);
        }

        protected void GrdManagerHaveInProgress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a row sends the reminder straight away, and the send result is not shown.
            if (GrdManagerHaveInProgress.SelectedDataKey != null &&
                GrdManagerHaveInProgress.SelectedDataKey.Values != null)
            {
                SendMail(GrdManagerHaveInProgress.SelectedDataKey.Values);
            }
        }

        #region private Method

        /// <summary>
        /// Needs the grid's data keys to include FullName, Gender, Email and cnt. Gender 2 picks
        /// the second salutation and any other value the first. The body is an HTML table with the
        /// Persian text right-to-left above the English text left-to-right. Both link to
        /// RequestsList.aspx?RS=0 on the host of the current request, and the method returns
        /// whatever Requests.SendMail reports.
        /// </summary>
        private bool SendMail(IDictionary dataKey)
        {
            var fullName = dataKey["FullName"].ToString();
            var gender = Convert.ToByte(dataKey["Gender"]);
            var email = dataKey["Email"].ToString();
            var count = dataKey["cnt"].ToString();
            var fa = "جناب آقای " + fullName;
            if (gender == 2)
                fa = "سرکار خانم " + fullName;
            var bodyfa = fa +
                         "<br />با سلام و احترام<br /><br />در کارتابل گردش کار شما ، تعداد " + count +
                         " درخواست بررسی نشده وجود دارد. لطفا ازطریق  <a href='http://" + Request.Url.Authority +
                         "/Employee/RequestsList.aspx?RS=0' style='color: blue'>کارتابل</a> نسبت به تایید و یا رد آنها اقدام فرمایید <br />با تشکر   .";
            var bodyen = "Dear " + fullName + " <br/>You have some pending requests in your DALNOROWeb portal which need to be approved or rejected.<br />Please open your <a href='http://" + Request.Url.Authority + "/Employee/RequestsList.aspx?RS=0' style='color: blue'>DALNOROWeb</a> page <br />Regards <br />DALNOROWeb Team";
            var body = "<table  style='direction: rtl;float: right;font-family:tahoma'><tr><td>" + bodyfa +
                       "</td></tr><tr><td><br/></td></tr><tr><td style='direction: ltr' >" + bodyen +
                       "</td></tr></table>";
            return WorkFlowsDatabase.Instance.Requests.SendMail(email, "وضعیت کارتابل شما", body);
        }

        #endregion

        #region Oprator

        protected void BtnFilter_Click(object sender, ImageClickEventArgs e)
        {
            // Builds a DataTable-style filter expression. For count 5 and manager text 12 it
            // becomes cnt >=5 AND (name condition OR (Convert(Emp_No,'System.String') like
            // '%12%')), where the name condition comes from
            // UtilitiesTools.GetFarsiAlternatesFiletr. Single quotes in the manager text are
            // doubled in the employee-number part so they stay inside the literal.
            var filter = string.Empty;
            if (!string.IsNullOrEmpty(EditCount.Text))
                filter = "cnt >=" + EditCount.Text;
            if (!string.IsNullOrEmpty(editManager.Text))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND";
                filter += " (" +
                    UtilitiesTools.GetFarsiAlternatesFiletr(editManager.Text, "like", "FullName", typeof(string));
                filter += " OR (Convert(Emp_No,'System.String') like '%" + editManager.Text.Replace("'", "''") + "%'))";
            }
            GrdManagerHaveInProgress.FilterExpression = filter;
            GrdManagerHaveInProgress.Attributes["FilterExpression"] = filter;
            GrdManagerHaveInProgress.BindDataSource();
        }

        protected void btnSendMail_Click(object sender, EventArgs e)
        {
            lblInfo.Text = string.Empty;
            int successCount = 0, sendErorrCount = 0;
            // Only ticked rows that have a data key are counted. A sent row gets a check mark and
            // a green name cell, and a failed one gets a cross and a red row. The summary shows
            // ticked rows (sent plus failed) next to rows sent, for example 4 and 3.
            foreach (GridViewRow row in GrdManagerHaveInProgress.Rows)
                if (((CheckBox) row.Cells[0].Controls[1]).Checked)
                {
                    var dataKey = GrdManagerHaveInProgress.DataKeys[row.RowIndex];
                    if (dataKey != null)
                    {
                        if (SendMail(dataKey.Values))
                        {
                            successCount += 1;
                            row.Cells[1].Text = "✔\u00A0" + row.Cells[1].Text;
                            row.Cells[1].ForeColor = Color.Green;
                        }
                        else
                        {
                            sendErorrCount += 1;
                            row.Cells[1].Text = "✘\u00A0" + row.Cells[1].Text;
                            row.ForeColor = Color.Red;
                        }
                    }
                }
            lblInfo.Text = string.Format("تعداد انتخابی {0} - تعداد ایمیل ارسال شده {1}", successCount + sendErorrCount,
                successCount);
        }

        #endregion

        protected void GrdManagerHaveInProgress_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Appends the employee number to the name cell. Rows with no email hide the checkbox
            // that btnSendMail_Click reads at Cells[0].Controls[1], so they cannot be picked for
            // bulk mail, and they are drawn in dark red.
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null)
            {
                var item = e.Row.DataItem as DataRowView;
                if (item == null)
                    return;
                e.Row.Cells[1].Text += string.Format(" - {0}", item["Emp_No"]);
                if (string.IsNullOrEmpty(item["Email"].ToString()))
                {
                    e.Row.Cells[0].Controls[1].Visible = false;
                    e.Row.ForeColor = Color.DarkRed;
                }
            }
        }
    }
}
