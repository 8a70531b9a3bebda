using System;
using System.Web.Mvc;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
	public class ErrorController : BaseController
	{
		public ActionResult Index(string message)
		{
			// A null or empty message falls back to the Resources.Unknown text, so the view always
			// has something to show.
			ViewBag.message = string.IsNullOrEmpty(message) ? Resources.Unknown : message;
			return View();
		}


		public ActionResult Error404()
		{
			// View() with no name renders the view named after this action.
			return View();
		}

		public ActionResult LicenseError()
		{
			return View();
		}
	}
}
