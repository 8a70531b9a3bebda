/*
 * Shows an employee's clock records for one date as a clickable list; clicking a record or the OK
 * button raises On_CancelUserControl.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Employee.UC
{
    public partial class SelectDataFile : BaseUCRequest
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }


        public void FillDataFile(int empNo, DateTime date)
        {

            lblTitle.Text = "تردد " + date.ToPersianDate();
            var data = WorkFlowsDatabase.Instance.DataFile.GetDataByEmpNoWithCards(empNo,date);
            // With no records, one placeholder item carries a "no records on this date" message,
            // so the list is never empty.
            if (data.Count<=0)
            {
                data.Add(new DtoWorkDataDataFileInfo(){StatusTitle = "ترددی در تاریخ " + date.ToPersianDate() + " وجود ندارد" });
            }
            BLdatafile.DataSource = data;
            // Each item shows StatusTitle and uses Time as its value.
            BLdatafile.DataTextField = "StatusTitle";
            BLdatafile.DataValueField = "Time";
            BLdatafile.DataBind();
        }

        protected void BtnOkHours_Click(object sender, ImageClickEventArgs e)
        {
            On_CancelUserControl(sender,e);
        }

        protected void BLdatafile_Click(object sender, BulletedListEventArgs e)
        {
            // A negative index is ignored.
            if (e.Index < 0) return;
            On_CancelUserControl(sender,e);
        }
    }
}
