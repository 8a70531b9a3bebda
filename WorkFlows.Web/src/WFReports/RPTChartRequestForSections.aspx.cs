/*
 * Builds a chart page that counts workflow requests per card for one section, over either a month
 * range or a week range. On the first load, Page_Load fills the section list (with an added "all"
 * entry), the card checklist and the month and year pickers, and later postbacks keep those
 * choices. A button click runs ShowReport, which reads FromDate, ToDate and Cards from the
 * controls. GetCountRequestForSectionsReport then picks the month or week query and passes its
 * rows to CreateReport.GetChart for the web viewer.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using MD.PersianDateTime;
using Stimulsoft.Report;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.WFReports
{
    public partial class RPTChartRequestForSections : BasePage
    {
        #region Event Handlers
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only on the first request, so posted selections are kept on
            // postbacks; filling them again would append the month and year items a second time.
            if (!IsPostBack)
            {
                lblErr.Text = "";
                FillEditSections();
                FillEditCards();
                FillDate();
            }
        }

        #endregion
        #region Private Methods

        private void FillEditSections()
        {
            EditSections.DataSource = WorkFlowsDatabase.Instance.Sections.GetData();
            EditSections.DataTextField = "TITLE";
            EditSections.DataValueField = "SEC_NO";
            EditSections.DataBind();
            // The "all" entry is inserted after DataBind, which clears existing items before
            // binding; when it is chosen, its value "-1" reaches the query as the section number.
            EditSections.Items.Insert(0, new ListItem("همه", "-1"));
        }

        private void FillDate()
        {
            ListItem item;
            for (int i = 1; i < 13; i++)
            {
                // The same ListItem object is added to all three month lists; its value is the
                // month number 1 to 12 and its text is the name at index i-1.
                item = new ListItem(ShDate.LongMonthNames[i - 1], i.ToString());
                EditMonthFrom.Items.Add(item);
                EditMonthTo.Items.Add(item);
                EditMonthWeek.Items.Add(item);
            }

            // IndexOf matches items by both text and value, so this new item finds the current
            // month only if CurrentMonthName returns the same text as the list entry.
            item = new ListItem(ShDate.CurrentMonthName(), ShDate.CurrentMonth().ToString());
            EditMonthFrom.SelectedIndex = EditMonthFrom.Items.IndexOf(item);
            EditMonthTo.SelectedIndex = EditMonthTo.Items.IndexOf(item);
            EditMonthWeek.SelectedIndex = EditMonthWeek.Items.IndexOf(item);

            // This adds twenty years, newest first: the current year plus 10 down to the current
            // year minus 9, because the loop stops before -10.
            for (short i = 10; i > -10; i--)
            {
                var year = (ShDate.CurrentYear() + i).ToString();
                item = new ListItem(year, year);
                EditYearMonthFrom.Items.Add(item);
                EditYearMonthTo.Items.Add(item);
                EditYearWeek.Items.Add(item);
            }

            // The current year sits at index 10 of each year list and is found here by matching
            // both its text and value.
            item = new ListItem(ShDate.CurrentYear().ToString(), ShDate.CurrentYear().ToString());
            EditYearWeek.SelectedIndex = EditYearWeek.Items.IndexOf(item);
            EditYearMonthFrom.SelectedIndex = EditYearMonthFrom.Items.IndexOf(item);
            EditYearMonthTo.SelectedIndex = EditYearMonthTo.Items.IndexOf(item);
        }

        private void FillEditCards()
        {
            EditCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetCardsUseWf();
            EditCards.DataTextField = "TITLE";
            EditCards.DataValueField = "CARD_NO";
            EditCards.DataBind();
        }
        #endregion

        #region Public Properties
        
        public List<int> Cards
        {
            get
            {
                var result = new List<int>();
                // Only checked cards are returned, in list order; with none checked the result is
                // an empty list.
                foreach (ListItem item in EditCards.Items)
                {
                    if (item.Selected)
                    {
                        result.Add(item.Value.ToInt32());
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Month mode starts on day 1 of the chosen month. Week mode starts at (week-1)*7+1. Week 1
        /// gives day 1; week 2 gives day 8; week 3 gives day 15.
        /// </summary>
        private PersianDateTime FromDate
        {
            get
            {
                if (Rb_ShowMonth.Checked)
                    return new PersianDateTime(EditYearMonthFrom.Text.ToInt32(), EditMonthFrom.Text.ToInt32(), 1);
                var day = (Convert.ToInt32(EditFromWeek.SelectedItem.Text) - 1) * 7 + 1;
                return new PersianDateTime(EditYearWeek.Text.ToInt32(), EditMonthWeek.Text.ToInt32(), day);
            }
        }

        /// <summary>
        /// Month mode ends on day 1 of the "to" month. Week mode adds toWeek*7-1 days to day 1 of
        /// the chosen month, so it ends on the last day of that week, which the report query
        /// includes. Example: to week 3 adds 20 days and ends on day 21.
        /// </summary>
        private PersianDateTime ToDate
        {
            get
            {
                if (Rb_ShowMonth.Checked)
                    return new PersianDateTime(EditYearMonthTo.Text.ToInt32(), EditMonthTo.Text.ToInt32(), 1);
                // Both week bounds read the same year and month controls, so only EditToWeek moves
                // the end; AddDays carries into the next month if the offset passes the month's
                // length.
                var day = Convert.ToInt32(EditToWeek.SelectedItem.Text) * 7 - 1;
                return new PersianDateTime(EditYearWeek.Text.ToInt32(), EditMonthWeek.Text.ToInt32(), 1).AddDays(day);
            }
        }

        #endregion

        private void ShowReport()
        {
            lblErr.Text = "";
            // SelectedValue is empty when nothing is selected, such as when the list has no items;
            // the "all" item carries "-1" and passes this check.
            if (EditSections.SelectedValue == "")
            {
                lblErr.Text = "بخشی انتخاب نشده!";
                return;
            }

            // FromDate and ToDate are recomputed from the controls on every read, here once for
            // the query range and again for the subtitle text.
            var report1 = GetCountRequestForSectionsReport(FromDate.ToDateTime(), ToDate.ToDateTime(),
                Rb_ShowMonth.Checked, EditSections.SelectedValue.ToInt32(), Cards, 
                "آمار بخش", $"از {FromDate.ToShortDateString()} تا {ToDate.ToShortDateString()}");
            StiWebViewer1.Report = report1;
        }

        protected void BtnShowReport_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            ShowReport();
        }

        public StiReport GetCountRequestForSectionsReport(DateTime startDate, DateTime endDate, 
            bool isShowMonth, int secNo, List<int> cards,  
            string reportTitle, string reportSubTitle, 
            bool pageBreakAfterPerInfo = true, 
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            // Any failure while building the chart, including in the query, comes back as an error
            // report for the viewer instead of an exception.
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                // result starts as ascending by Emp_No, and GetSortCondition may overwrite it
                // through the ref parameter.
                var result = new[] { "ASC", "Emp_No" };
                BaseService.GetSortCondition(ReportsGroupByItemEnum.Employee, reportsOrderByItem, ascending, ref result);
                var sortData1 = new[] { "ASC", "Month", result[0], result[1] };
                var reportCells = new List<ReportCell>();
                reportCells.Add(new ReportCell {Title = "تعداد", DataBoundName = "CountReq"});

                // Both branches chart the Cnt column by card (Card_No, CardTitle); only the query
                // and the period column, PersianYearMonth or PersianYearWeek, differ.
                if (isShowMonth)
                {
                  return CreateReport.GetChart(WorkFlowsDatabase.Instance.Report.GetCountRequestInMonthForSections(startDate, endDate, secNo, cards),
                     "PersianYearMonth", "Cnt", "Card_No", "CardTitle", reportTitle, reportSubTitle);
                }

                return CreateReport.GetChart(WorkFlowsDatabase.Instance.Report.GetCountRequestInWeekForSections(startDate, endDate, secNo, cards),
                     "PersianYearWeek", "Cnt", "Card_No", "CardTitle", reportTitle, reportSubTitle);
            }
            catch (Exception exp)
            {
                return CreateReport.GetErrorReport(exp, reportTitle, reportSubTitle);
            }
        }
    }
}
