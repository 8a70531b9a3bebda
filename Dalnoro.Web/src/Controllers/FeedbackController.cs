/*
 * Serves the feedback page, sending users whose access domain is neither General nor Sms to the
 * Home index instead; the controller is built with a feedback service that it keeps for its own
 * use.
 */
using Dalnoro.SharedConcepts.Dto.DtoCustomer;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

using System;
using System.Threading.Tasks;
using System.Web.Mvc;


using ZetaLongPaths;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public class FeedbackController : BaseController
    {
        private readonly Assets.ClientsServices.FeedBackService _feedBackService;
        public FeedbackController(Assets.ClientsServices.FeedBackService feedBackService)
        {
            _feedBackService = feedBackService;
        }
        public async Task<ActionResult> Index()
        {
            // Both checks must fail to redirect, so every access-domain value other than General
            // and Sms leads to Home.
            if (SecurityContext.CurrentUser.AccessDomain != CustomerValidDomain.General && 
                SecurityContext.CurrentUser.AccessDomain != CustomerValidDomain.Sms)
                return RedirectToAction("index", "Home");

            return View();
        }
    }
}
