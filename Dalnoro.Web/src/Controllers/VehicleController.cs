/*
 * Handles the Index action by rendering its default view without a model.
 */
using System;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public class VehicleController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

    }
}
