/*
 * Keeps an expression string in the ASP.NET session under the key "ExperesionSection". The static
 * property goes through HttpContext.Current.Session, so it only works while a request with session
 * state is active.
 */
using System.Web;

namespace WorkFlows.SqlDal
{
    public class Condition : BaseDAL
    {
        public Condition(WorkFlowsDatabase owner)
            : base(owner)
        {
            
        }

        public static string ExperesionSection
        {
            set
            {
                HttpContext.Current.Session["ExperesionSection"] = value;
            }
            get
            {
                // Null and empty stored values both come back as string.Empty, so the getter never
                // returns null.
                if (HttpContext.Current.Session["ExperesionSection"] != null && HttpContext.Current.Session["ExperesionSection"].ToString()!="")
                    return HttpContext.Current.Session["ExperesionSection"].ToString();
                return string.Empty;
            }
        }
    }
}
