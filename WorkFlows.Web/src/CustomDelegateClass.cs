/*
 * Declares the page-change delegate used with CustomPageChangeArgs and prints a single control.
 * The control is widened to 100 percent, placed in a form on a new Page and rendered to a string.
 * That string is then written to the cleared current response, followed by a window.print() call.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Web.UI.HtmlControls;

public class CustomDelegateClass
{
    public delegate void PageChangedEventHandler(object sender, CustomPageChangeArgs e);

    public static void PrintWebControl(Control ctrl)
    {
        PrintWebControl(ctrl, string.Empty);
    }

    public static void PrintWebControl(Control ctrl, string Script)
    {
        StringWriter stringWrite = new StringWriter();
        HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);

        if (ctrl is WebControl)
        {
            Unit w = new Unit(100, UnitType.Percentage);
            ((WebControl)ctrl).Width = w;
        }

        Page pg = new Page();
        pg.EnableEventValidation = false;

        if (Script != string.Empty)
        {
            // RegisterStartupScript is called without adding script tags, so Script must bring its
            // own.
            pg.ClientScript.RegisterStartupScript(pg.GetType(), "PrintJavaScript", Script);
        }

        HtmlForm form = new HtmlForm();
        pg.Controls.Add(form);
        form.Attributes.Add("runat", "server");
        form.Controls.Add(ctrl);
        pg.DesignerInitialize();
        pg.RenderControl(htmlWrite);

        string strHTML = stringWrite.ToString();
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.Write(strHTML);
        HttpContext.Current.Response.Write("<script>window.print();</script>");
        // Response.End stops the request here, so nothing of the calling page is sent after the
        // printed HTML.
        HttpContext.Current.Response.End();
    }
}
