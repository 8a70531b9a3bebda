

namespace Dalnoro.Web.Controllers
{
    using CSharpEssentialTools;
    using Filters;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.Web.Assets.ClientsServices;
    using Dalnoro.Web.Models;
    using Models.ViewSearchModels;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using MD.PersianDateTime;
    // Stays out of the build: these actions ask for Permissions.PayrollFormat and SalaryCalculation,
    // permissions (user-function ids of the database) that no part holds; PrepareFormatAsync, which only
    // they call, reads KarkardService.PayrollGetAllFields/-Structures and SalaryFormatViewModel members of
    // that version.
    public partial class SalaryController
    {
        [Filters.AuthorizeUser(Permissions = new [] { Permissions.PayrollFormat })]
        public async Task<ActionResult> Format()
        {
            SalaryFormatViewModel viewModel = new SalaryFormatViewModel();
            await PrepareFormatAsync(viewModel);
            return View(viewModel);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Permissions.PayrollFormat })]
        [AjaxOnly]
        public async Task<JsonResult> Format(SalaryFormatViewModel model)
        {
            if (!ModelState.IsValid)
            {
                return Json(GetModelStateErrors(ModelState));
            }
            // When the space option is ticked, a single space replaces whatever delimiter was
            // typed, so the saved delimiter is never empty in that case.
            if(model.IsSpace)
                model.SpecialCharacterDelimiter = " ";
            

            var structureRelatedData = new DtoPayStructureRelatedData();

            // With no JSON payload, PayStructures is left unset and only the delimiter and format
            // settings are saved.
            if (string.IsNullOrWhiteSpace(model.PayStructuresInJsonFormat) == false )
            {
                model.PayStructure = JsonConvert
                                .DeserializeObject<DtoPayStructure[]>(model.PayStructuresInJsonFormat);


                structureRelatedData.PayStructures = model
                                                    .PayStructure
                                                    .ToList();
            }

            structureRelatedData.PayFormatEnum = (PayFormatEnumeration)model.PayFormatType;
            // The branch comes from the signed-in user, never from the posted form.
            structureRelatedData.BranchCode = SecurityContext.CurrentUser.BranchCode;
            structureRelatedData.PayrollInfo = new DtoPayrollInfo
            {
                BranchCode = SecurityContext.CurrentUser.BranchCode,
                PayFieldDelimeter = model.SpecialCharacterDelimiter,
                PayFieldDelimeterType = model.DelimiterType,
                PayFormat = model.PayFormatType,
                PayTimeDelimeter = model.HourMinuteDelimeter,
                PayWorthlessZero = model.WorthlessType,
                PayLeftZero = model.ZeroFill == (short)ZeroFill.DoNotFillZero
            };

            try
            {
                await _KarkardService.PayrollSaveStructureAsync(structureRelatedData);

                return Json(new
                {
                    success = true,
                    message = Properties.Resources.SuccessOperationMessage
                });
            }
            catch (Exception ex)
            {
                
                // Service errors are turned into model state entries so the Ajax caller gets the
                // same error shape as a failed validation.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }

        /// <summary>
        /// Validate a single field and make sure not to duplicate it.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Permissions.PayrollFormat })]
        public async Task<ActionResult> PayrollValidateStructure(DtoPayStructure payStructure)
        {
            try
            {
                // A single field is wrapped in an array because the service checks a set of
                // structures, including for duplicates.
                var result = await _KarkardService
                                   .PayrollValidateStructureAsync(new [] { payStructure });

                return Json(result);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }
        [AuthorizeUser(Permissions = new[] { Permissions.SalaryCalculation })]
        public ActionResult Index()
        {
            SalaryFileViewModel model = new SalaryFileViewModel();

            PrepareFile(model);

            DtoDalnoroConfig dalnoroConfig = _ParamFileService.GetDalnoroConfig();
            
            ViewBag.secpay = dalnoroConfig.SecPay;

            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { Permissions.SalaryCalculation })]
        public async Task<ActionResult> Index(SalaryFileViewModel model)
        {
            PrepareFile(model);

            if (!ModelState.IsValid)
                return View(model);

            try
            {
                var secNo = new List<int>();
                
                // Sec_No holds a JSON array of section numbers; if it is empty, an empty list is
                // passed on.
                if(string.IsNullOrWhiteSpace(model.Sec_No) == false)
                    secNo = JsonConvert.DeserializeObject<List<int>>(model.Sec_No);

                DtoPayrollFile file = await _KarkardService.PayrollMakeFileAsync(model.Year, model.Month, secNo);
                
                // The switch uses the format returned with the built file, not the one shown on
                // the page.
                switch ((PayFormatEnumeration)file.PayFormat)
                {
                    case PayFormatEnumeration.Raha:
                    case PayFormatEnumeration.Text:
                    case PayFormatEnumeration.Excel:
                    case PayFormatEnumeration.Perce:
                        // The file name goes into the header as is, with no quoting.
                        Response.AddHeader("content-disposition", "attachment; filename=" + file.FileName);

                        return new FileContentResult(
                            file.BytesOfFile, "application/octet-stream");

                    // Siam returns no download; the user is sent back to the page with a success
                    // message.
                    case PayFormatEnumeration.Siam:
                        TempData["SuccessMessage"] = Properties.Resources.SuccessOperationMessage;

                        return RedirectToAction("Index");
                }

            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            // A format value outside the listed cases also ends here and shows the form again,
            // with no file and no error.
            return View(model);
        }
    
        private async Task PrepareFormatAsync(SalaryFormatViewModel viewModel)
        {
            var allFields = await _KarkardService.PayrollGetAllFieldsAsync();

            // Addition fields missing a name or title are dropped so no blank cards appear;
            // deduction fields are not filtered this way.
            viewModel.AllAdditionCards = allFields.Additions.Select(c => new SalaryFormatCardsData
            {
                Name = c.KarkardFieldName,
                PersianTitle = c.FieldTitle
            }).Where(c => !(string.IsNullOrWhiteSpace(c.Name) || string.IsNullOrWhiteSpace(c.PersianTitle))).ToList();

            viewModel.AllDeductionCards = allFields.Deductions.Select(c => new SalaryFormatCardsData
            {
                Name = c.KarkardFieldName,
                PersianTitle = c.FieldTitle
            }).ToList();

            var savedStructures = await _KarkardService.PayrollGetAllStructuresAsync();

            viewModel.LastFormat = savedStructures;
        }

}
}
