/*
 * Returns employee data as JSON: the next new employee number, and one employee's log-view record
 * looked up by id through the shared employeeClient and mapped to a view model before
 * serialization.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Models;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        public async Task<JsonResult> GetNextNewEmpNo()
        {
            int result = await employeeClient.GetNewEmployeeIdAsync();

            return Json( result);
        }

        public async Task<JsonResult> GetNextAndPreviousEmployeeData(int employee_id,
            int getOnlyViewInfoFlag = Number_Constants.Number_0)
        {
            try
            {
                var model = new ViewLogEmployeeModel { Id = employee_id };
                // A zero or negative id skips the service call and returns a model that carries
                // only that id.
                if (employee_id <= Number_Constants.Number_0)
                {
                    // Both branches run the same conversion before serializing, so the two
                    // responses are prepared alike.
                    ReflectionHelper.ConvertAllNullStringToEmpty(model);
                    var jsonRes = Json(model);
                    return jsonRes;
                }
                else
                {
                    var predicateLogEmployee = new ServicePredicateBuilder<DtoViewLogEmployee>();
                    predicateLogEmployee.Criteria =
                        Criteria<DtoViewLogEmployee>.True().And(q => q.Id, OperatorEnum.Equal, employee_id);
                    // First throws when no record matches the id, and the catch below turns that
                    // exception into model-state errors.
                    var dtoLogEmployee = (await employeeClient.EmployeeGetListForLogEmployeeAsync(predicateLogEmployee)).First();
                    model = mapper.Map<DtoViewLogEmployee, ViewLogEmployeeModel>(dtoLogEmployee);

                    ReflectionHelper.ConvertAllNullStringToEmpty(model);
                    var jsonRes = Json(model);
                    return jsonRes;
                }
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                // A failure comes back as a normal JSON body listing the error messages.
                return Json(GetModelStateErrors(ModelState));
            }
        }
    }
}
