/*
 * Holds the controller's shared state. The constructor stores the services and mapper it is given
 * in readonly fields, and the actions in the other GroupsController files call them, such as
 * groupService for the group grid and groupCalendarService for saving calendar days.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class GroupsController : BaseController
    {
        private readonly IMapper mapper;
        private readonly GroupService groupService;
        private readonly CalendarService calendarService;
        private readonly ShiftService shiftService;
        private readonly GroupCalendarService groupCalendarService;
        private readonly UserProfileService userProfileService;
        /// <summary>
        /// Set by the ControllerType property to the CalendarController type on first access, then
        /// returned as is.
        /// </summary>
        private Type controllerType;
        private List<ShiftSummaryInformationModel> shiftSummaries;
        private List<ShiftSummaryInformationModel> shiftSummaryCache;


        /// <summary>
        /// Each argument is stored as given, with no null checks.
        /// </summary>
        public GroupsController(GroupService groupService, GroupCalendarService groupCalendarService, ShiftService shiftService, CalendarService calendarService, IMapper mapper, UserProfileService userProfileService)
        {
            this.groupService = groupService;
            this.groupCalendarService = groupCalendarService;
            this.shiftService = shiftService;
            this.calendarService = calendarService;
            this.mapper = mapper;
            this.userProfileService = userProfileService;
        }

    }
}
