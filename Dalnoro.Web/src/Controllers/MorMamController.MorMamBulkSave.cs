/*
 * Handles one posted form that runs one of three bulk operations on work-time records, chosen by
 * the exact, case-sensitive OperationType text: "submit", "delete" or "gift". The selected
 * employees are first stored through the user profile service, and an empty selection adds an
 * error that blocks every branch later. Each branch collects validation problems in ModelState and
 * returns them together before calling the mor-mam service. Service exceptions are turned into
 * ModelState errors and returned by the final statement. On success a branch returns an object
 * with isValid set to true and a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        [Filters.AuthorizeUser]
        public async Task<JsonResult> MorMamBulkSave(
          ManualIncrementDecrementKardexModel morMamBulkSaveViewModel)
        {
            // A user limited to his own data may not save or delete for other employees.
            if (SecurityContext.IsOnlySelf)
            {
                ModelState.AddModelError("", Properties.Resources.YouDontHaveAccessToThisMenuErrorMessage);
                return Json(GetModelStateErrors(ModelState));
            }

            // بازیابی پرسنل انتخاب شده
            SelectedEmployeesModel model = new SelectedEmployeesModel()
            {
                EmployeeFilteringString = morMamBulkSaveViewModel.SelectedEmployeesFiltering
            };
            // The returned count only decides the empty-selection error. No return happens here,
            // so the later checks can add their own errors to the same response.
            int selectedCount = await userProfileService
                .SaveSelectedEmployeesPredicate(model, morMamBulkSaveViewModel.SelectedEmployeesEmpNoInJsonFormat);
            if (selectedCount <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.NotSelectedErrorMessage, Properties.Resources.Personnel1));

            // Only the submit and delete branches assign this, through the out parameter of
            // TryParse.
            PersianDateTime result;

            #region اختصاصی ماموران
            if (string.Equals(morMamBulkSaveViewModel.OperationType, "submit"))
            {
                // The boolean result of TryParse is not read. A date counts as invalid only when
                // the parsed value equals PersianDateTime.MinValue. The pattern lets either a
                // slash or a hyphen separate the parts.
                PersianDateTime.TryParse(morMamBulkSaveViewModel.SubmitDateFormatted, out result, @"\/|-");
                if (result == PersianDateTime.MinValue)
                    ModelState.AddModelError("", string.Format(
                        Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.SubmitDate));

                int? signedDuration = new int?(0);
                int duration = 0;
                // The increase text is used only when IsIncrease is set and that text is not
                // blank. In every other case the decrease text is tried instead, and its value is
                // negated. For example, if a decrease converts to 90, the duration becomes -90.
                if (!morMamBulkSaveViewModel.IsIncrease ?
                           false :
                           !string.IsNullOrWhiteSpace(morMamBulkSaveViewModel.IncreaseTimeFormatted))
                    signedDuration = morMamBulkSaveViewModel.IncreaseTimeFormatted.ConvertTimeDurationStringToInt();
                else if (!string.IsNullOrWhiteSpace(morMamBulkSaveViewModel.DecreaseTimeFormatted))
                {
                    int? decreaseDuration = morMamBulkSaveViewModel.DecreaseTimeFormatted.ConvertTimeDurationStringToInt();
                    signedDuration = decreaseDuration.HasValue ? new int?(decreaseDuration.GetValueOrDefault() * -1) : new int?();
                }
                // A conversion that yields null leaves duration at 0. This raises the same
                // required-field error as leaving both fields empty.
                if (signedDuration.HasValue)
                    duration = signedDuration.Value;
                if (duration == 0)
                    ModelState.AddModelError("", string.Format(
                        Properties.Resources.RequiredValidationErrorMessage,
                        string.Concat(Properties.Resources.IncreaseTime,
                        " ", Properties.Resources.Or, " ", Properties.Resources.DecreaseTime)));

                if (string.IsNullOrWhiteSpace(morMamBulkSaveViewModel.Babat))
                    ModelState.AddModelError("", string.Format(
                        Properties.Resources.RequiredValidationErrorMessage,
                        Properties.Resources.Babat));

                if (!ModelState.IsValid)
                    return Json(GetModelStateErrors(ModelState));
                // The criteria starts as True(), which matches every employee. It is narrowed only
                // at the In filter below, so it stays unrestricted if no employee numbers are
                // found.
                var predicateBuilder = new ServicePredicateBuilder<DtoEmployee>()
                {
                    Criteria = Criteria<DtoEmployee>.True()
                };

                // بازیابی فقط پرسنل شماره گزارش انتخاب شده
                List<int> selectedEmpNos = new List<int>();
                // An explicit JSON list of employee numbers takes priority over the grid filter
                // string. The filter is used only when the list is blank.
                if (!string.IsNullOrWhiteSpace(morMamBulkSaveViewModel.SelectedEmployeesEmpNoInJsonFormat))
                {
                    selectedEmpNos = JsonConvert
                        .DeserializeObject<List<int>>(
                            morMamBulkSaveViewModel.SelectedEmployeesEmpNoInJsonFormat);
                }
                else if (!string.IsNullOrWhiteSpace(morMamBulkSaveViewModel.SelectedEmployeesFiltering))
                {
                    // حذف قابلیت فیلترینگ بر روی فیلد تقویم کار
                    morMamBulkSaveViewModel.SelectedEmployeesFiltering = morMamBulkSaveViewModel.SelectedEmployeesFiltering.Replace(".", "");
                    ServicePredicateBuilder<DtoEmployeeSummaryInformation> viewGridViewCrietria
                        = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(
                            morMamBulkSaveViewModel.SelectedEmployeesFiltering
                            , "", 1, 1, new List<string>());
                    // Runs the filter against employee summary data and returns only the matching
                    // employee numbers.
                    selectedEmpNos = await employeeService
                        .EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(viewGridViewCrietria);
                }
                if (selectedEmpNos.Count > 0)
                {
                    // Restricts the save to employees whose Emp_No is in the collected list.
                    predicateBuilder.Criteria = predicateBuilder.Criteria.And<int>(
                        q => q.Emp_No, OperatorEnum.In, selectedEmpNos);
                }
                try
                {
                    // The date is passed as the DateTime the service takes. The duplicate save type
                    // is cast straight from the posted integer to the enumeration.
                    await morMamService.MorMamBulkSaveForManulIncreamentAsync(predicateBuilder,
                        result.ToDateTime(),
                        duration,
                        morMamBulkSaveViewModel.Babat,
                        morMamBulkSaveViewModel.SaveMorMamForExpiredContractEmployees,
                        (MorMamsSaveTypeEnumeration)morMamBulkSaveViewModel.DuplicateMorMamSaveType);
                    // Success returns at once. An exception instead falls through to the shared
                    // error response at the end.
                    return Json(new
                    {
                        isValid = true,
                        message = Properties.Resources.SuccessOperationMessage
                    });
                }
                catch (Exception ex)
                {
                    // Exception messages are added to ModelState so the final return sends them
                    // back like validation errors.
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
            }
            #endregion

            else if (string.Equals(morMamBulkSaveViewModel.OperationType, "delete"))
            {
                #region حذف کارکرد ماهانه
                // Uses the separate delete sub-model for both the date and the IncType.
                PersianDateTime.TryParse(morMamBulkSaveViewModel.DeleteManualIncrementDecrementKardex.DeleteDateFormatted, out result, @"\/|-");
                if (result == PersianDateTime.MinValue)
                    ModelState.AddModelError("", string.Format(
                        Properties.Resources.PersianDateValidationErrorMessage,
                        Properties.Resources.Date));
                // This check also catches the empty-selection error from the start, even though
                // the deletion below does not use the employee selection.
                if (!ModelState.IsValid)
                    return Json(GetModelStateErrors(ModelState));
                try
                {
                    // The number of deleted records returned here is shown in the message.
                    int deletedCount = await morMamService.MorMamBulkDeleteByIncTypeAsync(
                        result.ToDateTime(),
                        morMamBulkSaveViewModel.DeleteManualIncrementDecrementKardex.IncType);
                    // The IncType label comes from the select list item whose Value equals the
                    // enum's integer as a string. If no item matches, First throws inside the try
                    // and the error is reported through the catch.
                    return Json(new
                    {
                        isValid = true,
                        message = $"{deletedCount} {Properties.Resources.Record} {StaticAssets.IncTypesSelectListItems.First(q => q.Value == ((int)morMamBulkSaveViewModel.DeleteManualIncrementDecrementKardex.IncType).ToString()).Text} {Properties.Resources.Delete1}".ToCurrentCultureNumber()
                    });
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
                #endregion
            }
            else if (string.Equals(morMamBulkSaveViewModel.OperationType, "gift"))
            {
                #region عیدی
                // This branch has no checks of its own. Only errors added earlier, such as the
                // empty selection, stop it here.
                if (!ModelState.IsValid)
                    return Json(GetModelStateErrors(ModelState));
                try
                {
                    // Calling .Value on the converted duration throws when the conversion yields
                    // null. That exception is caught below and reported as an error.
                    DtoMorMamAddManualIncreament incrementViewModel = new DtoMorMamAddManualIncreament()
                    {
                        Babat = morMamBulkSaveViewModel.morMamAddManualIncreamentModel.Babat,
                        Duration = morMamBulkSaveViewModel.morMamAddManualIncreamentModel.Duration.ConvertTimeDurationStringToInt().Value,
                        Type = morMamBulkSaveViewModel.morMamAddManualIncreamentModel.Type,
                        Year = morMamBulkSaveViewModel.morMamAddManualIncreamentModel.Year
                    };
                    // The returned count is shown in the message as the number of people credited.
                    int creditedCount = await morMamService.MorMamAddManualIncreament(incrementViewModel);
                    return Json(new
                    {
                        isValid = true,
                        message = $"{Properties.Resources.KaradexIncreament} {Properties.Resources.For} {creditedCount} {Properties.Resources.Person} {Properties.Resources.Done}".ToCurrentCultureNumber()
                    });
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
                #endregion
            }
            // Reached after a caught exception, or when OperationType matches none of the three
            // values. In that case the errors gathered so far are returned, even if there are
            // none.
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
