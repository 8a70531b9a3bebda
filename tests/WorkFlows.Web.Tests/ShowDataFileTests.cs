using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using WorkFlows.Model;
using WorkFlows.Tools.Component;
using WorkFlows.Web.Employee.UC;
using Xunit;
using static WorkFlows.Web.Tests.WebTestSupport;

namespace WorkFlows.Web.Tests
{
    public class ShowDataFileTests
    {
        [Fact]
        public void DailyMissionMarksEachDayOfTheRequestAndTheEntryAtItsStartHour()
        {
            HttpContext.Current = null;
            var page = new Page();
            Request("Employee/Requests.aspx");
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("t", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            Bind(page);
            var control = new ShowDataFile { Page = page };
            var grid = Field<GridViewEx>(control, "GrdShowDataFile");
            // The request covers 1400/01/01 and 1400/01/02 and starts at 800, which is 08:00.
            control.CurrentRequest = new RequestRow
            {
                CardNo = (short)CardNumberEnumeration.DailyMission1,
                StartDate = new DateTime(2021, 3, 21),
                EndDate = new DateTime(2021, 3, 22),
                StartHour = 800
            };

            var table = new DataTable();
            table.Columns.Add("ShamsiDate");
            table.Columns.Add("DayType");
            // Ten groups of DF, CardType, CardNo and CardTitle columns, matching GenerateCol(10).
            for (var i = 1; i <= 10; i++)
                foreach (var name in new[] { "DF", "CardType", "CardNo", "CardTitle" })
                    table.Columns.Add(name + i);
            // The dates are out of order, so marking must go by each row's date, not by its
            // position.
            foreach (var date in new[] { "1400/01/02", "1400/01/01", "1400/01/03" })
            {
                var row = table.NewRow();
                row["ShamsiDate"] = date;
                row["DF1"] = "08:00";
                table.Rows.Add(row);
            }
            grid.DataSource = table.DefaultView;
            Call(control, "GenerateCol", 10);

            // Builds a data row with one cell per grid column and raises the grid's row-data-bound
            // handler on it.
            GridViewRow Bound(int index)
            {
                var row = new GridViewRow(index, index, DataControlRowType.DataRow, DataControlRowState.Normal) { DataItem = table.DefaultView[index] };
                for (var i = 0; i < grid.Columns.Count; i++)
                    row.Cells.Add(new TableCell());
                Call(control, "GrdShowDataFile_RowDataBound", grid, new GridViewRowEventArgs(row));
                return row;
            }

            var second = Bound(0);
            // 1400/01/02 lies inside the request, so its day cell is marked. It is not the start
            // day, so its entry is not.
            Assert.Equal("selectedDataFileCell2", second.Cells[1].CssClass);
            Assert.Equal("", second.Cells[2].CssClass);
            var first = Bound(1);
            Assert.Equal("selectedDataFileCell2", first.Cells[1].CssClass);
            // On the start day, the entry at 08:00 matches the start hour and is marked.
            Assert.Equal("selectedDataFileCell", first.Cells[2].CssClass);
            // 1400/01/03 lies after the request and is left unmarked.
            Assert.Equal("", Bound(2).Cells[1].CssClass);
        }
    }
}
