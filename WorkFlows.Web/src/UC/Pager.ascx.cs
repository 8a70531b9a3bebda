/*
 * Paging bar with page-size and page-number drop-downs and a label holding the total page count. A
 * change in either drop-down raises PageChanged with the chosen size, the page and the total
 * parsed back from the label. Setting TotalPages rebuilds the page list and restores the page
 * remembered in the tooltip. PageChanged is invoked without a null check, so it needs a
 * subscriber.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WorkFlows.Web.UC
{
    public class Pager : UserControl
    {
        private int _totalPages;
        public int CurrentPageNumber { get; set; }

        public int TotalPages
        {
            get => _totalPages;
            set
            {
                // Equal values return early, so the page list is rebuilt only on a real change.
                if (_totalPages == value) return;
                _totalPages = value;
                OnTotalPagesChanged();
            }
        }

        public int CurrentPageSize
        {
            get => Convert.ToInt32(ddlPageSize.SelectedValue);
            // A value missing from the list makes IndexOf(null) return -1, which clears the
            // selection.
            set => ddlPageSize.SelectedIndex = ddlPageSize.Items.IndexOf(ddlPageSize.Items.FindByValue(value.ToString()));
        }

        protected DropDownList ddlPageSize;
        protected DropDownList ddlPageNumber;
        protected Label lblShowRecords;

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack) return;
            lblShowRecords.Text = $" {TotalPages} ";
        }

        #endregion

        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            var eve = new CustomPageChangeArgs();

            eve.CurrentPageSize = Convert.ToInt32(ddlPageSize.SelectedItem.Value);
            // A new page size always restarts at page 1.
            eve.CurrentPageNumber = 1;
            // Label text such as " 7 " parses because Convert.ToInt32 accepts surrounding spaces.
            eve.TotalPages = Convert.ToInt32(lblShowRecords.Text);

            Pager_PageChanged(this, eve);

            ddlPageNumber.Items.Clear();
            // The page list is rebuilt after the event, so it reflects any TotalPages the handler
            // set.
            for (var i = 1; i <= TotalPages; i++)
                ddlPageNumber.Items.Add(i.ToString());

            lblShowRecords.Text = $" {TotalPages} ";
        }

        private void Pager_PageChanged(object sender, CustomPageChangeArgs e)
        {
            PageChanged(sender, e);
        }

        private void OnTotalPagesChanged()
        {
            lblShowRecords.Text = $" {TotalPages} ";
            if (ddlPageNumber.Items.Count == TotalPages) return;

            ddlPageNumber.Items.Clear();
            for (var i = 1; i <= TotalPages; i++)
                ddlPageNumber.Items.Add(i.ToString());
            try
            {
                // Restores the page saved in the tooltip as "…:N" by selecting item N-1. An empty
                // tooltip, or an N past the end, throws into the empty catch, and no item is
                // explicitly selected.
                ddlPageNumber.Items[Convert.ToInt32(ddlPageNumber.ToolTip.Split(':')[1]) - 1].Selected = true;
            }
            catch
            {
            }
        }

        public event CustomDelegateClass.PageChangedEventHandler PageChanged;

        protected void ddlPageNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            var eve = new CustomPageChangeArgs();
            eve.CurrentPageSize = Convert.ToInt32(ddlPageSize.SelectedItem.Value);
            eve.CurrentPageNumber = Convert.ToInt32(ddlPageNumber.SelectedItem.Text);
            // The current page is kept in the tooltip so OnTotalPagesChanged can reselect it after
            // a rebuild.
            ddlPageNumber.ToolTip = "صفحه جاری :" + ddlPageNumber.SelectedItem.Text;

            eve.TotalPages = Convert.ToInt32(lblShowRecords.Text);

            Pager_PageChanged(this, eve);
            lblShowRecords.Text = $" {eve.TotalPages.ToString()} ";
        }
    }
}
