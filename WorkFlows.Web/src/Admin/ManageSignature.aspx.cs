using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Admin
{
    public partial class ManageSignature : BasePage
    {
        #region Global Members
        /// <summary>
        /// One DataList page shows 24 employees.
        /// </summary>
        private const int PageSize = 24;

        public int CurrentPage
        {
            get { return Convert.ToInt32(ViewState["CurrentPage"]); }
            set { ViewState["CurrentPage"] = value; }
        }

        public int CountEmployee
        {
            get { return Convert.ToInt32(ViewState["CountEmployee"]); }
            set { ViewState["CountEmployee"] = value; }
        }
        /// <summary>
        /// Rounds up. With 50 employees, (50 + 23) / 24 = 3 pages.
        /// </summary>
        public int PageCount
        {
            get { return (CountEmployee + PageSize - 1) / PageSize; }
        }
        #endregion Global Members

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ViewState.Add("CurrentPage", 1);
                CountEmployee = WorkFlowsDatabase.Instance.Employee.GetCount();
                BindDataList();
            }
        }

        // Binds the datalist
        protected void BindDataList()
        {
            // When there are no employees the list is never bound and the page label stays unset.
            if (CountEmployee <= 0) return;

            // Clamps CurrentPage to the range 1..PageCount, so the First button (which sets 0) and
            // an overshooting Next or Prev land on a valid page.
            if (CurrentPage <= 0 || PageCount == 0) CurrentPage = 1;
            else if (CurrentPage > PageCount) CurrentPage = PageCount;

            List<DtoWorkflowEmployeeSummaryInformation> data = WorkFlowsDatabase.Instance.Employee.GetList(CurrentPage, PageSize);

            lblCurrentPage.Text = "صفحه :" + CurrentPage.ToString() + " از " + PageCount.ToString();
            dtlist.DataSource = data;
            dtlist.DataBind();
        }

        #region Paging Events

        protected void cmdNext_Click(Object sender, EventArgs e)
        {
            CurrentPage += 1;
            BindDataList();
        }

        protected void cmdPrev_Click(Object sender, EventArgs e)
        {
            CurrentPage -= 1;
            BindDataList();
        }

        protected void cmdFirst_Click(Object sender, EventArgs e)
        {
            CurrentPage = 0;
            BindDataList();
        }

        protected void cmdLast_Click(Object sender, EventArgs e)
        {
            CurrentPage = PageCount;
            BindDataList();
        }

        #endregion Paging Events

        /// <summary>
        /// Each file in ~/Signature whose name, with parentheses removed, parses to an employee
        /// number of 1 or more is resized to a 100x100 thumbnail and saved. Any other file is
        /// skipped.
        /// </summary>
        protected void btnSaveFromFolder_Click(object sender, EventArgs e)
        {
            var dir = new DirectoryInfo(MapPath("~/Signature"));
            FileInfo[] files = dir.GetFiles();
            const int thumbnailSize = 100;
            var converter = new ImageConverter();
            var listEmployeeSignImg = new List<DtoEmployeeSignatureImg>();
            foreach (var file in files)
            {
                int empNo;
                int.TryParse(Path.GetFileNameWithoutExtension(file.Name).Replace("(", "").Replace(")", ""), out empNo);
                if (empNo<1) continue;
                {
                    Image img = Graphic.CreateThumbnail(thumbnailSize, thumbnailSize, file.FullName);
                    listEmployeeSignImg.Add(new DtoEmployeeSignatureImg
                        {
                            Emp_No = empNo,
                            WF_SignatureImg = (byte[]) converter.ConvertTo(img, typeof (byte[]))
                        });
                    // Rows are written in batches of 100 to limit how many images are held at
                    // once; whatever is left is written after the loop.
                    if (listEmployeeSignImg.Count == 100)
                    {
                        WorkFlowsDatabase.Instance.Employee.UpdateSignatureImg(listEmployeeSignImg);
                        listEmployeeSignImg.Clear();
                    }
                }
            }
            if (listEmployeeSignImg.Count > 0)
            {
                WorkFlowsDatabase.Instance.Employee.UpdateSignatureImg(listEmployeeSignImg);
                listEmployeeSignImg.Clear();
            }
        }
    }
}
