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

        public async Task<List<DtoViewLogEmployee>> GetListForLogEmployeeAsync(ServicePredicateBuilder<DtoViewLogEmployee> predicate)
        {
             return await resourceInformationClient.EmployeeGetListForLogEmployeeAsync(predicate);
        }

        /// <summary>
        /// Merges consecutive cut (terminated) periods into one continuous span; uncut periods stay
        /// as they are. Returns an empty list when the client returns null, and null on a fault.
        /// </summary>
        public async Task<List<EmploymentHistoryModel>> GetEmploymentHistoryAsync(int empId)
        {
            try
            {
                var dtos= await resourceInformationClient.EmployeeGetEmploymentHistoryAsync(empId);
                if (dtos == null) return new List<EmploymentHistoryModel>();

                var viewModels = new Dictionary<string, EmploymentHistoryModel>();

                // Sorting by start then end date lets the loop look only one row ahead to decide
                // the merge.
                var dtoResult = mapper.Map<List<DtoEmploymentHistory>, List<EmploymentHistoryModel>>(dtos.OrderBy(r => r.Start_Date)
                        .ThenBy(r => r.End_Date).ToList());

                int eachListCount = dtoResult.Count;

                // Holds the dictionary key of the span still open for merging; an empty string
                // means nothing is open.
                string? start = "";
                for (int i = 0; i < eachListCount; i++)
                {
                    var e = dtoResult[i];

                    // Despite its name, this is the next row, or null when e is the final row.
                    var last = eachListCount - 1 >= i + 1 ? dtoResult[i + 1] : null;

                    if (i <= 0)
                    {
                        start = BuildEmploymentHistoryKey(e);
                        viewModels.Add(BuildEmploymentHistoryKey(e), e);
                        // When the first two rows are both cut, the second opens a span whose end
                        // date is held at PersianMaxDate until a later cut closes it.
                        if (e.IsCut && last != null && last.IsCut)
                        {
                            last.End_Date = TimeConvertor.PersianMaxDate;
                            last.EndDateTimeFormatted = "";
                            start = BuildEmploymentHistoryKey(last);
                            viewModels.Add(BuildEmploymentHistoryKey(last), last);

                        }
                        continue;
                    }

                    if (e.IsCut)
                    {
                        // Closing an open span takes this row's end date, so the span's key has to
                        // be rebuilt: the entry is removed and then added again under the new
                        // dates.
                        if (viewModels.TryGetValue(start, out var cut))
                        {
                            cut.End_Date = e.End_Date;
                            cut.EndDateTimeFormatted = e.EndDateTimeFormatted;
                            var removed = viewModels.Remove(start);
                            start = "";
                        }
                        else
                        {
                            cut = e;
                        }

                        // Two rows with equal start and end dates give the same key, and Add then
                        // throws, which the catch turns into a null result.
                        viewModels.Add(BuildEmploymentHistoryKey(cut), cut);
                        // A following uncut row is left open-ended and becomes the span the next
                        // cut row will close.
                        if (last != null && !last.IsCut)
                        {
                            last.End_Date = TimeConvertor.PersianMaxDate;
                            last.EndDateTimeFormatted = "";
                            start = BuildEmploymentHistoryKey(last);
                            viewModels.Add(BuildEmploymentHistoryKey(last), last);
                        }
                    }
                }

                // The result keeps the order in which the keys were added, but Dictionary does not
                // promise that order once entries have been removed.
                return viewModels.Select(r => r.Value).ToList();
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }

            static string BuildEmploymentHistoryKey(EmploymentHistoryModel model)
            {
                return $"{model.Start_Date} _ {model.End_Date}";
            }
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
                return null;
            }
        }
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
                return false;
            }
        }
    }
}
