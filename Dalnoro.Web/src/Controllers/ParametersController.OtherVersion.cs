using AutoMapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: GetReportLogo falls back to DefaultReportLogoInBytes, a built-in image no
    // part holds.
    public partial class ParametersController
    {
        public FileContentResult GetReportLogo()
        {
            var logoByte = _paramFileService.ParamFileGetLogo();
            // With no stored logo, the built-in default image is returned instead.
            if (logoByte?.Logo == null)
                return File(DefaultReportLogoInBytes, "image/Jpeg");
            return File(logoByte.Logo, "image/Jpeg");
        }
    }
}
