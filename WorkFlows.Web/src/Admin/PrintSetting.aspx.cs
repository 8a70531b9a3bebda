/*
 * Maintains print settings, each made of an action, a header name and text content, listed in
 * rptPritSetting. The form has two modes held in ViewState as IsEdit: insert, and edit, where
 * btnSave.CommandArgument holds the id being updated. A repeater Edit command loads a row into the
 * form and switches to edit mode. Every refill of the list through FillrptPritSetting resets the
 * form to insert mode through NewData. Line breaks are stored as "<br />" and turned back into
 * newlines when a row is loaded for editing.
 */
using System;
using System.Web;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Admin
{
    public partial class
        PrintSetting : BasePage
    {
        bool IsEdit
        {
            get
            {
                // The cast needs a value already stored; NewData on the first load and the
                // repeater handler both set it before btnSave reads it.
                return ((bool)ViewState["IsEdit"]);
            }
            set
            {
                ViewState["IsEdit"] = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                LoadEditActions();
                FillrptPritSetting();
            }
        }
        void FillrptPritSetting()
        {
            rptPritSetting.DataSource = WorkFlowsDatabase.Instance.PrintSeting.Get();
            rptPritSetting.DataBind();
            // Runs after every successful save and delete as well, so the form never keeps an old
            // id.
            NewData();


        }
        void LoadEditActions()
        {
            EditActions.DataSource = WorkFlowsDatabase.Instance.Action.GetAction();
            EditActions.DataValueField = "ActionId";
            EditActions.DataTextField = "Fdesc";
            EditActions.DataBind();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (IsEdit)
            {
                // Updates the row whose id the Edit command stored; on failure the form keeps its
                // values and stays in edit mode.
                if (WorkFlowsDatabase.Instance.PrintSeting.Update(Convert.ToInt32(EditActions.SelectedValue), EditHeaderName.Text, EditContext.Text.Replace("\n", "<br />"), Convert.ToInt32(btnSave.CommandArgument)))
                {

                    FillrptPritSetting();
                    lblError.Text = "با موفقیت ثبت شد";
                }
                else
                {
                    lblError.Text = "خطا در ثبت اطلاعات";
                }


            }
            else
            {
                if (WorkFlowsDatabase.Instance.PrintSeting.Insert(Convert.ToInt32(EditActions.SelectedValue), EditHeaderName.Text, EditContext.Text.Replace("\n", "<br />")))
                {

                    FillrptPritSetting();
                    lblError.Text = "با موفقیت ثبت شد";
                }
                else
                {
                    lblError.Text = "خطا در ثبت اطلاعات";
                }

            }
        }
        protected void rptPritSetting_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
        {
            // Items with no argument are ignored; an argument that does not parse leaves
            // PrintSetingId at 0.
            if (String.IsNullOrEmpty(e.CommandArgument.ToString()))
                return;
            int PrintSetingId;
            int.TryParse(e.CommandArgument.ToString(), out PrintSetingId);

            // Set to false first so that any command other than Edit leaves the form in insert
            // mode.
            IsEdit = false;
            if (e.CommandName.Equals("Delete"))
            {
                if (WorkFlowsDatabase.Instance.PrintSeting.Delete(PrintSetingId))
                {
                    FillrptPritSetting();
                    lblError.Text = "با موفقیت حذف شد";
                }
                else
                    lblError.Text = "خطا در حذف اطلاعات";

            }
            if (e.CommandName.Equals("Edit"))
            {
                IsEdit = true;
                var row = WorkFlowsDatabase.Instance.PrintSeting.Get(PrintSetingId);
                EditActions.SelectedValue = row["ActionId"].ToString();
                EditHeaderName.Text = row["HeaderName"].ToString();
                // Reverses the save-time conversion so the text box shows real line breaks.
                EditContext.Text = row["Context"].ToString().Replace("<br />", "\n");
                btnSave.CommandArgument = PrintSetingId.ToString();
                btnSave.Text = "ثبت تغییرات";

            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            NewData();
        }

        private void NewData()
        {
            IsEdit = false;
            btnSave.CommandArgument = string.Empty;
            btnSave.Text = "ثبت اطلاعات";
            EditHeaderName.Text = string.Empty;
            EditContext.Text = string.Empty;
            EditActions.SelectedIndex = -1;
        }
    }
}
