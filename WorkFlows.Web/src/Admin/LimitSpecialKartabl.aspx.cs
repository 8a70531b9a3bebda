/*
 * Edits per-manager limits for card types. The manager dropdown is filled once on the first
 * request, and its selected value, read as CurrentManagerEmpNo, is the key for every data call.
 * Picking a manager reloads the ucLimitManager1 editors for that manager. Saving checks that a
 * manager is chosen and that the editors are valid. It then deletes the manager's stored limits
 * and inserts one row per editor item, so the saved set replaces the old one.
 */
using System;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Web;
using WorkFlows.SqlDal;
using WorkFlows.Model;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Admin
{
    public partial class
        LimitSpecialKartabl : BasePage
    {

        private int CurrentManagerEmpNo => Edit_EmpManager.SelectedValue.CastInt();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadEdit_ManagerNo();
            }
        }

        protected void Btn_Save_Click(object sender, EventArgs e)
        {
            // Both the text and the selected value must be non-empty; if either is missing, the
            // page shows the choose-a-manager message and stops.
            if (Edit_EmpManager.Text == "")
            {
                lblError.Text = "لطفا مدیر را انتخاب نمایید";
                return;
            }
            if (Edit_EmpManager.SelectedValue == "")
            {
                lblError.Text = "لطفا مدیر را انتخاب نمایید";
                return;
            }
            if (ucLimitManager1.ValidateEditor())
            {
                // Inserts run only after Delete reports success, so old and new limits are not
                // mixed.
                if (WorkFlowsDatabase.Instance.LimitedManager.Delete(-1, CurrentManagerEmpNo))
                {
                    InsertData();
                    lblError.Text = "با موفقیت ثبت شد!";
                    ucLimitManager1.trInfoVisible = false;
                }
                else
                {
                    lblError.Text = "خطا در انجام عملیات!";
                }
            }
            else
            {
                lblError.Text = ucLimitManager1.ErrorMessage;
            }
        }
        protected void Edit_EmpManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            ucLimitManager1.FillEditors(-1, CurrentManagerEmpNo);
        }


        #region Methods

        void LoadEdit_ManagerNo()
        {
            Edit_EmpManager.DataSource = WorkFlowsDatabase.Instance.WFEmployeeRole.GetUnFree(2);
            Edit_EmpManager.DataValueField = "EMP_NO";
            Edit_EmpManager.DataTextField = "FullName";
            Edit_EmpManager.DataBind();
            // The first manager is selected before FillEditors so that the editors open with that
            // manager's limits.
            Edit_EmpManager.SelectedIndex = 0;
            lblError.Text = "";
            ucLimitManager1.FillEditors(-1, CurrentManagerEmpNo);
        }

        void InsertData()
        {
            foreach (DtoWorkflowLimitManager item in ucLimitManager1.GetData())
            {
                WorkFlowsDatabase.Instance.LimitedManager.Insert(-1, item.WF_CardType, item.LimitDuration, item.LimitDurationPerMonth, CurrentManagerEmpNo);
            }
        }
        #endregion

    }
}
