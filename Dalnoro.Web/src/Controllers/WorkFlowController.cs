/*
 * Gathers the dependencies of an MVC controller derived from BaseController. The constructor takes
 * twelve service objects and an AutoMapper mapper and keeps each in a private readonly field. The
 * action methods of the class then share one set of instances for employees, cards, shifts,
 * groups, data files, users, parameter files and workflow calls.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Xml.Linq;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        /// <summary>
        /// Readonly fields can be set only during construction, so each reference stays fixed for
        /// the controller instance's lifetime.
        /// </summary>
        private readonly IMapper mapper;
        private readonly CardService cardService;
        private readonly ShiftService shiftService;
        private readonly GroupService groupService;
        private readonly EmployeeService employeeService;
        private readonly DataFileService dataFileService;
        /// <summary>
        /// Two workflow clients are held side by side, one REST-based and one WCF-based.
        /// </summary>
        private readonly WorkflowRestClientService workflowRestClientService;
        private readonly WorkflowWCFService workflowWcfService;
        private readonly EzReasonService ezReasonService;
        private readonly MorMamService morMamService;
        private readonly SoftwareInformationService softwareInformationService;
        private readonly UserService userService;
        private readonly ParamFileService paramFileService;

        /// <summary>
        /// The parameter order differs from the field order. Each assignment below pairs a field
        /// with its parameter by name, so reordering the parameters needs no change in the body.
        /// </summary>
        public WorkFlowController(
            EmployeeService employeeService,
            DataFileService dataFileService,
            CardService cardService,
            ShiftService shiftService,
            GroupService groupService,
            MorMamService morMamService,
            IMapper mapper,
            WorkflowRestClientService workflowRestClientService,
            EzReasonService ezReasonService,
            UserService userService,
            SoftwareInformationService softwareInformationService,
            WorkflowWCFService workflowWCFService,
            ParamFileService paramFileService)
        {
            this.employeeService = employeeService;
            this.dataFileService = dataFileService;
            this.cardService = cardService;
            this.shiftService = shiftService;
            this.groupService = groupService;
            this.mapper = mapper;
            this.workflowRestClientService = workflowRestClientService;
            this.softwareInformationService = softwareInformationService;
            this.ezReasonService = ezReasonService;
            this.morMamService = morMamService;
            this.userService = userService;
            // No "this." is needed here because the parameter is spelled workflowWCFService and
            // the field workflowWcfService. C# names are case-sensitive, so the parameter does not
            // hide the field.
            workflowWcfService = workflowWCFService;
            this.paramFileService = paramFileService;
        }


    }
}
