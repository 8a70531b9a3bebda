/*
 * Provides a manager picker: a grid of employee managers filtered by full name, manager employee
 * number and title, plus two readers that turn the checked rows into strings. Page_Load binds
 * nothing, so the grid fills only when BindDataSource runs or the search button is clicked. Both
 * readers depend on the same header checkbox and the same cell layout: the checkbox in cell 0, the
 * code in cell 1 and the name in cell 2.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.UC
{
    public partial class SelectManagers : System.Web.UI.UserControl
    {

      /// <summary>
      /// Returns null in three cases: the header box is checked, no row is checked, or any cast or
      /// lookup throws. Otherwise it returns the cell-1 codes joined by commas. For example, rows
      /// 101 and 205 build ",101,205", and Remove(0,1) drops the leading comma to give "101,205".
      /// </summary>
      public string GetSelectManagers()
      {
          try
          {
              string res = "";
              if (((GridView)GrdManager).HeaderRow != null && ((CheckBox)((GridView)GrdManager).HeaderRow.Cells[0].Controls[1]).Checked)
              {
                  return null;
              }
              foreach (GridViewRow row in ((GridView)GrdManager).Rows)
              {
                  if (((CheckBox)row.Cells[0].Controls[1]).Checked)
                  {
                      res += "," + row.Cells[1].Text;
                  }
              }

              return res != "" ? res.Remove(0, 1) : null;
          }
          catch
          {
              return null;
          }
      }

      /// <summary>
      /// Uses different markers from GetSelectManagers: "*" when the header box is checked, an
      /// empty string when nothing is checked, and null only on an exception. Each entry is
      /// code#name, for example "101#A,205#B".
      /// </summary>
      public string GetSelectManagersName()
      {
          try
          {
              string res = "";
              if (((GridView)GrdManager).HeaderRow != null && ((CheckBox)((GridView)GrdManager).HeaderRow.Cells[0].Controls[1]).Checked)
              {
                  return "*";
      

              }
              foreach (GridViewRow row in ((GridView)GrdManager).Rows)
              {
                  if (((CheckBox)row.Cells[0].Controls[1]).Checked)
                  {
                      res += "," + row.Cells[1].Text + "#" + row.Cells[2].Text;
                  }

              }

              return res != "" ? res.Remove(0, 1) : "";
          }
          catch
          {
              return null;
          }
      }

        protected void Page_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// The filter is set on the grid and on its attribute before binding; with all three boxes
        /// empty, the expression is empty.
        /// </summary>
        public void BindDataSource()
        {
            string exp = GetFilterExpression();
            GrdManager.FilterExpression = exp;
            ((GridView)GrdManager).Attributes["FilterExpression"] = exp;
            GrdManager.BindDataSource();
            
        }

        /// <summary>
        /// No filtering happens here; narrowing rests on the FilterExpression set before each bind.
        /// </summary>
        protected void GrdManager_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetData();
        }

        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            string exp = GetFilterExpression();
            GrdManager.FilterExpression = exp;
            ((GridView)GrdManager).Attributes["FilterExpression"] = exp;
            GrdManager.BindDataSource();
        }

        /// <summary>
        /// Appends conditions in a fixed order (full name, manager number, title), each in
        /// parentheses and joined by AND. The manager number is passed with type int and the other
        /// two with type string.
        /// </summary>
        private string GetFilterExpression()
        {
            string exp = string.Empty;

            if (EditFullName.Text.IsNotNullOrEmpty())
            {
                exp = "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditFullName.Text, "like", "FullName", typeof(string)) + ")";
            }
            if (EditEmpManager.Text.IsNotNullOrEmpty())
            {
                if (exp.IsNotNullOrEmpty())
                    exp += " AND ";
                exp += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmpManager.Text, "like", "ManagerEmp_No", typeof(int)) + ")";
            }
            if (EditTitle.Text.IsNotNullOrEmpty())
            {
                if (exp.IsNotNullOrEmpty())
                    exp += " AND ";
                exp += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditTitle.Text, "like", "TITLE", typeof(string)) + ")";
            }

            return exp;
        }

    




    }
}
