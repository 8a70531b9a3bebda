/*
 * Streams an employee's signature image, chosen by the EmpNo query value, as a downloadable JPEG
 * to a caller with an active session. When no signature is stored, a white placeholder is sent
 * instead, or a no-image icon when SHD is true. An unhandled error stores the exception in session
 * and sends the browser to Err.aspx.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.UC
{
    public class ReadSignature : BasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected override void OnError(EventArgs e)
        {
            // Err.aspx is expected to read the exception from Session key LastException.
            Session["LastException"] = Context.Server.GetLastError();
            Response.Redirect(@"~/Err.aspx");
            base.OnError(e);
        }

        public int EmpNo
        {
            get { return Request.QueryString[@"EmpNo"].CastInt(); }
        }

        /// <summary>
        /// Any exception while parsing SHD gives false, so the white placeholder is used.
        /// </summary>
        public bool ShowDefaultImage
        {
            get
            {
                try
                {
                    return Request.QueryString[@"SHD"].CastBool();
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or non-positive EmpNo skips the image output, so the page renders its
            // normal markup.
            if (EmpNo <= 0)
            {
                return;
            }

            if (Mc.IsSessionActive)
            {
                Response.Buffer = true;
                Response.Charset = "";
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.ContentType = "image/jpeg";

                // The file name is "Signature" plus the employee number with no extension, for
                // example "Signature42".
                Response.AddHeader(@"content-disposition", @"attachment;filename=" + @"Signature" + EmpNo);

                DtoEmployeeSignatureImg signature = WorkFlowsDatabase.Instance.Employee.GetSignatureImg(EmpNo);
                if (signature?.WF_SignatureImg != null)
                {
                    // The stored bytes are written as they are, under the image/jpeg content type
                    // set above.
                    Response.BinaryWrite(signature.WF_SignatureImg);
                }
                else
                {
                    // The white image is loaded first and replaced by the no-image icon only when
                    // SHD asks for a visible default.
                    Image image = Image.FromFile(Server.MapPath(ResolveUrl(@"~/images/white.png")));
                    if (ShowDefaultImage)
                    {
                        image = Image.FromFile(Server.MapPath(ResolveUrl(@"~/images/no-image-icon-23492.png")));
                    }

                    ImageConverter converter = new ImageConverter();
                    byte[] varBytearray = (byte[])converter.ConvertTo(image, typeof(byte[]));

                    if (varBytearray != null)
                        Response.BinaryWrite(varBytearray);
                }

                Response.Flush();
                // Response.End stops the request here, so no page markup follows the image bytes.
                Response.End();
            }
        }
    }
}
