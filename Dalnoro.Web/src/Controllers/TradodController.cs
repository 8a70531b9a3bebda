/*
 * Holds the services that the controller's actions use. Each one is passed in through the
 * constructor and kept in a readonly field, so an instance keeps the set it was built with. Three
 * static lists of short values are shared by every instance, and a constant sets the first page
 * number to 1.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        private readonly IMapper mapper;
        private readonly EmployeeService employeeService;
        private readonly ServiceService serviceProvider;
        private readonly ShiftService shiftService;
        private readonly GroupService groupService;
        private readonly MorMamService morMamService;
        private readonly CardService cardService;
        private readonly EmpShiftsService empShiftsService;
        private readonly EmpGrpsService empGrpsService;
        private readonly DataFileService dataFileService;
        private readonly OversService oversService;
        private readonly UserProfileService userProfileService;
        private readonly KarkardService karkardService;
        private readonly UtilityService utilityService;
        /// <summary>
        /// These lists are static, so anything stored here is shared by all controller instances
        /// and by concurrent requests, unlike the per-instance service fields above.
        /// </summary>
        private static List<short> groupNumberCache;
        private static List<short> dateCache;
        private static List<short> shiftCodeCache;
        private const int FirstPage = 1;
        /// <summary>
        /// The constructor requires all fourteen dependencies, so whatever builds the controller
        /// must be able to supply every one of them.
        /// </summary>
        public TradodController(EmployeeService employeeService, DataFileService dataFileService, CardService cardService,
            MorMamService morMamService, ShiftService shiftService, GroupService groupService, EmpShiftsService empShiftsService,
            EmpGrpsService empGrpsService, OversService oversService, UserProfileService userProfileService, IMapper mapper, 
            KarkardService karkardService, UtilityService utilityService, ServiceService serviceService)
        {
            this.employeeService = employeeService;
            this.dataFileService = dataFileService;
            this.cardService = cardService;
            this.morMamService = morMamService;
            this.shiftService = shiftService;
            this.groupService = groupService;
            this.empShiftsService = empShiftsService;
            this.empGrpsService = empGrpsService;
            this.oversService = oversService;
            this.userProfileService = userProfileService;
            this.mapper = mapper;
            this.karkardService = karkardService;
            this.utilityService = utilityService;
            // The ServiceService argument is stored under the field name serviceProvider, and the
            // class refers to it by that name.
            serviceProvider = serviceService;
        }

    }
}
