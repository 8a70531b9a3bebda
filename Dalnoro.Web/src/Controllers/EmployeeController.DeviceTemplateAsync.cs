/*
 * Exposes two JSON endpoints that relay employee device data to and from employeeClient. Saving
 * sends one employee device record. Listing first reads the product's capabilities from
 * productService. It then uses them to build enrollment flags and a producer and standard filter,
 * and returns only the matching employee numbers. Exceptions in listing come back as JSON model
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using System.Net.Http;

using System.Threading.Tasks;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;

using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System.Web.UI;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;

using Newtonsoft.Json;

using Dalnoro.SharedConcepts;

using log4net;
using System.Web.UI.WebControls;
using SelectListItem = System.Web.Mvc.SelectListItem;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region Employee
        public async Task<JsonResult> EmployeeSaveForDeviceAsync(DtoEmployeeDevice dtoEmployeeDevice)
        {
            // The single record is wrapped in a one-element list to fit the client's list-based
            // call, and its result is returned as JSON.
            return Json(await employeeClient.EmployeeSaveForDeviceAsync(new List<DtoEmployeeDevice> { dtoEmployeeDevice }));
        }

        public async Task<JsonResult> EmployeeGetListForDeviceForTemplateAsync(string searchText, List<int> selectedIds, int productNumber)
        {
            try
            {
                // The product found by number supplies the fingerprint and face flags, producer
                // number and enroll standard used below.
                var dtoProductSummaryInformation = productService.GetAllProductsSummaryInformations().FirstOrDefault(c => c.ProductNumber == productNumber);
                var enrollType = ApplicationHelper.GetDefaultEnrollType();
                if (dtoProductSummaryInformation.HasFingerPrint)
                {
                    // Flags combine by bitwise OR. For example, a product with both fingerprint
                    // and face yields default | Card | FingerPrint | FaceRecognition. Card is
                    // added only alongside fingerprint.
                    enrollType |= EnrollTypeEnumeration.Card;
                    enrollType |= EnrollTypeEnumeration.FingerPrint;
                }
                if (dtoProductSummaryInformation.HasFace)
                    enrollType |= EnrollTypeEnumeration.FaceRecognition;

                var serviceCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(searchText, "", 1, 1, new List<string>());
                var deviceEmployees = employeeClient.EmployeeGetListForDeviceForTemplate(serviceCriteria, (ProducerEnumeration)dtoProductSummaryInformation.ProducerNo, enrollType, (EnrollStandardEnumeration)dtoProductSummaryInformation.EnrollStandard);
                // Only the employee numbers are projected and returned.
                return Json(deviceEmployees.Select(c => c.EmployeeNumber));
            }
            catch (Exception ex) { return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex)); }
        }

        #endregion
    }

    /// <summary>
    /// Holds one card serial number as a 64-bit integer.
    /// </summary>
    public class CardRequest
    {
        public long cardSerialNumber { get; set; }
    }
}
