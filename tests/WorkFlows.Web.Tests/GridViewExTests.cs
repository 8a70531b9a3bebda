using System.Data;
using System.Web.UI.WebControls;
using WorkFlows.Tools.Component;
using Xunit;

namespace WorkFlows.Web.Tests
{
    public class GridViewExTests
    {
        private class Grid : GridViewEx
        {
            /// <summary>
            /// OnSorting is protected, so a subclass exposes it to the test.
            /// </summary>
            public void Sort(string expression) => OnSorting(new GridViewSortEventArgs(expression, SortDirection.Ascending));
        }

        private static DataTable Requests()
        {
            var table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Minutes", typeof(int));
            table.Rows.Add("a", 30);
            table.Rows.Add("b", 90);
            table.Rows.Add("c", 60);
            return table;
        }

        [Fact]
        public void BindShowsTheFilteredRowsAndHeaderClicksToggleTheSort()
        {
            var grid = new Grid { FilterExpression = "Minutes > 40" };
            var asked = 0;
            grid.DataSourceRequested += (out DataTable rows) => { asked++; rows = Requests(); };
            // GridView throws on a sort that no handler takes, so an empty handler is attached.
            grid.Sorting += (s, e) => { };

            // The filter Minutes > 40 drops the 30, and the first sort is ascending, which leaves
            // 60 then 90.
            grid.Sort("Minutes");
            var view = (DataView)grid.DataSource;
            Assert.Equal(new object[] { 60, 90 }, new object[] { view[0]["Minutes"], view[1]["Minutes"] });

            // A second sort on the same column toggles to descending. Each sort asks for the data
            // again, so two sorts mean two requests.
            grid.Sort("Minutes");
            view = (DataView)grid.DataSource;
            Assert.Equal(SortDirection.Descending, grid.CurrentSortDirection);
            Assert.Equal(90, view[0]["Minutes"]);
            Assert.Equal(2, asked);
        }
    }
}
