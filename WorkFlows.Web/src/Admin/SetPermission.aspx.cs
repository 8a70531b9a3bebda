/*
 * Shows every card type from WFCardType in the GrdAction grid and lets an administrator edit one
 * row at a time through the grid's edit, cancel and update events. Each event sets EditIndex and
 * rebinds, and the grid then refetches its rows through GrdAction_DataSourceRequested. Saving
 * reads the edited row's controls into a WFCardTypeRow and writes it with Update. Row binding
 * shows the attachment checkboxes only for a fixed set of card types.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;
using sq = WorkFlows.SqlDal.WorkFlowsDatabase;

namespace WorkFlows.Web.Admin
{
    public partial class SetPermission : BasePage
    {
        #region init
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GrdAction.BindDataSource();
            }
        }
        #endregion

        protected void GrdAction_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = sq.Instance.WFCardType.GetAll();
        }

        protected void GrdAction_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Setting -1 leaves edit mode, and the rebind redraws every row read-only.
            GrdAction.EditIndex = -1;
            GrdAction.BindDataSource();
        }
        protected void GrdAction_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GrdAction.EditIndex = e.NewEditIndex;
            GrdAction.BindDataSource();
        }
        protected void GrdAction_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // The key is read by EditIndex, while the controls below are found by e.RowIndex. Each
            // missing control or unparsable number returns early, which skips the save and leaves
            // the row in edit mode.
            var key = GrdAction.DataKeys[GrdAction.EditIndex];
            if (key == null) return;
            var rowWf =new WFCardTypeRow(){ CardTypeCode = ExtensionMethods.CastShort(key.Value) };
            var chbIsDone = GrdAction.Rows[e.RowIndex].FindControl("ChbIsPermission") as CheckBox;
            if (chbIsDone == null) return;
            rowWf.IsPermission = chbIsDone.Checked;

            var txtRequestValidDays = GrdAction.Rows[e.RowIndex].FindControl("EditRequestValidDays") as TextBox;
            if (txtRequestValidDays == null) return;
            // Underscores are stripped, likely placeholders from an input mask. Empty or
            // non-numeric text abandons the update.
            int requestValidDays;
            if (!int.TryParse(txtRequestValidDays.Text.Replace("_", ""), out requestValidDays)) return;
            rowWf.RequestValidDays = requestValidDays;

            // The TextBox variable is reused for the limit field, which gets the same underscore
            // stripping and the same early return on bad input.
            txtRequestValidDays = GrdAction.Rows[e.RowIndex].FindControl("EditLimitCount") as TextBox;
            if (txtRequestValidDays == null) return;
            int limitCount;
            if (!int.TryParse(txtRequestValidDays.Text.Replace("_", ""), out limitCount)) return;
            rowWf.LimitCount = limitCount;

            chbIsDone = GrdAction.Rows[e.RowIndex].FindControl("EditSendEmail") as CheckBox;
            if (chbIsDone == null) return;
            rowWf.SendEmail = chbIsDone.Checked;


            chbIsDone = GrdAction.Rows[e.RowIndex].FindControl("EditNeedTaker") as CheckBox;
            if (chbIsDone == null) return;
            rowWf.NeedTaker = chbIsDone.Checked;


            chbIsDone = GrdAction.Rows[e.RowIndex].FindControl("EditNeedDesc") as CheckBox;
            if (chbIsDone == null) return;
            rowWf.NeedDesc = chbIsDone.Checked;

            chbIsDone = GrdAction.Rows[e.RowIndex].FindControl("EditSE2M") as CheckBox;
            if (chbIsDone == null) return;
            rowWf.SE2M = chbIsDone.Checked;

            chbIsDone = GrdAction.Rows[e.RowIndex].FindControl("EditIsAttach") as CheckBox;

            if (chbIsDone == null) return;
            rowWf.IsAttach = chbIsDone.Checked;

            

            // Reached only when every control was found and both numbers parsed; after the update,
            // edit mode is cleared and the grid is rebound.
            sq.Instance.WFCardType.Update(rowWf);

            GrdAction.EditIndex = -1;
            GrdAction.BindDataSource();
        }





        protected void GrdAction_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and other non-data rows are skipped, since only data rows carry a
            // card type.
            if (e.Row.RowType != DataControlRowType.DataRow || e.Row.DataItem == null)
                return;
            var dataRow = e.Row.DataItem as DataRowView;
            if (dataRow == null) return;
          
            // Both attachment checkboxes start hidden and are shown again only for the card types
            // listed below. A row that lacks either control is simply left without it.
            var editIsAttach = e.Row.FindControl("EditIsAttach") as CheckBox;
            var chbIsAttach = e.Row.FindControl("ChbIsAttach") as CheckBox;
            if (editIsAttach != null) editIsAttach.Visible = false;
            if (chbIsAttach != null) chbIsAttach.Visible = false;

            var cardTypeCode = (WFCardTypeEnum)ExtensionMethods.CastInt(dataRow["CardTypeCode"]);

            if (cardTypeCode == WFCardTypeEnum.ErjaElamTalfici ||
                cardTypeCode == WFCardTypeEnum.Nikhah ||
                cardTypeCode == WFCardTypeEnum.Avarez ||
                cardTypeCode == WFCardTypeEnum.Fowt ||
                cardTypeCode == WFCardTypeEnum.Separation ||
                cardTypeCode == WFCardTypeEnum.ChildBirth ||
                cardTypeCode == WFCardTypeEnum.ContinuousMission ||
                cardTypeCode == WFCardTypeEnum.TemporaryMission ||
                cardTypeCode == WFCardTypeEnum.Delivery)
            {
                if (editIsAttach != null) editIsAttach.Visible = true;
                if (chbIsAttach != null) chbIsAttach.Visible = true;


            }

        }

    }
}
