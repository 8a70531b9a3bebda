/*
 * Passes employee log, file and device requests on to the resource information client. The file,
 * device-list and device-save calls catch any exception, hand it to TranslateFault, and return
 * null or false instead.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {

        /// <summary>
        /// Unlike the other methods here, this one catches nothing, so an exception from the client
        /// reaches the caller unchanged.
        /// </summary>
        public async Task<List<DtoViewLogEmployee>> GetListForLogEmployeeAsync(ServicePredicateBuilder<DtoViewLogEmployee> predicate)
        {
             return await resourceInformationClient.EmployeeGetListForLogEmployeeAsync(predicate);
        }


        public async Task<DtoEmployeeFileList?>  GetFileInfo(int empId)
        {
            try
            {
                var list =await resourceInformationClient.EmployeeFileGetFilesAndEmailInfoAsync(empId);
                return list;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // After TranslateFault runs, null marks a failed call, so callers must check for
                // it.
                return null;
            }
        }
        /// <summary>
        /// The filter works over employee summary information, but the result is a list of device
        /// records.
        /// </summary>
        public async Task<List<DtoEmployeeDevice>?> GetListForDeviceAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            try
            {
                var list = await resourceInformationClient.EmployeeGetListForDeviceAsync(predicate);
                return list;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }
        public async Task<bool> SaveForDeviceAsync(List<DtoEmployeeDevice> model)
        {
            try
            {
                var result = await resourceInformationClient.EmployeeSaveForDeviceAsync(model);
                return result;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // False here cannot be told apart from the client itself returning false.
                return false;
            }
        }
    }
}
