/*
 * Holds the services that EmployeeController's actions call, and the [AuthorizeUser] attribute on
 * the class applies to every action of the controller, SysActiveEmployeesManagement and
 * SpecialEmployeesYearlyCalendarChangeStatus included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Xml.Linq;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class EmployeeController : BaseController
    {
        #region Private Fields

        private readonly IMapper mapper;
        /// <summary>
        /// Employee service that SysActiveEmployeesManagement and
        /// EmployeeListForSysActiveReloadAjax use for the sys-active counts and lists, and that
        /// SysActiveEmployeesManagementSave uses to store the changed flags.
        /// </summary>
        private readonly EmployeeService employeeClient;
        private readonly MonthSpecService monthSpecService;
        private readonly SectionService sectionService;
        private readonly GroupService groupService;
        private readonly ProductivityService productivityService;
        private readonly ShiftService shiftService;
        /// <summary>
        /// Shift service through which SpecialEmployeesYearlyCalendarChangeStatus saves the edited
        /// day statuses, which happens only after the calendar itself was stored without ModelState
        /// errors.
        /// </summary>
        private readonly EmpShiftsService empShiftsService;
        private readonly CalendarService calendarService;
        private readonly SampleService sampleService;
        private readonly SpecialGroupService specialGroupService;
        private readonly UserProfileService userProfileService;
        private readonly ProductService productService;
        private readonly DeviceService deviceService;
        private readonly WorkflowWCFService workflowWcfService;
        private readonly SessionService sessionService;


        private Type cachedControllerType;

        private List<ShiftSummaryInformationModel> shiftSummaries;

        #endregion

        /// <summary>
        /// Every dependency arrives as a constructor parameter and is kept in a readonly field, so
        /// each one stays fixed for the life of the controller instance.
        /// </summary>
        public EmployeeController(
            EmployeeService employeeService, SectionService sectionService, GroupService groupService, ProductivityService productivityService, MonthSpecService monthSpecService,
            ShiftService shiftService, EmpShiftsService empShiftService, CalendarService calendarService, SampleService sampleService, SpecialGroupService specialGroupService,
            UserProfileService userProfileService, ProductService productService, IMapper mapper, DeviceService deviceService, WorkflowWCFService workflowWCFService, SessionService sessionService)
        {
            // The employeeService parameter is stored as employeeClient, the name the actions use
            // when calling it.
            employeeClient = employeeService;
            this.sectionService = sectionService;
            this.groupService = groupService;
            this.productivityService = productivityService;
            this.monthSpecService = monthSpecService;
            this.shiftService = shiftService;
            // The singular empShiftService parameter is stored in the plural empShiftsService
            // field.
            empShiftsService = empShiftService;
            this.calendarService = calendarService;
            this.sampleService = sampleService;
            this.specialGroupService = specialGroupService;
            this.userProfileService = userProfileService;
            this.productService = productService;
            this.mapper = mapper;
            this.deviceService = deviceService;
            workflowWcfService = workflowWCFService;
            this.sessionService = sessionService;
        }
    }
}
