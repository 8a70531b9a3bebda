/*
 * Declares an ASP.NET MVC controller that has only an empty parameterless constructor and no
 * action methods.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace Dalnoro.Web.Controllers
{
    public class CaptchaController : Controller
    {
        public CaptchaController()
        {
        }
    }
}
