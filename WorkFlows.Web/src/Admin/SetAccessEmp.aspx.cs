/*
 * Lets an administrator pick a card in EditCards and move employees between two grids:
 * GrdFreeEmployees lists employees who hold a WFEmpNotAccessCards record for that card, and
 * GrdUnFreeEmployees lists those who do not. The add and delete buttons delete or insert these
 * records, either for the checked rows or for everyone. Each grid fetches its own rows through its
 * DataSourceRequested handler using CardNo, so every change is followed by rebinding both grids.
 * Binding the first grid also stores its row count in btnSaveCommon.CommandArgument and rebuilds
 * the related-cards list, and the save button and checkbox handlers read that stored count back
 * later. Separate search boxes build a filter expression for each grid.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Convert = System.Convert;

namespace WorkFlows.Web.Admin
{
    public partial class SetAccessEmp : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The card list must be bound first, because CardNo and EditCards.SelectedItem,
                // which both grid handlers and the tooltips use, read its selection.
                LoadEditCards();
                GrdFreeEmployees.BindDataSource();
                GrdUnFreeEmployees.BindDataSource();
                SetBtnToolTipAndCommonCards();
                // Stays hidden until a related card is checked in
                // chb_RalatedCards_SelectedIndexChanged.
                btnSaveCommon.Visible = false;
            }
        }

        private void LoadEditCards()
        {
            EditCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetActiveCard();
            EditCards.DataValueField = "Card_No";
            EditCards.DataTextField = "Title";
            EditCards.DataBind();
        }

        /// <summary>
        /// Selected card number, or -1 when nothing is selected or the selected value is empty, so
        /// the data calls always get a number.
        /// </summary>
        private short CardNo
        {
            get
            {
                return EditCards.SelectedIndex >= 0 && EditCards.SelectedValue != "" ? Convert.ToInt16(EditCards.SelectedValue) : (short)-1;
            }
        }

        /// <summary>
        /// Both grids are rebound for the new card; binding GrdFreeEmployees also refreshes the
        /// related-cards list and its stored count.
        /// </summary>
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrdFreeEmployees.BindDataSource();
            GrdUnFreeEmployees.BindDataSource();
            SetBtnToolTipAndCommonCards();
        }

        private void SetBtnToolTipAndCommonCards()
        {
            // Each of the four move buttons gets the selected card's title in its tooltip.
            BtnDel.ToolTip = "سلب صدور درخواست " + EditCards.SelectedItem.Text + " از انتخاب شده ها";
            BtnDelAll.ToolTip = "سلب صدور درخواست " + EditCards.SelectedItem.Text + " از همه پرسنل";

            btnAdd.ToolTip = "مجوز صدور درخواست " + EditCards.SelectedItem.Text + " به انتخاب شده ها";
            btnAddAll.ToolTip = "مجوز صدور درخواست " + EditCards.SelectedItem.Text + " به همه پرسنل";
        }

        /// <summary>
        /// Shows the related-cards panel only when the revoked grid has rows; with a count of zero
        /// the panel is hidden and the list is left unchanged.
        /// </summary>
        private void ManageCommon(int totalCount)
        {
            divCommon.Visible = true;
            if (totalCount == 0)
            {
                divCommon.Visible = false;
                return;
            }
            Fillchb_RalatedCards( totalCount);
        }

        private void Fillchb_RalatedCards(int totalCount)
        {
            chb_RalatedCards.Items.Clear();
            var tbl = WorkFlowsDatabase.Instance.WFEmpNotAccessCards.GetCommonCards(CardNo);
            chb_RalatedCards.DataSource = tbl;

            chb_RalatedCards.DataTextField = "FullTitle";
            chb_RalatedCards.DataValueField = "Card_No";
            chb_RalatedCards.DataBind();

            // Removes each related card whose TotalCount and CommonCount both equal the revoked
            // count for this card, so only cards whose counts differ remain. With totalCount 5, a
            // row with TotalCount 5 and CommonCount 5 is removed, while a row with TotalCount 7
            // and CommonCount 5 stays. A value that fails to parse counts as 0.
            foreach (System.Data.DataRow row in tbl.Rows)
            {
                int cmnCount;
                int.TryParse(row["CommonCount"].ToString(), out cmnCount);
                int ttlCount;
                int.TryParse(row["TotalCount"].ToString(), out ttlCount);
                var item = chb_RalatedCards.Items.FindByValue(row["Card_No"].ToString());
                if (AllEqual(ttlCount, cmnCount, totalCount))
                    chb_RalatedCards.Items.Remove(item);
            }

            divCommon.Visible = true;
            lblCommonCards.Visible = true;
            // When every card has been removed, the panel and label are hidden and the label text
            // is not updated.
            if (chb_RalatedCards.Items.Count == 0)
            {
                divCommon.Visible = false;
                lblCommonCards.Visible = false;
                return;
            }
            lblCommonCards.Text = "مجوزهای مشابه" + "  '" + EditCards.SelectedItem.Text + "' :";
        }
        /// <summary>
        /// Returns true when every value equals the first one by Equals, and also for a null or
        /// empty array. AllEqual(5, 5, 5) is true; AllEqual(7, 5, 5) is false.
        /// </summary>
        public bool AllEqual<T>(params T[] values)
        {
            return values == null || values.Length == 0 || values.All(v => v.Equals(values[0]));
        }

        /// <summary>
        /// Besides supplying the rows, this handler records the row count as text in
        /// btnSaveCommon.CommandArgument ("0" when there are no rows) and adds it to the caption.
        /// It then rebuilds the related-cards panel from that count, so every rebind of this grid
        /// keeps the count and the list in step.
        /// </summary>
        protected void GrdFreeEmployees_DataSourceRequested(out System.Data.DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.WFEmpNotAccessCards.GetFreeEmployee(CardNo);
            GrdFreeEmployees.Caption = "پرسنلی که درخواست" + " " + EditCards.SelectedItem.Text + " " + "ازآنها سلب شده";
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                btnSaveCommon.CommandArgument = dataSource.Rows.Count.ToString();
                GrdFreeEmployees.Caption = GrdFreeEmployees.Caption + " (" + btnSaveCommon.CommandArgument + ")";
                ManageCommon( dataSource.Rows.Count);
            }
            else
            {
                btnSaveCommon.CommandArgument = "0";
                ManageCommon( 0);
            }
        }

        protected void GrdUnFreeEmployees_DataSourceRequested(out System.Data.DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.WFEmpNotAccessCards.GetUnFreeEmployee(CardNo);
            GrdUnFreeEmployees.Caption = "پرسنلی" + " " + "که مجازند" + " " + "برای" + "  " + EditCards.SelectedItem.Text +
                                         " " + "درخواست صادر کنند";
        }

        /// <summary>
        /// Grants the card to each checked employee in the revoked grid by deleting that employee's
        /// record. The checkbox is read as the second control of the first cell, and the employee
        /// number as the text of the second cell, so the grid columns must keep that layout. The
        /// grids are rebound only if at least one row was checked.
        /// </summary>
        protected void btnAdd_Click(object sender, ImageClickEventArgs e)
        {
            var anyGranted = false;
            foreach (GridViewRow gRow in GrdFreeEmployees.Rows)
            {
                if (((CheckBox)gRow.Cells[0].Controls[1]).Checked)
                {
                    WorkFlowsDatabase.Instance.WFEmpNotAccessCards.Delete(CardNo, Convert.ToInt32(gRow.Cells[1].Text));
                    anyGranted = true;
                }
            }

            if (!anyGranted) return;
            GrdFreeEmployees.BindDataSource();
            GrdUnFreeEmployees.BindDataSource();
        }

        /// <summary>
        /// Works like btnAdd_Click but on the permitted grid: it inserts a record for each checked
        /// employee, which moves that employee to the revoked grid.
        /// </summary>
        protected void btnDel_Click(object sender, ImageClickEventArgs e)
        {
            var anyRevoked = false;
            foreach (GridViewRow gRow in GrdUnFreeEmployees.Rows)
            {
                if (((CheckBox)gRow.Cells[0].Controls[1]).Checked)
                {
                    WorkFlowsDatabase.Instance.WFEmpNotAccessCards.Insert(CardNo, Convert.ToInt32(gRow.Cells[1].Text));
                    anyRevoked = true;
                }
            }
            if (!anyRevoked) return;
            GrdFreeEmployees.BindDataSource();
            GrdUnFreeEmployees.BindDataSource();
        }

        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            // Builds a filter in DataColumn expression syntax from the filled search boxes. Each
            // clause is wrapped in parentheses and joined with "and", and empty boxes add nothing.
            // Emp_No is converted to a string so it can be matched with like, and single quotes in
            // the number are doubled. With only the number 12 entered, the result is "(
            // Convert(Emp_No,'System.String') like '%12%' )".
            var filterExp = string.IsNullOrEmpty(EditEmName.Text) ? "" : "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmName.Text, "like", "Name") + " )";
            filterExp += string.IsNullOrEmpty(EditEmNo.Text) ? "" : (string.IsNullOrEmpty(filterExp) ? "( Convert(Emp_No,'System.String') like '%" + EditEmNo.Text.Replace("'", "''") + "%'" : " and " + "(Convert(Emp_No,'System.String') like '%" + EditEmNo.Text.Replace("'", "''") + "%'") + " )";
            filterExp += string.IsNullOrEmpty(EditEmFamily.Text) ? "" : (string.IsNullOrEmpty(filterExp) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY") : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily.Text, "like", "FAMILY")) + " )";
            filterExp += string.IsNullOrEmpty(EditSection.Text) ? "" : (string.IsNullOrEmpty(filterExp) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection.Text, "like", "TITLE") : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection.Text, "like", "TITLE")) + " )";
            GrdFreeEmployees.FilterExpression = filterExp;
            // The same string is also stored in the grid's Attributes, which a WebControl keeps in
            // its view state.
            GrdFreeEmployees.Attributes["FilterExpression"] = filterExp;
            GrdFreeEmployees.BindDataSource();
        }

        /// <summary>
        /// Uses the same filter construction as BtnSearchEmp_Click, reading this grid's own search
        /// boxes and applying the result to the permitted grid.
        /// </summary>
        protected void BtnSearchEmp0_Click(object sender, ImageClickEventArgs e)
        {
            var filterExp = string.IsNullOrEmpty(EditEmName0.Text) ? "" : "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmName0.Text, "like", "Name") + " )";
            filterExp += string.IsNullOrEmpty(EditEmNo0.Text) ? "" : (string.IsNullOrEmpty(filterExp) ? "(Convert(Emp_No,'System.String') like '%" + EditEmNo0.Text.Replace("'", "''") + "%'" : " and " + "(Convert(Emp_No,'System.String') like '%" + EditEmNo0.Text.Replace("'", "''") + "%'") + " )";
            filterExp += string.IsNullOrEmpty(EditEmFamily0.Text) ? "" : (string.IsNullOrEmpty(filterExp) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily0.Text, "like", "FAMILY") : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmFamily0.Text, "like", "FAMILY")) + " )";
            filterExp += string.IsNullOrEmpty(EditSection0.Text) ? "" : (string.IsNullOrEmpty(filterExp) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection0.Text, "like", "TITLE") : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(EditSection0.Text, "like", "TITLE")) + " )";
            GrdUnFreeEmployees.FilterExpression = filterExp;
            GrdUnFreeEmployees.Attributes["FilterExpression"] = filterExp;
            GrdUnFreeEmployees.BindDataSource();
        }

        protected void BtnDelAll_Click(object sender, ImageClickEventArgs e)
        {
            // InsertAll returns an affected-row count, and the grids are rebound only when that
            // count is positive.
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.InsertAll(CardNo) > 0)
            {
                GrdFreeEmployees.BindDataSource();
                GrdUnFreeEmployees.BindDataSource();
            }
        }

        protected void btnAddAll_Click(object sender, ImageClickEventArgs e)
        {
            // Does the reverse of BtnDelAll_Click: DeleteAll clears the card's records for
            // everyone, with the same rebind rule.
            if (WorkFlowsDatabase.Instance.WFEmpNotAccessCards.DeleteAll(CardNo) > 0)
            {
                GrdFreeEmployees.BindDataSource();
                GrdUnFreeEmployees.BindDataSource();
            }
        }

        /// <summary>
        /// Copies the current card's revocations to each checked related card through
        /// InsertByCommon and adds up the counts those calls return.
        /// </summary>
        protected void btnSaveCommon_Click(object sender, EventArgs e)
        {
            int line = 0;
            foreach (ListItem item in chb_RalatedCards.Items)
            {
                if (item.Selected)
                {
                    var cardNo = Convert.ToInt16(item.Value);
                   line +=  WorkFlowsDatabase.Instance.WFEmpNotAccessCards.InsertByCommon(CardNo, cardNo );
                }
            }

            if (line > 0)
            {
                // Rebuilds the related list with the count stored at the last bind, so cards whose
                // counts now match drop out. The alert below is shown even when nothing was
                // inserted.
                int.TryParse(btnSaveCommon.CommandArgument, out var outResult);
                ManageCommon( outResult);
            }


            ShowAlert("عملیات انجام شد");
        }

        protected void chb_RalatedCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save button is shown only while at least one related card is checked. Its
            // tooltip lists the checked titles, each cut before its first '(', together with the
            // stored revoked count.
            var selectedCards = chb_RalatedCards.Items.OfType<ListItem>().Where(c => c.Selected).ToList();
            if (selectedCards.Any())
            {
                btnSaveCommon.Text = "یکسان سازی با " + EditCards.SelectedItem.Text;
                btnSaveCommon.Visible = true;
                string clist = string.Join(" و\r\n", selectedCards.Select(c => c.Text.Split('(')[0]).ToList());
                int.TryParse(btnSaveCommon.CommandArgument, out var outResult);
                btnSaveCommon.ToolTip = string.Format("کلیه افراد سلب شده از  {0} ( {1} نفر ) \\r\\n برای {2} نیز سلب اختیار شوند", EditCards.SelectedItem.Text, outResult, clist);

            }
            else
            {
                btnSaveCommon.Visible = false;
            }
        }

    }
}
