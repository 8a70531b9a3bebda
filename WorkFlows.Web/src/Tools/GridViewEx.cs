using System.Data;
using System.Web.UI.WebControls;

namespace WorkFlows.Tools.Component
{
    /// <summary>Asks the page for the rows a <see cref="GridViewEx"/> shows.</summary>
    public delegate void DataSourceRequestedEventHandler(out DataTable dataSource);

    /// <summary>
    /// A GridView that gets its rows from its DataSourceRequested handler on each BindDataSource and
    /// shows them through a DataView that applies FilterExpression (a DataView row filter) and the
    /// current sort; paging and header sorting rebind it.
    /// </summary>
    public class GridViewEx : GridView
    {
        public event DataSourceRequestedEventHandler DataSourceRequested;

        public string FilterExpression
        {
            get { return (string)ViewState["FilterExpression"] ?? string.Empty; }
            set { ViewState["FilterExpression"] = value; }
        }

        public string CurrentSortExpression
        {
            get { return (string)ViewState["CurrentSortExpression"] ?? string.Empty; }
            set { ViewState["CurrentSortExpression"] = value; }
        }

        public SortDirection CurrentSortDirection
        {
            get { return (SortDirection?)ViewState["CurrentSortDirection"] ?? SortDirection.Ascending; }
            set { ViewState["CurrentSortDirection"] = value; }
        }

        /// <summary>
        /// Rows are requested again on every bind and nothing is cached. With no handler, or a null
        /// table, the grid binds empty. Filter and sort are set on the table's DefaultView, which
        /// changes it for anyone else using that view.
        /// </summary>
        public void BindDataSource()
        {
            DataTable dataSource = null;
            DataSourceRequested?.Invoke(out dataSource);
            if (dataSource != null)
            {
                var view = dataSource.DefaultView;
                // An empty filter shows all rows. An invalid expression throws from RowFilter.
                view.RowFilter = FilterExpression;
                view.Sort = string.IsNullOrEmpty(CurrentSortExpression)
                    ? string.Empty
                    : CurrentSortExpression + (CurrentSortDirection == SortDirection.Ascending ? " ASC" : " DESC");
                DataSource = view;
            }
            else
            {
                DataSource = null;
            }
            DataBind();
        }

        protected override void OnPageIndexChanging(GridViewPageEventArgs e)
        {
            // The base call raises PageIndexChanging, where a page handler may cancel the change.
            base.OnPageIndexChanging(e);
            if (e.Cancel)
                return;
            PageIndex = e.NewPageIndex;
            BindDataSource();
        }

        protected override void OnSorting(GridViewSortEventArgs e)
        {
            base.OnSorting(e);
            if (e.Cancel)
                return;
            // Must run before CurrentSortExpression is overwritten, since it compares against the
            // old column. Clicking the same column while ascending gives descending; a new column,
            // or one already descending, gives ascending.
            CurrentSortDirection = CurrentSortExpression == e.SortExpression && CurrentSortDirection == SortDirection.Ascending
                ? SortDirection.Descending
                : SortDirection.Ascending;
            CurrentSortExpression = e.SortExpression;
            BindDataSource();
        }
    }
}
