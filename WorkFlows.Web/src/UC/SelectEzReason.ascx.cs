/*
 * Provides a pop-up picker for reason records. A panel, hidden by default, holds a grid of every
 * row from EzReason.GetData, filtered by code and title text boxes. btnSelect shows the panel and
 * Cancel hides it. OK copies the checked rows into SeletedReasonCode and writes their count on
 * btnSelect. The grid is bound unfiltered on first load, then rebound after each search with a
 * fresh FilterExpression.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.UC
{
    public partial class SelectEzReason : System.Web.UI.UserControl
    {
        /// <summary>
        /// This property is static, so one list is shared by every instance of the control and
        /// every request in the application domain. It stays null until OK is first clicked.
        /// </summary>
        public static List<DtoEzReason> SeletedReasonCode { get; set; }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                GrdSeletor.BindDataSource();
                // The panel starts hidden through an inline style; the OK, Cancel and select
                // buttons toggle that same style.
                Pnl_Container.Attributes["style"] = "display:none";
            }
        }

        /// <summary>
        /// Does the same as BtnSearch_Click. The expression is stored on the grid and in its
        /// FilterExpression attribute before BindDataSource, so the rebind uses the current search
        /// text.
        /// </summary>
        public void BindDataSource()
        {
            string exp = GetFilterExpression();
            GrdSeletor.FilterExpression = exp;
            ((GridView)GrdSeletor).Attributes["FilterExpression"] = exp;
            GrdSeletor.BindDataSource();
        }
        protected void GrdSeletor_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.EzReason.GetData();
        }

        protected void BtnSearch_Click(object sender, ImageClickEventArgs e)
        {
            string exp = GetFilterExpression();
            GrdSeletor.FilterExpression = exp;
            ((GridView)GrdSeletor).Attributes["FilterExpression"] = exp;
            GrdSeletor.BindDataSource();
        }

        /// <summary>
        /// Adds one parenthesized condition per filled box and joins them with AND. For example,
        /// code and title both filled gives "(code part) AND (title part)". With both boxes empty,
        /// it returns an empty string.
        /// </summary>
        private string GetFilterExpression()
        {
            string exp = string.Empty;
            if (EditReasonCode.Text.IsNotNullOrEmpty())
            {
                exp = "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditReasonCode.Text, "like", "ReasonCode", typeof(int)) + ")";
            }

            if (EditTitle.Text.IsNotNullOrEmpty())
            {
                if (exp.IsNotNullOrEmpty())
                    exp += " AND ";
                exp += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditTitle.Text, "like", "Title", typeof(string)) + ")";
            }

            return exp;
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {

            btnSelect.Text = "انتخاب دلیل اضافه کار";
            
            var res = new List<DtoEzReason>();
#pragma warning disable S1862 // Related "if/else if" statements should not have the same condition
            // Controls[1] in the first cell must be the checkbox; any other layout makes these
            // casts throw. When the header box is checked, no rows are read, so the selection
            // becomes an empty list and btnSelect keeps the default text set above.
            if (((GridView)GrdSeletor).HeaderRow != null && ((CheckBox)((GridView)GrdSeletor).HeaderRow.Cells[0].Controls[1]).Checked)
            {
            }
#pragma warning restore S1862 // Related "if/else if" statements should not have the same condition
            else 
            {
                foreach (GridViewRow row in ((GridView)GrdSeletor).Rows)
                {
                    if (((CheckBox)row.Cells[0].Controls[1]).Checked)
                    {
                        // Cell 1 is parsed with ToInt32 as the code and cell 2 is taken as the
                        // title. Only rows currently held in GridView.Rows are read.
                        res.Add(new DtoEzReason() { ReasonCode = row.Cells[1].Text.ToInt32(), Title = row.Cells[2].Text });
                    }
                }              
                // For example, with two rows checked, the button shows 2 followed by the label
                // text.
                btnSelect.Text = $"{res.Count} دلیل اضافه کار";
            }

            SeletedReasonCode = res;
            Pnl_Container.Attributes["style"] = "display:none";

        }


        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            Pnl_Container.Attributes["style"] = "display:none";
        }
        protected void btnSelect_OnClick(object sender, EventArgs e)
        {
            Pnl_Container.Attributes["style"] = "display:inline";
        }

    }



}
