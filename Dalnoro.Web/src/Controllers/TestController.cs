/*
 * An MVC controller whose Index action reads the current thread culture's name and a resource
 * string before rendering its default view, and whose Exception action throws.
 */
using System;
using System.Threading;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.ServiceProxy;

namespace Dalnoro.Web.Controllers
{
	public class TestController : BaseController
	{
		public TestController()
			: base()
		{

		}
		// GET: Test
		public ActionResult Index()
		{
			string currentLanguageName = Thread.CurrentThread.CurrentCulture.Name;

			// ResourceManager
			string  test= Dalnoro.Web.Properties.Resources.Test;

			return View();
		}
		public ActionResult Exception()
		{
			// No result is ever returned; the exception propagates out of the action with this
			// fixed message.
			throw new Exception("Test Exception Message");
		}
	}
}
