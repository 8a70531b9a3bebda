/*
 * Shows the section hierarchy from GetDataForOrgChart as a tree under one fixed root node with
 * value Admin, built only on the first request. FetchData loads all rows into _sec, then
 * TrvOrgChartFill recursively adds each section under the node whose value matches its TFather,
 * and the root's children are the rows with TFather 0.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Admin
{
    public partial class SetAccessManager : BasePage
    {
        private string _TFather = "0";
        private System.Data.DataTable _sec;
        private TreeNode _tnp;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FetchData();
            }
        }

        private void FetchData()
        {
            TRVOrgChart.Nodes.Clear();
            TreeNode tn = new TreeNode("مدیر عامل", "Admin");
            TRVOrgChart.Nodes.Add(tn);
            FillSections();
            TrvOrgChartFill(TRVOrgChart.Nodes[0]);
            TRVOrgChart.Nodes[0].Expand();
            // Only the root stays expanded; first-level nodes are collapsed so deeper levels start
            // hidden.
            foreach (TreeNode chieldNode in TRVOrgChart.Nodes[0].ChildNodes)
            {
                chieldNode.Collapse();
            }
        }

        private void FillSections()
        {
            _sec = WorkFlowsDatabase.Instance.Sections.GetDataForOrgChart();
        }

        /// <summary>
        /// _TFather and _tnp are shared fields that recursive calls overwrite; Select builds its
        /// rows before the loop, and _tnp is assigned again before each use.
        /// </summary>
        private void TrvOrgChartFill(TreeNode tn)
        {
            _TFather = tn.Value == "Admin" ? "0" : tn.Value;

            foreach (DataRow dr in _sec.Select("TFather=" + _TFather))
            {
                string s = dr["TITLE"].ToString();
                if (!string.IsNullOrEmpty(dr["FullName"].ToString()))
                    s += string.Format("({0})", dr["FullName"]);

                _tnp = new TreeNode(s, dr["SEC_NO"].ToString());
                tn.ChildNodes.Add(_tnp);

                TrvOrgChartFill(_tnp);
            }
        }
    }
}
