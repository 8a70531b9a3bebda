/*
 * Forwards employee reemployment saves and reemployment list queries to the resource information
 * client, awaiting each call and returning its result unchanged.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {

        /// <summary>
        /// Returns the client's boolean result for the save as is.
        /// </summary>
        public async Task<bool> SaveForReemployment(DtoEmployeeReemployment dataToSave)
        {
            return await resourceInformationClient.EmployeeSaveForReemploymentAsync(dataToSave);
        }

        /// <summary>
        /// Filters are built against DtoEmployee and passed to the client untouched.
        /// </summary>
        public async Task<List<DtoEmployeeReemployment>> GetEmployee(ServicePredicateBuilder<DtoEmployee> filters)
        {
            return await resourceInformationClient.EmployeeGetListForReemploymentAsync(filters);
        }



    }
}
