/*
 * Lets the taker of a visitor request accept or reject it. Setting loads the request by id into
 * CurrentRequest and puts the embedded VisitorRequest control in ConfirmVisitor mode. Accept and
 * Reject record the decision through TakerAccept. They raise CancelUserControl to close only when
 * that call returns true.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.Employee.UC
{
    public class VisitorRequestForDecision : BaseUCRequest

    {
        protected VisitorRequest VisitorRequest;
        protected Button btnClose;
        protected Button BtnAccept;
        protected Button BtnReject;

         #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
        }


        #endregion

        #region public Function
        /// <summary>
        /// Accept and Reject both read CurrentRequest.RequestId, which this method assigns.
        /// </summary>
        public void Setting(int requestId)
        {
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(requestId);

            VisitorRequest.SettingPage(PageModeEnum.ConfirmVisitor);
        }
        #endregion
        #region Control Event Handlers
        protected void btnClose_Click(object sender, EventArgs e)
        {
            On_CancelUserControl(sender, e);
        }

        protected void BtnAccept_Click(object sender, EventArgs e)
        {
            // The visitor data is inserted before the acceptance is recorded. This insert still
            // happens when TakerAccept then returns false and the control stays open.
            VisitorRequest.RequestVisitorSelfInsert(CurrentRequest.RequestId);
            if (WorkFlowsDatabase.Instance.Requests.TakerAccept(true, CurrentRequest.RequestId))
            {
                On_CancelUserControl(sender, e);
            }

           

        }

        protected void BtnReject_Click(object sender, EventArgs e)
        {
            if (WorkFlowsDatabase.Instance.Requests.TakerAccept(false, CurrentRequest.RequestId))
            {
                On_CancelUserControl(sender, e);
            }
        }
        #endregion
    }
}
