/*
 * Holds the services that the MorMam controller's partial pieces share. The constructor stores
 * each injected dependency in a read-only field, and the grid, save and card-selection actions
 * read them. employeeService feeds the compulsory-overtime grid and its count, morMamService
 * performs the filtered save, and userProfileService supplies each user's saved active-card list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        private readonly IMapper mapper;
        private readonly EmployeeService employeeService;
        private readonly SectionService sectionService;
        private readonly MorMamService morMamService;
        private readonly CardService cardService;
        private readonly ParamFileService paramFileService;
        private readonly UserProfileService userProfileService;

        /// <summary>
        /// All dependencies arrive here, and the readonly fields cannot be reassigned after
        /// construction.
        /// </summary>
        public MorMamController(MorMamService morMamService, CardService cardService, EmployeeService employeeService, SectionService sectionService,
            ParamFileService paramFileService, IMapper mapper, UserProfileService userProfileService)
        {
            this.morMamService = morMamService;
            this.cardService = cardService;
            this.employeeService = employeeService;
            this.sectionService = sectionService;
            this.paramFileService = paramFileService;
            this.mapper = mapper;
            this.userProfileService = userProfileService;
        }

    }
}
