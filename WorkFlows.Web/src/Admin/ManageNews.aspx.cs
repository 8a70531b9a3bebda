using System;
using WorkFlows.Tools;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Admin
{
    public partial class ManageNews : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GrdNews.BindDataSource();
            }
        }

        protected void GrdNews_DataSourceRequested(out System.Data.DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.News.GetNews();
        }

        /// <summary>
        /// NewsId is stored in BtnCancel.CommandArgument, and BtnSave_Click reads the id back from
        /// there when editing.
        /// </summary>
        protected void GrdNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GrdNews.SelectedDataKey != null && GrdNews.SelectedDataKey.Values != null)
            {
                EditLead.Text = GrdNews.SelectedDataKey.Values["Lead"].ToString();
                EditNewsValue.Text = GrdNews.SelectedDataKey.Values["News"].ToString();
                var dt = Convert.ToDateTime(GrdNews.SelectedDataKey.Values["StartDate"]);
                EditStartDate.DateSelect = dt.DateToStr();
                dt = Convert.ToDateTime(GrdNews.SelectedDataKey.Values["EndDate"]);
                EditEndDate.DateSelect = dt.DateToStr();
                EditIsActive.Checked = Convert.ToBoolean(GrdNews.SelectedDataKey.Values["IsActive"]);
                BtnCancel.CommandArgument = GrdNews.SelectedDataKey.Values["NewsId"].ToString();
            }
            BtnDelete.Visible = true;
            tblInsertData.Visible = true;
            BtnSave.CommandArgument = "Edit";
            BtnSave.Text = "ثبت تغییرات";
            lblErr.Visible = false;
        }

        protected void BtnAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            tblInsertData.Visible = true;
            BtnDelete.Visible = false;
            BtnSave.CommandArgument = "Insert";
            BtnSave.Text = "    ثبت    ";
            lblErr.Visible = false;
            ResetEditors();
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            if (GrdNews.SelectedDataKey != null)
            {
                if (GrdNews.SelectedDataKey.Values == null)
                    return;
                var id = Convert.ToInt32(GrdNews.SelectedDataKey.Values["NewsId"]);
                if (WorkFlowsDatabase.Instance.News.Delete(id))
                {
                    GrdNews.BindDataSource();
                    tblInsertData.Visible = false;

                }
                else SetErr("ناموفق انجام شد");
            }
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            bool result;

            // The button's CommandArgument is "Edit" after a row is selected and "Insert" after
            // Add. If the stored id cannot be parsed, gid is 0.
            if (BtnSave.CommandArgument == "Edit")
            {
                int gid;
                int.TryParse(BtnCancel.CommandArgument, out gid);
                // Single quotes in the news body are replaced with double quotes before saving, on
                // both insert and update.
                result = WorkFlowsDatabase.Instance.News.Update(gid, EditLead.Text, EditNewsValue.Text.Replace("'", "\""), EditStartDate.Date,
                    EditEndDate.Date, EditIsActive.Checked);
            }
            else
            {
                result = WorkFlowsDatabase.Instance.News.Insert(EditLead.Text, EditNewsValue.Text.Replace("'", "\""), EditStartDate.Date,
                    EditEndDate.Date, EditIsActive.Checked);
            }

            if (result)
            {
                GrdNews.BindDataSource();
                tblInsertData.Visible = false;

            }
            else SetErr("ناموفق انجام شد");

        }

        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            tblInsertData.Visible = false;
        }

        #region ResetEditors
        private void ResetEditors()
        {
            BtnCancel.CommandArgument = "";
            EditLead.Text = "";
            EditNewsValue.Text = "";
            EditStartDate.DateSelect = ShDate.CurrentDateStr();
            EditEndDate.DateSelect = ShDate.CurrentDateStr();
            EditIsActive.Checked = false;
        }
        #endregion

        private void SetErr(string err)
        {
            lblErr.Visible = true;
            lblErr.Text = err;
        }
    }
}
