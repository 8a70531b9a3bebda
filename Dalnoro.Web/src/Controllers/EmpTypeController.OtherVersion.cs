using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using MD.PersianDateTime;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the GET Index of another version. Its blank form's defaults are
    // MorType.SourceFormForPersonData for SavedMorType and DataInputYesNo.Yes for CardexAutoIncType: names
    // no part holds (the site's SavedMorType is SavedMorTypeEnumeration, CardexAutoIncType
    // CardexAutoIncTypeEnumeration Daily/Monthly/Yearly), so their values cannot be known.
    public partial class EmpTypeController
    {
        [AuthorizeUser(Permissions = new[] { 1616 })]
        public async Task<ActionResult> Index()
        {
            // Both tasks start before either is awaited, so the next-id lookup and the grid query
            // run concurrently.
            Task<int> newIdTask = _empTypeService.EmpTypeGetNextIdAsync();
            Task<MdsKnockoutGridViewModel> gridViewTask = EmpTypeGridViewDataInternal();

            // Defaults for a blank form: the suggested next number, person-data source form and
            // automatic cardex numbering.
            EmpTypeManagementModel empTypeManagementModel = new EmpTypeManagementModel
            {
                EmpTypeViewModel = new EmpTypeViewModel
                {
                    IsNewForm = true,
                    EmpType_No = await newIdTask,
                    SavedMorType = (short)MorType.SourceFormForPersonData,
                    CardexAutoIncType = (byte)DataInputYesNo.Yes,
                },
                GridViewModel = await gridViewTask,
            };

            SetEmpTypeVariables();
            return View(empTypeManagementModel);
        }

    }
}
