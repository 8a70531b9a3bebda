/*
 * Controller limited by the AuthorizeUser filter that keeps a productivity service, an employee
 * service and a mapper from its constructor, and has a helper that puts the hospital productivity
 * setting into the ViewBag.
 */
namespace Dalnoro.Web.Controllers
{
    using AutoMapper;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;
    #region Project Internal Reference
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using Dalnoro.Web.Assets.ClientsServices;
    using Dalnoro.Web.Filters;
    using Dalnoro.Web.Models;
    using MD.PersianDateTime;
    using Newtonsoft.Json;
    using Support;
    #endregion Project Internal Reference

    [AuthorizeUser]
    public partial class ProductivityController : BaseController
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards, like the two service fields.
        /// </summary>
        private readonly IMapper ViewModelMapper;
        private readonly ProductivityService _productivityService;
        private readonly EmployeeService _employeeService;
        #region Constructors

        public ProductivityController(ProductivityService productivityServiceService, EmployeeService employeeService, IMapper mapper)
        {
            _productivityService = productivityServiceService;
            _employeeService = employeeService;
            ViewModelMapper = mapper;
        }

        #endregion Constructors

        #region Productivity View

        /// <summary>
        /// Call this before returning a view that reads ViewBag.ProductivityType, because ViewBag
        /// values last only for the current request.
        /// </summary>
        private void FillProductivityViewBag()
        {
            // Year and Month here are Persian-calendar values, and they are the ones passed to the
            // parameter lookup.
            PersianDateTime _Now = PersianDateTime.Now;
            // The productivity type shown comes from the parameter file of the current Persian
            // year and month, not the year being edited.
            var paramFile = CachedParams.GetParamFile(_Now.Year, _Now.Month);
            // ViewBag is dynamic, so this value's type is not checked at compile time.
            ViewBag.ProductivityType = paramFile.HospitalProductivity;
        }

        #endregion Productivity View
    }
}
