/*
 * Streams an employee's picture as a JPEG attachment for a signed-in session. The user's own
 * picture comes from session data when it is cached, other employees' pictures come from the
 * database, and a bundled placeholder fills in when none is stored.
 */
using System;
using System.Drawing;
using System.Web.UI.HtmlControls;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.src
{
    public class ReadImage : BasePage
    {
        protected HtmlForm form1;

        /// <summary>
        /// Stores the last server error in session before redirecting, because Response.Redirect
        /// ends the response and the error page reads it from there.
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            Session["LastException"] = Context.Server.GetLastError();
            Response.Redirect("~/Err.aspx");
            base.OnError(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["EmpNo"] != null
                && Mc.IsSessionActive)
            {
                // A non-numeric EmpNo throws here, and the error is handled by OnError.
                var empNo = Convert.ToInt32(Request.QueryString["EmpNo"]);
                Response.Buffer = true;
                Response.Charset = "";
                Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
                Response.ContentType = "image/jpeg";
                Response.AddHeader("content-disposition", "attachment;filename=" + empNo.ToString());


                var drImgRow = Mc.UserData.EmpImg;
                // The session copy serves only the user's own number; any other employee, or an
                // empty cache, goes to the database.
                if (empNo != Mc.UserData.EmpNo || Mc.UserData.EmpImg == null)
                {
                    DtoEmployeeImageAndThumbnail drImageAndThumbnail =
                        WorkFlowsDatabase.Instance.Employee.GetImageAndThumbnail(empNo);
                    if (drImageAndThumbnail?.Img != null)
                    {
                        drImgRow = drImageAndThumbnail.Img;
                    }
                    else
                    {
                        Image img = Image.FromFile(Server.MapPath(ResolveUrl("~/Style/img/person-256.png")));
                        ImageConverter converter = new ImageConverter();
                        drImgRow = (byte[])converter.ConvertTo(img, typeof(byte[]));
                    }
                }

                if (drImgRow != null)
                {
                    // Only the user's own picture is cached, so later requests for it skip the
                    // database.
                    if (Mc.UserData.EmpImg == null && empNo == Mc.UserData.EmpNo)
                        Mc.UserData.EmpImg = drImgRow;
                    Response.BinaryWrite(drImgRow);
                }

                Response.Flush();
                // Ending the response stops page markup from being appended after the image bytes.
                Response.End();
            }
        }
    }
}
