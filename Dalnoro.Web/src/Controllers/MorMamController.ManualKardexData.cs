/*
 * Serves the manual kardex increment/decrement screens as JSON or partial views. GetMorMam returns
 * one record mapped to its view model, or an empty model for users restricted to themselves. The
 * invoice action builds a fresh model and passes it through LoadManualIncrementDecrementKardexData
 * before rendering. That method seeds date defaults on a first request and fills the delete
 * section's type list with only the manual increment and decrement kinds.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using System.Threading.Tasks;
using System.ServiceModel;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        public async Task<JsonResult> GetMorMam(long id)
        {
            // Users limited to their own data get an empty model rather than an error, and no
            // record is looked up.
            if (SecurityContext.IsOnlySelf)
                return Json(new MorMamModel());

            var dto = await morMamService.MorMamGetByIdAsync(id);
            if (dto == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var result = mapper.Map<DtoMor_Mam, MorMamModel>(dto);
            return Json(result);
        }

        public async Task LoadManualIncrementDecrementKardexData(ManualIncrementDecrementKardexModel manualIncrementDecrementKardex)
        {
            await Task.Run(() =>
            {
                // Defaults are set only on the first render; on a normal or Ajax postback the
                // posted values are kept.
                if (!ViewBag.IsPostBack && !ViewBag.IsAjaxPostBack)
                {
                    var today = PersianDateTime.Now;
                    manualIncrementDecrementKardex.SubmitDateFormatted = today.ToShortDateString();
                    manualIncrementDecrementKardex.TodayIntDate = today.ToShortDateInt();
                    manualIncrementDecrementKardex.SaveMorMamForExpiredContractEmployees = true;
                }

                // A null delete section would make the next line throw, so it is created first;
                // its list is then always rebuilt, replacing any posted items.
                if (manualIncrementDecrementKardex.DeleteManualIncrementDecrementKardex == null)
                    manualIncrementDecrementKardex.DeleteManualIncrementDecrementKardex = new DeleteManualIncrementDecrementKardexModel();
                manualIncrementDecrementKardex.DeleteManualIncrementDecrementKardex.IncTypesSelectListItems = new List<SelectListItem>();

                foreach (var incTypeSelectListItem in StaticAssets.IncTypesSelectListItems)
                {
                    // Each item's Value must parse as a short, otherwise short.Parse throws
                    // FormatException.
                    var incType = (IncTypeEnumeration)short.Parse(incTypeSelectListItem.Value);

                    // Types not named below fall through, since there is no default case, and are
                    // left out of the list.
                    switch (incType)
                    {
                        case IncTypeEnumeration.ManualIncrementReward:
                        case IncTypeEnumeration.ManualIncrementCompensationOfQualificationAcknowledgement:
                        case IncTypeEnumeration.ManualDecreaseOfAbsence:
                        case IncTypeEnumeration.ManualOtherIncrement:
                        case IncTypeEnumeration.ManualDecrementOfLackOfMission:
                            manualIncrementDecrementKardex.DeleteManualIncrementDecrementKardex.IncTypesSelectListItems.Add(incTypeSelectListItem);
                            break;
                    }
                }
            });
        }

        public async Task<ActionResult> GetManualIncrementDecrementKardexInvoice()
        {
            var incrementDecrementKardexModel = new ManualIncrementDecrementKardexModel();

            await LoadManualIncrementDecrementKardexData(incrementDecrementKardexModel);

            return PartialView("_ManualIncrementDecrementKardexInvoice", incrementDecrementKardexModel);
        }
    }
}
