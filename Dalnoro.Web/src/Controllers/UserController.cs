/*
 * Holds the services that the user-management actions call, plus two read actions: one returns a
 * single activity detail as JSON and one renders the logging settings as a partial view.
 * AuthorizeUser is placed on the class itself, not on individual actions.
 */
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class UserController : BaseController
    {
        private readonly EmployeeService employeeService;
        private readonly UserAccessGroupService userAccessGroupService;
        private readonly UserService userService;
        private readonly GateService gateService;
        private readonly SoftwareInformationService softwareInformationService;
        private readonly UserActivityService userActivityService;
        private readonly ParamFileService paramFileService;
        private readonly SessionService sessionService;
        private readonly SectionService sectionService;

        private readonly IMapper mapper;

        /// <summary>
        /// The stored services are assigned only in this constructor and kept in readonly fields,
        /// so every action uses the same instances for the lifetime of the controller.
        /// </summary>
        public UserController(UserService userService, EmployeeService employeeService, UserAccessGroupService userAccessGroupService,
                              IMapper mapper, DeviceService deviceService, UserActivityService userActivityService, GateService gateService, SoftwareInformationService softwareInformationService, ParamFileService paramFileService, SessionService sessionService,SectionService sectionService)
        {
            this.userService = userService;
            this.employeeService = employeeService;
            this.userAccessGroupService = userAccessGroupService;
            this.mapper = mapper;
            this.gateService = gateService;
            this.softwareInformationService = softwareInformationService;
            this.userActivityService = userActivityService;
            this.paramFileService = paramFileService;
            this.sessionService = sessionService;
            this.sectionService = sectionService;
        }

        public JsonResult UserActivityGetDetail(int id)
        {
            // A synchronous call whose detail is returned as JSON. AllowGet lets a plain GET
            // request read it.
            DtoUserActivityDetail detail = userActivityService.UserActivityGetDetail(id);
            return Json(detail, JsonRequestBehavior.AllowGet);
        }

        #region Logging

        public ActionResult GetLoggingConfiguration()
        {
            // The settings are rendered into the "_LoggingConfigurationPartial" view, which
            // receives the service's configuration object as its model.
            DtoDalnoroConfig config = paramFileService.ParamFileGetLoggingConfiguration();
            return PartialView("_LoggingConfigurationPartial", config);
        }

        #endregion
    }
}
