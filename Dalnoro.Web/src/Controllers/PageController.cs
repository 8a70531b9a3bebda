/*
 * Renders the default view for the access-denied page.
 */
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public class PageController : BaseController
    {
               
        public ActionResult AccessDenied()
        {
            return View();
        }

       

    }
}
