namespace WorkFlows.Web
{
	public partial class NotAccess
	{
		protected global::System.Web.UI.WebControls.Label lblMSG;
	}
}
