/*
 * Part of the salary controller behind AuthorizeUser. It keeps three injected services and fills a
 * salary file view model from the parameter file for the current Persian calendar month.
 */
namespace Dalnoro.Web.Controllers
{
    using Filters;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.Web.Assets.ClientsServices;
    using Dalnoro.Web.Models;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using MD.PersianDateTime;

    [AuthorizeUser]
    public partial class SalaryController : BaseController
    {
        private readonly KarkardService _KarkardService;
        private readonly ParamFileService _ParamFileService;
        private readonly SoftwareInformationService _SoftwareInformationService;

        public SalaryController(KarkardService karkardService, ParamFileService paramFileService, SoftwareInformationService softwareInformationService)
        {
            _ParamFileService = paramFileService;
            _KarkardService = karkardService;
            _SoftwareInformationService = softwareInformationService;
        }




        #region PayrollValidateStructure
        
        #endregion
        
        
        #region File
        /// <summary>
        /// Reads the parameter file for the current Persian year and month and copies its pay
        /// format into the model. It sets the model's period only when ViewBag.IsPostBack is false,
        /// so a year and month the user posted are kept.
        /// </summary>
        private void PrepareFile(SalaryFileViewModel model)
        {
            PersianDateTime currentDate = PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);
            
            model.PayFormatType = paramFile.PayFormat;

            // A stored format of zero is treated as unset and replaced by the Raha format.
            if (model.PayFormatType == 0)
                model.PayFormatType = (short)PayFormatEnumeration.Raha;

            if (!ViewBag.IsPostBack)
            {
                model.Year = currentDate.Year;
                model.Month = currentDate.Month;
            }
        }

        #endregion

    }
}
