/*
 * Streams the company logo to the browser as a JPEG attachment. It uses the bytes in
 * Mc.CompanyLogo when present; otherwise it reads images/report-logo.jpg from disk and converts it
 * to bytes. Page errors are stored in session under LastException and the user is redirected to
 * Err.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using WorkFlows.Tools;
using Image = System.Drawing.Image;

namespace WorkFlows.Web.UC
{

    public partial class GetCompanyLogo : BasePage
    {
        protected override void OnError(EventArgs e)
        {

            Session["LastException"] = Context.Server.GetLastError();
            Response.Redirect("~/Err.aspx");
            base.OnError(e);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without braces, this if covers only the Buffer line; the headers below are set
            // whether or not a logo exists.
            if (Mc.CompanyLogo != null)
                Response.Buffer = true;
            Response.Charset = "";
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.ContentType = "image/jpeg";
            // The filename is the literal BranchCode followed by the branch code, so branch 12
            // gives BranchCode12 with no extension.
            Response.AddHeader("content-disposition", "attachment;filename=" + "BranchCode" + Mc.CurrentParamFile.BranchCode);
            if (Mc.CompanyLogo != null)
                Response.BinaryWrite(Mc.CompanyLogo);
            else
            {
                Image convertedImage = Image.FromFile(Server.MapPath(ResolveUrl("~/images/report-logo.jpg")));
                // ImageConverter turns the loaded Image into a byte array so it can go through
                // BinaryWrite.
                var converter = new System.Drawing.ImageConverter();
                var dImg = (byte[])converter.ConvertTo(convertedImage, typeof(byte[]));
                Response.BinaryWrite(dImg);
            }
            Response.Flush();
            // Response.End stops page processing, so no page markup is written after the image
            // bytes.
            Response.End();


        }
    }
}
