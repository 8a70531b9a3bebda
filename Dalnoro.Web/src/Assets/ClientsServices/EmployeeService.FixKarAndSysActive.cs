using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        #region For Peldavia

        /// <summary>
        /// سرویس وب دریافت تعداد همبار
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <returns>تعداد آیتم</returns>
        public async Task<int> EmployeeGetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> filter)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetCountForPeldaviaAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // If TranslateFault returns, a failed count becomes 0, which callers cannot tell
                // apart from an empty match.
                return 0;
            }
        }

        /// <summary>
        /// سرویس ثبت ساده
        /// </summary>
        /// <param name="entities">لیست جزادی از نبات</param>
        public async Task SimpleSaveAsync(List<DtoEmployeePeldavia> entities)
        {
            // Unlike the read methods, the save methods have no catch, so a service exception
            // reaches the caller untranslated.
            await resourceInformationClient.EmployeeSaveForPeldaviaAsync(entities);
        }

        /// <summary>
        /// ذخیره گروهی (سرویس داخلی)
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <param name="keyValue">مقادیر جایگزین</param>
        /// <returns>بولین عملیات</returns>
        public async Task<bool> EmployeeBulkSaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> filter, List<KeyValuePair<string, object>> keyValue)
        {
            // The filter picks the employees to change, and each key-value pair gives a field name
            // and its replacement value, applied to every match.
            return await resourceInformationClient.EmployeeBulkSaveForPeldaviaAsync(filter, keyValue);
        }

        #endregion

        #region For FixKar

        /// <summary>
        /// سرویس وب دریافت لیست
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <returns>فهرست موجودیت</returns>
        public async Task<List<DtoEmployeeFixKar>> EmployeeGetListForFixKarAsync(ServicePredicateBuilder<DtoEmployee> filter)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForFixKarAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failed read returns a new empty list rather than null, so callers can
                // enumerate it without a null check.
                return new List<DtoEmployeeFixKar>();
            }
        }

        /// <summary>
        /// سرویس ثبت ساده
        /// </summary>
        /// <param name="entities">لیست جزادی از فیکس کار</param>
        /// <returns>بولین عملیات</returns>
        public async Task<bool> SimpleSaveAsync(List<DtoEmployeeFixKar> entities)
        {
            // This overload differs from the Peldavia one only by the element type of the list, and it
            // returns the service's success flag instead of nothing.
            return await resourceInformationClient.EmployeeSaveForFixKarAsync(entities);
        }

        /// <summary>
        /// ذخیره گروهی (سرویس داخلی)
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <param name="keyValue">مقادیر جایگزین</param>
        public async Task EmployeeBulkSaveForFixKarAsync(ServicePredicateBuilder<DtoEmployee> filter, List<KeyValuePair<string, object>> keyValue)
        {
            // Same filter and key-value rules as the Peldavia bulk save, but no result is returned, so
            // only an exception signals failure.
            await resourceInformationClient.EmployeeBulkSaveForFixKarAsync(filter, keyValue);
        }

        #endregion

        #region For SysActive

        /// <summary>
        /// سرویس وب دریافت لیست
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <returns>فهرست موجودیت</returns>
        public async Task<List<DtoEmployeeSysActive>> EmployeeGetListForSysActiveAsync(ServicePredicateBuilder<DtoEmployee> filter)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForSysActiveAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // As with the other reads, a failure and a filter matching nothing both give an
                // empty list.
                return new List<DtoEmployeeSysActive>();
            }
        }

        /// <summary>
        /// سرویس وب دریافت تعداد همبار
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <returns>تعداد آیتم</returns>
        public async Task<int> EmployeeGetCountForSysActiveAsync(ServicePredicateBuilder<DtoEmployee> filter)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetCountForSysActiveAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Zero here may mean a translated failure, not an empty count.
                return 0;
            }
        }

        #endregion
    }
}
