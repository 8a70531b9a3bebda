/*
 * Gives the overtime controller its dependencies: the constructor stores the injected services and
 * mapper in read-only fields, which SubmitDeleteBulk uses to save the employee selection, look up
 * employee numbers, and save or delete overtime permits.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        private readonly IMapper mapper;
        /// <summary>
        /// SubmitDeleteBulk makes both of its bulk calls through this service: saving permits and
        /// deleting them within a date range.
        /// </summary>
        private readonly OversService oversService;
        private readonly EmployeeService employeeService;
        private readonly UserProfileService userProfileService;

        public OverWorkController(OversService oversService, EmployeeService employeeService, IMapper mapper, ServiceService serviceService, UserProfileService userProfileService)
        {
            this.mapper = mapper;
            this.userProfileService = userProfileService;
            this.oversService = oversService;
            this.employeeService = employeeService;
        }

    }
}
