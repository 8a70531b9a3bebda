/*
 * Takes the controller's services through its constructor and keeps each in a readonly field,
 * which the shift save, shift summary and shift-number check actions read. Since the class carries
 * the AuthorizeUser attribute, the attribute covers every action of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using AutoMapper;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class ShiftsController : BaseController
    {
        /// <summary>
        /// Turns the shift summary DTO into ShiftSummaryInformationModel before it is returned as
        /// JSON.
        /// </summary>
        private readonly IMapper mapper;
        private readonly ShiftService shifts;
        private readonly EmpGrpsService empGroups;
        private readonly EmployeeService employees;
        /// <summary>
        /// Receives the batch of shift DTOs built by WeeklyEmpShiftMonitoringSave, and only when
        /// that batch is non-empty.
        /// </summary>
        private readonly EmpShiftsService empShifts;
        private readonly CardService cards;
        private readonly CalendarService calendar;

        public ShiftsController(ShiftService shiftService, IMapper mapper, EmpGrpsService empGrpsService,
            EmployeeService employeeService, CardService cardService, EmpShiftsService empShiftsService, CalendarService calendarService)
        {
            shifts = shiftService;
            this.mapper = mapper;
            empGroups = empGrpsService;
            employees = employeeService;
            cards = cardService;
            empShifts = empShiftsService;
            calendar = calendarService;
        }
        #region ChangeShiftCode

        #endregion

        #region ChangeShiftInCardDates

        #endregion

    }
}
