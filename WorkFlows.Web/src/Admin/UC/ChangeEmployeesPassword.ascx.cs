namespace WorkFlows.Web.Admin.UC
{
    using System;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using WorkFlows.SqlDal;
    using WorkFlows.Tools;
    using WorkFlows.Web.UC;
    using Dalnoro.Common;

    /// <summary>
    /// A Class For ChangePassword
    /// </summary>
    [SuppressMessage(
        "StyleCop.CSharp.DocumentationRules",
        "SA1650:ElementDocumentationMustBeSpelledCorrectly",
        Justification = "Reviewed.")]
    public partial class ChangeEmployeesPassword : BaseUCRequest
    {
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.GrdEmployee.BindDataSource();
                this.Div_ChangePass.Visible = false;
                this.btnSetPasswordByPersNo.Visible = !MC.CurrentParamFile.Cno_Eq_Pno;
            }
        }

        /// <summary>
        /// Handles the CancelUserControl event of the ChangePass1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void ChangePass1_CancelUserControl(object sender, EventArgs e)
        {
            this.Div_ChangePass.Visible = false;
        }

        /// <summary>
        /// Handles the DataSourceRequested event of the GrdEmployee control.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        protected void GrdEmployee_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Users.GetUsers();
        }

        /// <summary>
        /// Handles the Click event of the BtnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.Button btn = sender as System.Web.UI.WebControls.Button;
            if (btn != null)
            {
                string[] arguments = btn.CommandArgument.Replace("\n", "").Split('#');
                this.Div_ChangePass.Visible = true;
                this.ChangePass1.EmpNo = arguments[0].ToInt32();
                this.ChangePass1.UserName = arguments[1];
                this.ChangePass1.FullName = arguments[2] + " " + arguments[3];
                this.ChangePass1.CallFromOtherPage = true;
                this.ChangePass1.SettingPage();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSetPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSetPassword_Click(object sender, EventArgs e)
        {
            string myFilter = GetfilterExpression();
            DataTable data = WorkFlows.SqlDal.WorkFlowsDatabase.Instance.Employee.GetPersonelData();
            foreach (DataRow item in data.Select(myFilter))
            {
                if (chbSetOnlyNull.Checked)
                {
                    if (item["WFUserName"] is DBNull || item["WFUserName"] == null || string.IsNullOrEmpty(item["WFUserName"].ToString()))
                    {
                        WorkFlowsDatabase.Instance.Users.ChangePassword(item["Emp_no"].ToString(), item["Emp_no"].ToString());
                    }
                }
                else
                {
                    WorkFlowsDatabase.Instance.Users.ChangePassword(item["Emp_no"].ToString(), item["Emp_no"].ToString());
                }
            }

            this.lblMsg.Text = "با موفقیت تغیر رمز ها انجام شد";
            this.lblMsg.Visible = true;
            this.GrdEmployee.FilterExpression = myFilter;
            this.GrdEmployee.Attributes["FilterExpression"] = myFilter;
            this.GrdEmployee.BindDataSource();
        }

        /// <summary>
        /// Handles the Click event of the BtnSearchEmp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.ImageClickEventArgs"/> instance containing the event data.</param>
        protected void BtnSearchEmp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            this.GrdEmployee.FilterExpression = GetfilterExpression();
            this.GrdEmployee.Attributes["FilterExpression"] = this.GrdEmployee.FilterExpression;
            this.GrdEmployee.BindDataSource();
        }

        /// <summary>
        /// Builds the filter expression from the search fields.
        /// </summary>
        /// <returns>The filter expression.</returns>
        private string GetfilterExpression()
        {
            string myFilter = string.IsNullOrEmpty(this.EditEmpName.Text) ? "" : "(" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditEmpName.Text, "like", "Name", typeof(string)) + " )";
            myFilter += string.IsNullOrEmpty(this.EditEmpNo.Text) ? "" : (string.IsNullOrEmpty(myFilter) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditEmpNo.Text, "like", "Emp_No", typeof(int)) : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditEmpNo.Text, "like", "Emp_No", typeof(int))) + " )";
            myFilter += string.IsNullOrEmpty(this.EditEmpFamily.Text) ? "" : (string.IsNullOrEmpty(myFilter) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditEmpFamily.Text, "like", "FAMILY", typeof(string)) : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditEmpFamily.Text, "like", "FAMILY", typeof(string))) + " )";
            myFilter += string.IsNullOrEmpty(this.EditSection.Text) ? "" : (string.IsNullOrEmpty(myFilter) ? "(" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditSection.Text, "like", "SECTIONS", typeof(string)) : " AND (" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditSection.Text, "like", "SECTIONS", typeof(string))) + " )";

            return myFilter;
        }

        /// <summary>
        /// Handles the Click event of the btnSetPasswordByPersNo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSetPasswordByPersNo_Click(object sender, EventArgs e)
        {
            string myFilter = GetfilterExpression();
            DataTable data = WorkFlows.SqlDal.WorkFlowsDatabase.Instance.Employee.GetPersonelData();
            foreach (DataRow item in data.Select(myFilter))
            {
                if (chbSetOnlyNull.Checked)
                {
                    if (item["WFUserName"] is DBNull || item["WFUserName"] == null || string.IsNullOrEmpty(item["WFUserName"].ToString()))
                    {
                        WorkFlowsDatabase.Instance.Users.ChangePassword(item["Emp_no"].ToString(), item["PERS_NO"].ToString());
                    }
                }
                else
                {
                    WorkFlowsDatabase.Instance.Users.ChangePassword(item["Emp_no"].ToString(), item["PERS_NO"].ToString());
                }
            }

            this.lblMsg.Text = "با موفقیت تغیر رمز ها انجام شد";
            this.lblMsg.Visible = true;
            this.GrdEmployee.FilterExpression = myFilter;
            this.GrdEmployee.Attributes["FilterExpression"] = myFilter;
            this.GrdEmployee.BindDataSource();
        }
    }
}
