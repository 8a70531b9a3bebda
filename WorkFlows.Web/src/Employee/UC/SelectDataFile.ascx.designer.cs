namespace WorkFlows.Web.Employee.UC
{
    public partial class SelectDataFile
    {
        protected global::System.Web.UI.WebControls.ImageButton BtnOkHours;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.BulletedList BLdatafile;
    }
}
