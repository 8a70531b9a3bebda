/*
 * Serves an MVC page that renders its default view with the current Persian calendar date, once
 * the AuthorizeUser filter accepts permission 131515. The constructor stores the mapper and
 * services it receives.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public class EmployeeDaysInGroupController : BaseController
    {
        private readonly IMapper _iMapper;
        private readonly EmpGrpsService _empGrpsService;
        private readonly EmployeeService _employeeService;
        public EmployeeDaysInGroupController(EmpGrpsService empGrpsServic,
                                            EmployeeService employeeService,
                                            IMapper mapper)
        {
            _empGrpsService = empGrpsServic;
            _iMapper = mapper;
            _employeeService = employeeService;
        }
        [AuthorizeUser(Permissions = new int[] { 131515 })]
        public ActionResult Index()
        {
            // ViewBag is dynamic, so the CurrentDate key is not checked at compile time. Any view
            // reading it must use this exact name.
            ViewBag.CurrentDate = PersianDateTime.Now;
            return View();
        }
    }
}
