/*
 * Maintains vehicle types through a grid and a single title field, using insert and edit modes:
 * BtnSave.CommandArgument holds the mode and BtnCancel.CommandArgument holds the selected
 * VehicleId. A delete is refused while a request still uses the type, and that refusal is shown in
 * lblErr. Save or delete failures appear as a browser alert instead.
 */
using System;
using System.Data;
using System.Web.UI;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using System.Web.UI.WebControls;

namespace WorkFlows.Web.Admin
{
    public partial class VehicleType : BasePage
    {
        #region Funtion

        /// <summary>
        /// Reports through a client-side alert registered with ScriptManager, so the message
        /// appears once the page is back in the browser rather than in lblErr.
        /// </summary>
        private void SetErr(string err)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(),"Key", "alert('"+ err + "');", true);
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GrdBaseInfo.BindDataSource();
            }
        }

        /// <summary>
        /// Besides supplying the grid's rows, resets the form to insert mode, so each rebind after
        /// a save or delete clears the selection.
        /// </summary>
        protected void GrdBaseInfo_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.VehicleType.GetData();
            BtnDelete.Visible = BtnCancel.Visible = false;
            BtnSave.CommandArgument = "Insert";
            BtnSave.Text = "ثبت اطلاعات";
            lblErr.Visible = false;
            lblErr.Text = string.Empty;
            EditBaseValue.Text = string.Empty;
        }

        protected void GrdBaseInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GrdBaseInfo.SelectedDataKey != null && GrdBaseInfo.SelectedDataKey.Values != null)
            {
                EditBaseValue.Text = GrdBaseInfo.SelectedDataKey.Values["Title"].ToString();
                BtnCancel.CommandArgument = GrdBaseInfo.SelectedDataKey.Values["VehicleId"].ToString();
            }
            BtnCancel.Visible = BtnDelete.Visible = true;
            BtnSave.CommandArgument = "Edit";
            BtnSave.Text = "ثبت تغییرات";
            lblErr.Visible = false;
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // A VehicleId still used by a request blocks deletion. Otherwise Delete must return a
            // count above zero for the grid to rebind, and zero or less raises the failure alert.
            if (GrdBaseInfo.SelectedDataKey != null && GrdBaseInfo.SelectedDataKey.Values != null)
            {
                int ID = Convert.ToInt32(GrdBaseInfo.SelectedDataKey.Values["VehicleId"]);

                if (WorkFlowsDatabase.Instance.VehicleType.IsExistInRequest(ID))
                {
                    lblErr.Visible = true;
                    lblErr.Text = "شما قادر به حذف نمی باشید";
                    return;
                }

                if (WorkFlowsDatabase.Instance.VehicleType.Delete(ID) > 0)
                {
                    GrdBaseInfo.BindDataSource();
                    return;
                }
                SetErr("ناموفق انجام شد");
            }
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            // Update reuses the VehicleId stored at selection. Either call returning zero or more
            // counts as success, and a negative result raises the failure alert.
            var result = -1;
            if (BtnSave.CommandArgument == "Edit")
                result = WorkFlowsDatabase.Instance.VehicleType.Update(Convert.ToInt32(BtnCancel.CommandArgument), EditBaseValue.Text);
            else
                result = WorkFlowsDatabase.Instance.VehicleType.Insert(EditBaseValue.Text);
            if (result >= 0)
            {
                GrdBaseInfo.BindDataSource();
                return;
            }
            SetErr("ناموفق انجام شد");
        }

        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            EditBaseValue.Text = string.Empty;
            BtnDelete.Visible = BtnCancel.Visible = false;
            BtnSave.CommandArgument = "Insert";
            BtnSave.Text = "ثبت اطلاعات";
            lblErr.Visible = false;
        }
    }
}
