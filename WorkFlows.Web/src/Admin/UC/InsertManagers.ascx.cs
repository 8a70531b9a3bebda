namespace WorkFlows.Web.Admin.UC
{
    using System;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI.HtmlControls;
    using WorkFlows.SqlDal;
    using WorkFlows.Tools;
    using WorkFlows.Tools.Component;

    /// <summary>
    /// A user control for Inserting Managers
    /// </summary>
    [SuppressMessage(
        "StyleCop.CSharp.DocumentationRules",
        "SA1650:ElementDocumentationMustBeSpelledCorrectly",
        Justification = "Reviewed.")]
    public partial class InsertManagers : BaseUCRequest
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
                this.GrdManager.BindDataSource();
                this.GrdManager.SelectedIndex = 0;
                this.rbShowAll.Visible = false;
                this.rbShowHaventManager.Visible = false;
                this.rbShowHaveManager.Visible = false;
                if (this.GrdManager.Rows.Count > 0)
                {
                    this.rbShowAll.Visible = true;
                    this.rbShowHaventManager.Visible = true;
                    this.rbShowHaveManager.Visible = true;
                    DataView data = this.GrdManager.DataSource as DataView;
                    if (data != null)
                    {
                        this.GrdManager.Caption = string.Format("لیست بخشها ({0})", data.Count);
                        this.rbShowAll.Text = string.Format("کل بخشها ({0})", data.Count);
                        int dataHaventManager = data.Table.Select("ManagerEmp_No is null").Length;
                        this.rbShowHaventManager.Visible = false;
                        if (dataHaventManager > 0)
                        {
                            this.rbShowHaventManager.Visible = true;
                            this.rbShowHaventManager.Text = string.Format("بدون مدیر یا سرپرست ({0})", dataHaventManager);
                            this.GrdManager.Caption += string.Format("\u00A0\u00A0\u00A0\u00A0   واحدهای بی سرپرست({0})", dataHaventManager);
                        }

                        this.rbShowHaveManager.Text = string.Format("دارای مدیر یا سرپرست ({0})", data.Count - dataHaventManager);
                    }
                }
                else
                {
                    this.GrdManager.Caption = "لیست بخشها";
                }
            }
        }

        /// <summary>
        /// Handles the DataSourceRequested event of the GrdManager control.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        protected void GrdManager_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Sections.GetData();
        }

        /// <summary>
        /// Handles the Click event of the BtnSearchManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.ImageClickEventArgs"/> instance containing the event data.</param>
        protected void BtnSearchManager_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            string myFilter = string.Empty;
            if (!string.IsNullOrEmpty(this.EditSectionName.Text))
            {
                myFilter = "(" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditSectionName.Text, "like", "TITLE", typeof(string));
                myFilter = myFilter + " OR (Convert(SEC_NO,'System.String') like '%" + this.EditSectionName.Text.Replace("'", "''") + "%'))";
            }

            if (!string.IsNullOrEmpty(this.EditManagerFamily.Text))
            {
                if (!string.IsNullOrEmpty(myFilter))
                {
                    myFilter += " AND ";
                }

                myFilter = myFilter + "((" + UtilitiesTools.GetFarsiAlternatesFiletr(this.EditManagerFamily.Text, "like", "ManagerName", typeof(string)) + " )";
                myFilter = myFilter + " OR (Convert(ManagerEmp_No,'System.String') like '%" + this.EditManagerFamily.Text.Replace("'", "''") + "%'))";
            }

            this.GrdManager.FilterExpression = myFilter;
            this.GrdManager.Attributes["FilterExpression"] = myFilter;
            this.GrdManager.BindDataSource();
        }

        /// <summary>
        /// Handles the Click event of the Btn_SetManagerKartabl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Btn_SetManagerKartabl_Click(object sender, EventArgs e)
        {
            WorkFlowsDatabase.Instance.Requests.SetManagerKartabl();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the GrdManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void GrdManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.GrdManager.SelectedDataKey?.Values != null)
            {
                this.RedirectLimitManager();
            }
        }

        /// <summary>
        /// Handles the RowDataBound event of the GrdManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void GrdManager_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow && e.Row.DataItem != null && e.Row.Cells.Count > 4)
            {
                DataRowView data = e.Row.DataItem as DataRowView;
                if (data == null)
                {
                    return;
                }

                if (data["ManagerEmp_No"] is DBNull)
                {
                    e.Row.ForeColor = System.Drawing.Color.Red;
                    e.Row.Cells[2].Text = "معرفی نشده";
                }
                else
                {
                    e.Row.Cells[2].Text += " - " + data["ManagerEmp_No"]?.ToString();
                }

                foreach (System.Web.UI.Control item in e.Row.Cells[5].Controls)
                {
                    if (item.GetType().BaseType == typeof(System.Web.UI.WebControls.Button))
                    {
                        ((System.Web.UI.WebControls.Button)item).ToolTip = "اعمال محدودیت برای مدیران بخشها";
                    }
                }
            }
        }

        /// <summary>
        /// Redirects to the manager limits page of the selected section.
        /// </summary>
        private void RedirectLimitManager()
        {
            if (this.GrdManager.SelectedDataKey?.Values == null)
            {
                return;
            }

            string sectionNo = this.GrdManager.SelectedDataKey.Values["SEC_NO"].ToString();
            this.Response.Redirect("~/Admin/LimitManager.aspx?qs=" + sectionNo);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RbShowHaventManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void rbShowHaventManager_CheckedChanged(object sender, EventArgs e)
        {
            this.EditManagerFamily.Text = string.Empty;
            this.EditSectionName.Text = string.Empty;
            this.GrdManager.FilterExpression = "ManagerEmp_No is null";
            this.GrdManager.Attributes["FilterExpression"] = "ManagerEmp_No is null";
            this.GrdManager.BindDataSource();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RbShowHaveManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void rbShowHaveManager_CheckedChanged(object sender, EventArgs e)
        {
            this.EditManagerFamily.Text = string.Empty;
            this.EditSectionName.Text = string.Empty;
            this.GrdManager.FilterExpression = "ManagerEmp_No is not null";
            this.GrdManager.Attributes["FilterExpression"] = "ManagerEmp_No is not null";
            this.GrdManager.BindDataSource();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RbShowAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void rbShowAll_CheckedChanged(object sender, EventArgs e)
        {
            this.EditManagerFamily.Text = string.Empty;
            this.EditSectionName.Text = string.Empty;
            this.GrdManager.FilterExpression = string.Empty;
            this.GrdManager.Attributes["FilterExpression"] = string.Empty;
            this.GrdManager.BindDataSource();
        }
    }
}
