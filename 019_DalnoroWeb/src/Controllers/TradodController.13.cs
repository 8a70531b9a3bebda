using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {

        public async System.Threading.Tasks.Task<JsonResult> ApplyJustifiedDelayAsync(JustifiedDelayModel model)
        {
            // The date stays at MinValue when parsing fails, so MinValue is treated as a missing
            // date. Slash and dash are both accepted as separators.
            var dateasPersian =MD.PersianDateTime.PersianDateTime.MinValue;
            PersianDateTime.TryParse(model.DateFormatted, out dateasPersian, "\\/|-");

            if (dateasPersian == PersianDateTime.MinValue)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Date));


            var startHour = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.StartHour);
            var endHour = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.EndHour);
            var duration = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.Duration);
            // A missing or unparseable duration defaults to 1.
            if (!duration.HasValue)
                duration = 1;


            if (!startHour.HasValue)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.StartHour));

            if (!endHour.HasValue)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.EndHour));

            // SelectedCardNo is expected as two numbers joined by a dash, split at the first dash.
            // For example, "3-7" gives a card number of 3 and a value of 7.
            var cardNumberStr = model.SelectedCardNo.Substring(0, model.SelectedCardNo.IndexOf("-", StringComparison.Ordinal));
            var cardNoValueStr = model.SelectedCardNo.Remove(0, model.SelectedCardNo.IndexOf("-", StringComparison.Ordinal) + 1);
            Int16 cardNumberVal, cardNoValue;
            var parsedCardNumberVal = Int16.TryParse(cardNumberStr, out cardNumberVal);
            var parsedCardNoValue = Int16.TryParse(cardNoValueStr, out cardNoValue);
            // A failed Int16 parse leaves 0, so only negative parts are reported here.
            if (cardNumberVal < 0 || cardNoValue < 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Type));

            List<int> selectedServiceNumbers = new List<int>();
            // Malformed service-number JSON is ignored and leaves the list empty. In that case no
            // service filter is applied.
            try
            {
                if (!string.IsNullOrWhiteSpace(model.SelectedServiceNumbersInJsonFormat))
                selectedServiceNumbers = JsonConvert.DeserializeObject<List<int>>(model.SelectedServiceNumbersInJsonFormat); 
            }
            catch
            {

            }

            // Every validation error is collected before returning. Past this point startHour and
            // endHour have values, so the .Value reads below rely on this check.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // The predicate starts as always-true so that filters can be chained with And. With no
            // employee selection and no service numbers, every employee matches.
            ServicePredicateBuilder<DtoEmployee> predicate=new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True()
            };


            if (model.SelectedEmployeesEmpNoInJsonFormat.IsNotNullOrEmpty())
            {
                var selectedEmployees = JsonConvert.DeserializeObject<List<int>>(model.SelectedEmployeesEmpNoInJsonFormat);
                predicate.Criteria = predicate.Criteria.And(a => a.Emp_No, OperatorEnum.In, selectedEmployees);
            }
            else if (model.SelectedEmployeesFiltering.IsNotNullOrEmpty())
            {
                // The grid filter builds a new predicate that replaces the always-true start. Dots
                // are stripped from the filter text first.
                model.SelectedEmployeesFiltering=model.SelectedEmployeesFiltering.Replace(".", "");
                predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.SelectedEmployeesFiltering, "", JoinKind.Left, OperatorEnum.Equal, new List<string>());
            }

            // The service-number filter is combined with whichever employee filter was chosen
            // above.
            if (selectedServiceNumbers.IsCollectionNotNullOrEmpty())
                predicate.Criteria = predicate.Criteria.And(a => a.ServiceNumber, OperatorEnum.In, selectedServiceNumbers);

            try
            {
                var recordCount = await dataFileService.DataFilePutStatusAsync(predicate, dateasPersian.MillisecondsAsDateTime(), startHour.Value, endHour.Value, (CardNumberEnumeration)cardNumberVal, (CardNumberEnumeration)cardNoValue, duration.Value);

                // The record count and resource words are joined, then digits are shown in the
                // current culture.
                return Json(new { Result = true, Data = (recordCount + " " + Properties.Resources.Record + " " + Properties.Resources.Change2).ToCurrentCultureNumber() });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }


        public async System.Threading.Tasks.Task<JsonResult> ModifyHourlyPermissionAsync(ModifyHourlyPermissionModel model)
        {
            // Empty input throws instead of returning a JSON error.
            if (string.IsNullOrWhiteSpace(model.ChangedPermissionsInJsonFormat))
                throw new Exception(Properties.Resources.ErrorMessageInputDataIsNotValid);


            //-------------------------- Remove Duplacate --------------------------

            var changedPermissions = JsonConvert.DeserializeObject<List<DtoDataFileAndStatus>>(model.ChangedPermissionsInJsonFormat).Distinct().ToList();

            // The limit of 999 is checked after duplicates are removed, so repeated entries do not
            // count toward it.
            if (changedPermissions.Count > 999)
                throw new Exception(Properties.Resources.ErrorMessageInputDataIsNotValid);

            try
            {
                //---------------------- Save Changed Permissions ----------------------
                await dataFileService.DataFileSaveStatusAndDurationAsync(changedPermissions);

                return Json(new { Result = true, Data = Properties.Resources.SuccessOperationMessage });
            }
            catch (Exception ex)
            {
                // Service failures are turned into model-state errors and returned as JSON like
                // validation errors.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }


        [HttpPost]
        public override async System.Threading.Tasks.Task<JsonResult> GetItemsForEmployeeInIntervalAsync(int id, string date)
        {
            try
            {
                // Parse throws on a bad date. That error is caught below along with service
                // errors.
                return Json(await dataFileService.DataFileGetListForEmployeesInIntervalAsync(id, PersianDateTime.Parse(date, "\\/|-")));
            }
            catch (Exception ex)
            {
                // Only the extracted message is kept; the original exception and its stack are not
                // passed on.
                throw new Exception(ExceptionHelper.GetExceptionMessage(ex));
            }
        }
    }
}
