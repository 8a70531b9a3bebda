/*
 * Provides a section picker. On first load it builds a TreeView org chart from
 * Sections.GetDataForOrgChart under a root node named after the organization, then hides the tree
 * in a panel. OK stores the values of checked non-root nodes in view state as SeletedSecNo and
 * shows the checked count on btnSelect. The fields _sec, _tmFather and _tnp are scratch state used
 * by the recursive fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    public partial class SelectSections : System.Web.UI.UserControl
    {
        MainCls _mc;
        private string _tmFather = "0";
        DataTable _sec;
        TreeNode _tnp;

        /// <summary>
        /// The list lives in ViewState, so it survives postbacks of the hosting page. It is null
        /// until OK is first clicked.
        /// </summary>
        public List<int> SeletedSecNo
        {
            get { return (List<int>)ViewState["SeletedSecNo"]; }
            set { ViewState["SeletedSecNo"] = value; }
        }


        public MainCls Mc
        {
            get { return _mc ?? (_mc = new MainCls()); }
            set { _mc = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
               
                FetchData();                 
                // FetchData expands the whole tree, and CollapseAll then folds every node, so the
                // tree first appears collapsed.
                TRVOrgChart.CollapseAll();
                Pnl_Container.Attributes["style"] = "display:none";
            }
        }

        private void FetchData()
        {
            TRVOrgChart.Nodes.Clear();

             // The root's value "Admin" marks the organization node; TrvOrgChartFill maps it to
             // parent key 0.
             var tn = new TreeNode(Mc.SoftwareInformation.OrganizationName, "Admin");
             TRVOrgChart.Nodes.Add(tn);
      
            FillSections();
            // _sec must be loaded before the recursive fill reads it.
            TrvOrgChartFill(TRVOrgChart.Nodes[0]);
            TRVOrgChart.Nodes[0].ExpandAll();
        }

        private void FillSections()
        {
            _sec = WorkFlowsDatabase.Instance.Sections.GetDataForOrgChart();
        }

        /// <summary>
        /// Fills the tree depth-first: it selects rows whose TFather matches this node and recurses
        /// into each new child. The root gives TFather=0, and a child with SEC_NO 15 gives
        /// TFather=15. Deeper calls overwrite _tmFather, but each Select has already run before its
        /// loop starts.
        /// </summary>
        private void TrvOrgChartFill(TreeNode tn)
        {
            _tmFather = tn.Value.Equals("Admin") ? "0" : tn.Value;
            foreach (DataRow dr in _sec.Select("TFather=" + _tmFather))
            {
                _tnp = new TreeNode($"{dr["SEC_NO"]}  {dr["TITLE"]}", dr["SEC_NO"].ToString());
                tn.ChildNodes.Add(_tnp);
                _tnp.ToolTip = "بخش : " + dr["FullName"];
                TrvOrgChartFill(_tnp);
            }
        }

        
        protected void BtnOk_Click(object sender, EventArgs e)
        {

            btnSelect.Text = "انتخاب بخش";
            var res = new List<int>();
            if (TRVOrgChart.CheckedNodes.Count > 0)
            {
                foreach (TreeNode node in TRVOrgChart.CheckedNodes)
                {
                    // Skips the root, whose value is not a section number. The count written to
                    // the button below uses CheckedNodes.Count, which includes the root when it is
                    // checked.
                    if (node.Parent != null)
                        res.Add(node.Value.ToInt32());
                }
                btnSelect.Text = $"{TRVOrgChart.CheckedNodes.Count} بخش";
            }
            SeletedSecNo = res;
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
