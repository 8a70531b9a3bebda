/*
 * Serves employee data to client-side code as JPEG images or JSON. It covers an employee photo
 * with a default fallback, reemployment details merged with employment history, saving of
 * reemployment edits, and a filtered grid model. Each action checks its input and calls the shared
 * employeeClient service. Validation and exception messages go into ModelState and come back as
 * JSON errors instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using DalnoroDto = Dalnoro.SharedConcepts.Dto;
using DalnoroModel = Dalnoro.Web.Models;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region Extended Info
        public async Task<FileContentResult> GetListForImageAndThumbnailAsync(int employeeNo)
        {
            // Non-positive numbers skip the service call and get the default image. The same
            // fallback applies when the service returns null or an empty byte array.
            if (employeeNo <= 0)
                return File(DefaultUserImagesInBytes, "image/Jpeg");
            DtoEmployeeImageAndThumbnail result = await employeeClient.EmployeeExtendedInfoGetListForImageAndThumbnailAsync(employeeNo);
            if (result?.Img == null || result.Img.Length == 0)
                return File(DefaultUserImagesInBytes, "image/Jpeg");
            return File(result.Img, "image/Jpeg");
        }
        #endregion

        #region Reemployment info
        public async Task<JsonResult> GetReemploymentInfoAsync(int empNo)
        {
            if (empNo <= 0)
                return Json(new ModelError(Resources.NothingFoundInDatabase));
            ServicePredicateBuilder<DtoEmployee> searchModel = new ServicePredicateBuilder<DtoEmployee>();
            // Starts from an always-true criteria and narrows it to records whose Emp_No equals
            // empNo.
            searchModel.Criteria = Criteria<DtoEmployee>.True().And(expression => expression.Emp_No, OperatorEnum.Equal, empNo);

            // The history request starts before the reemployment search is awaited, so both calls
            // run at once. It is awaited only after the search finds a record, and a null history
            // becomes an empty list.
            Task<List<EmploymentHistoryModel>> employeeEmploymentHistoryByEmpNoTask = employeeClient.EmployeeGetEmploymentHistoryAsync(empNo);
            List<DtoEmployeeReemployment> result = await employeeClient.EmployeeGetListForReemploymentAsync(searchModel);
            if (result == null || result.Count == 0)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            // Only the first matching record is mapped; any further matches are ignored.
            EmployeeReemploymentModel model = mapper.Map<DtoEmployeeReemployment, EmployeeReemploymentModel>(result.FirstOrDefault());
            model.EmploymentHistoryRecords = (await employeeEmploymentHistoryByEmpNoTask) ?? new List<EmploymentHistoryModel>();

            return Json(model);
        }

        public async Task<JsonResult> SubmitReemploymentInfo(InvitedToWorkManagementModel InvitedToWorkManagement)
        {
            // A blank date adds a model error, so the validity check below fails and the error
            // list is returned without saving.
            if (string.IsNullOrWhiteSpace(InvitedToWorkManagement.EmployeeReemploymentModel.EmpDateFormatted))
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.Date));
            if (!ModelState.IsValid) return Json(GetModelStateErrors(ModelState));

            try
            {

                DtoEmployeeReemployment dtoEmployeeReemploymentContext = mapper.Map<EmployeeReemploymentModel, DtoEmployeeReemployment>(InvitedToWorkManagement.EmployeeReemploymentModel);

                bool response = await employeeClient.EmployeeSaveForReemploymentAsync(dtoEmployeeReemploymentContext);
                return Json(new
                {
                    Success = response,
                    Message = string.Format(Resources.SuccessOperationMessage),
                });
            }
            catch (Exception exc)
            {
                // Exception messages are added to ModelState or TempData, and control falls
                // through to the error-list return below.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exc, ModelState, TempData);
            }
            return Json(GetModelStateErrors(ModelState));
        }
        #endregion



        public async Task<JsonResult> GetEmployeeInfoWithGridFilterAsync(int empNo, string col, string q)
        {
            MdsKnockoutGridViewModel jsonResult = new MdsKnockoutGridViewModel();
            try
            {
                // Negative employee numbers are clamped to zero, so -5 becomes 0, while zero and
                // positive values pass unchanged.
                jsonResult = await BuildGridViewModelAsync(empNo < 0 ? 0 : empNo, col, q);
            }
            catch (Exception exc)
            {
                // On failure the empty grid model created above is returned, with the messages
                // only in ModelState.
                WebExceptionHelper.FillModelStateWithExceptionMessages(exc, ModelState);
            }
            return Json(jsonResult);
        }
    }
}
