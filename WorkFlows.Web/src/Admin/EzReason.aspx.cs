/*
 * Maintains a list of reasons, each with a title and a numeric reason code, through one grid and
 * one edit form. Selecting a grid row fills the form and switches it to edit mode, while rebinding
 * the grid or pressing cancel puts it back in insert mode. BtnSave.CommandArgument holds the mode
 * ("Insert" or "Edit") and BtnCancel.CommandArgument holds the Id of the row being edited, so both
 * must be set before BtnSave_Click runs.
 */
using System;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using System.Web.UI.WebControls;

namespace WorkFlows.Web.Admin
{
    public partial class EzReason : BasePage
    {
        #region Methods

        /// <summary>
        /// A null or empty message leaves lblErr as it is, so callers can pass an error text that
        /// may be empty without blanking the label.
        /// </summary>
        private void SetErr(string err)
        {
            if (Dalnoro.Common.StringMethods.IsNullOrEmpty(err))
                return;
            lblErr.Visible = true;
            lblErr.Text = err;
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                GrdBaseInfo.BindDataSource();
        }

        /// <summary>
        /// Besides supplying the grid's rows, resets the form to insert mode with empty fields and
        /// a hidden error, so a rebind after a save or delete leaves no stale selection behind.
        /// </summary>
        protected void GrdBaseInfo_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.EzReason.GetData();
            BtnDelete.Visible = BtnCancel.Visible = false;
            BtnSave.CommandArgument = "Insert";
            BtnSave.Text = "ثبت اطلاعات";
            lblErr.Visible = false;
            lblErr.Text = string.Empty;
            EditBaseValue.Text = string.Empty;
            EditReasonCode.Text = string.Empty;
        }

        protected void GrdBaseInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row's Title, ReasonCode and Id data keys feed the form, and the Id is parked in
            // BtnCancel.CommandArgument for BtnSave_Click to update.
            if (GrdBaseInfo.SelectedDataKey?.Values != null)
            {
                this.EditBaseValue.Text = GrdBaseInfo.SelectedDataKey.Values["Title"].ToString();
                this.EditReasonCode.Text = GrdBaseInfo.SelectedDataKey.Values["ReasonCode"].ToString();
                this.BtnCancel.CommandArgument = GrdBaseInfo.SelectedDataKey.Values["Id"].ToString();
            }
            BtnCancel.Visible = BtnDelete.Visible = true;
            BtnSave.CommandArgument = "Edit";
            BtnSave.Text = "ثبت تغییرات";
            lblErr.Visible = false;
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            if (GrdBaseInfo.SelectedDataKey?.Values == null)
                return;
            int id = GrdBaseInfo.SelectedDataKey.Values["Id"].CastInt();
            // Reasons already referenced by a request are never deleted, so existing requests keep
            // a valid reason. A request keeps the reason code in its ezReasonId, so the code is checked.
            if (WorkFlowsDatabase.Instance.EzReason.IsExistInRequest(GrdBaseInfo.SelectedDataKey.Values["ReasonCode"].CastInt()))
            {
                SetErr("شما قادر به حذف نمی باشید");
                return;
            }
            WorkFlowsDatabase.Instance.EzReason.Delete(id);
            GrdBaseInfo.BindDataSource();
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                lblErr.Visible = false;
                // Edit updates the row whose Id was stored at selection, and any other mode
                // inserts a new reason. A result Id of zero or more counts as success and rebinds
                // the grid, which clears the form. A negative Id shows the generic failure
                // message, and any exception is shown through Err.GetExeptionError.
                var result = (BtnSave.CommandArgument == "Edit" ? WorkFlowsDatabase.Instance.EzReason.Update(BtnCancel.CommandArgument.CastInt(), EditReasonCode.Text.CastInt(), EditBaseValue.Text) :
                    WorkFlowsDatabase.Instance.EzReason.Insert(EditReasonCode.Text.CastInt(), EditBaseValue.Text));
                if (result.Id >= 0)
                {
                    GrdBaseInfo.BindDataSource();
                    return;
                }
                SetErr("ناموفق انجام شد");
            }
            catch (Exception ex)
            {
                SetErr(Err.GetExeptionError(ex));
            }
        }

        /// <summary>
        /// Returns to insert mode without rebinding the grid.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            this.EditBaseValue.Text = string.Empty;
            BtnDelete.Visible = BtnCancel.Visible = false;
            BtnSave.CommandArgument = "Insert";
            BtnSave.Text = "ثبت اطلاعات";
            lblErr.Visible = false;
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Default.aspx");
        }
    }
}
