/*
 * Shows the most recent active sessions together with the user's last form-login date. Sessions
 * created within one hour of the newest one are kept, newest first, up to four of them.
 */
using System;
using System.Linq;
using AutoMapper;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Web.Controllers
{
    using System.Web.Mvc;
    using Assets.ClientsServices;
    using Filters;

    [AuthorizeUser]
    public class SessionController : BaseController
    {
        private readonly SessionService _sessionService;
        private readonly UserService _userService;

        public SessionController(SessionService sessionService,
            UserService userService)
        {
            _sessionService = sessionService;
            _userService = userService;
        }

        public ActionResult Index()
        {

            var dtoSessions = _sessionService.GetActive();
            // Max over an empty list throws, so this line needs at least one active session.
            var lastDt = dtoSessions.Max(i => i.CreationTime);


            // If the newest session is at 10:30, only sessions after 09:30 are kept; the newest
            // four of those are passed to the view.
            dtoSessions = dtoSessions
                .Where(i => i.CreationTime > lastDt.AddHours(-1))
                .OrderByDescending(i => i.CreationTime)
                .Take(4)
                .ToList();

            var user = _userService.GetUser();

            // The count shown is the smaller of the kept session count and 7.
            ViewBag.activeSessionsCount = (7 > dtoSessions.Count) ? dtoSessions.Count : 7;
            ViewBag.lastSessionDate = user.LastFormLoginDate;
            


            return View(dtoSessions);
        }
    }
}
