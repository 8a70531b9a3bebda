/*
 * Builds display lists of an employee's logged records and employment history by fetching DTOs
 * from resourceInformationClient and labelling each entry with a Persian-calendar month range.
 * Both methods follow one path: fetch, shape into models, then walk the list pairing each entry
 * with the one after it, so that a range ends the month before the next entry starts. An entry
 * after the first that starts in the current month gets no label in the loop. Errors go through
 * TranslateFault; the first method then returns null, the second an empty list.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Properties;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        /// <summary>
        /// Get LogEmployeeInfo
        /// </summary>
        public async Task<List<LogEmployeeInfoForEditModel>> LogEmployeeInfoAsync(int employeeID)
        {
            try
            {
                var result = await resourceInformationClient.LogEmployeeForEditInfoAsync(employeeID);
                // A null or empty result returns an empty list at once, so the labelling loop
                // never sees an empty list.
                if (result == null || result.Count <= 0)
                {
                    return new List<LogEmployeeInfoForEditModel>();
                }

                // The loop pairs each model with the one after it in the order the client returns
                // them, because this list is only sorted after the loop.
                var list = mapper.Map<List<DtoLogEmployeeInfoForEdit>, List<LogEmployeeInfoForEditModel>>(await resourceInformationClient.LogEmployeeForEditInfoAsync(employeeID));
                var now = PersianDateTime.Now;
                // The current year and month are used only to skip labelling entries after the
                // first that start in this month.
                var year_month = CachedParams.GetCurrentYearMonth(now);//0 year, 1 month
                var currentYEAR = year_month[0];
                var currentMONTH = year_month[1];
                for (int i = 0; i < list.Count; i++)
                {
                    var dto = list[i];
                    // The last entry has no successor, so nextDto is null and its label runs until
                    // now.
                    var nextDto = (i + 1) > (list.Count - 1) ? null : list[i + 1];
                    var date = new PersianDateTime(dto.Year, dto.Month, 1);//لزوم استفاده دوباره - ایجاد تاریخ مجدد پیش از استفاده بعدی
                    // The range end is the month before the next entry starts; for example, a next
                    // entry at 1402/05 gives 1402/04. MinValue only fills the slot when there is
                    // no next entry.
                    var nextDate = nextDto == null ? PersianDateTime.MinValue : new PersianDateTime(nextDto.Year, nextDto.Month, 1).AddMonths(-1);//لزوم استفاده دوباره-ایجاد تاریخ مجدد پیش از استفاده بعدی
                    // Only the first entry is labelled "from the start until" the month before the
                    // second entry; if it is the only entry, it is labelled from its own month
                    // until now.
                    if (i == 0)
                        dto.DateString = (nextDto == null ? $"{Resources.From} {date.MonthName} {date.Year} {Resources.UntilNow}" : $"{Resources.FromBeginUntil} {nextDate.MonthName} {nextDate.Year}").ToCurrentCultureNumber();
                    else if (date.Year == currentYEAR && date.Month == currentMONTH) continue;
                    else if (nextDto == null)
                        dto.DateString = ($"{Resources.From} {date.MonthName} {date.Year} {Resources.UntilNow}").ToCurrentCultureNumber();
                    else if (date == nextDate)
                        dto.DateString = ($"{nextDate.MonthName} {nextDate.Year}").ToCurrentCultureNumber();
                    else
                        dto.DateString = ($"{Resources.From} {date.MonthName} {date.Year} {Resources.To1} {nextDate.MonthName} {nextDate.Year}").ToCurrentCultureNumber();
                }

                // Entries whose DateString is still null are dropped, such as the current-month
                // entries skipped above, and the rest are sorted by year, then month.
                return list
                    .Where(o => (o.DateString != null && o.DateString != null)).OrderBy(x => x.Year).ThenBy(x => x.Month).ToList();
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // Unlike the empty-data case, a failure yields null, so callers must handle both
                // null and an empty list.
                return null;
            }
        }

        /// <summary>
        /// Get EmploymentHistory
        /// </summary>
        public async Task<List<EmploymentHistoryModel>> LogEmploymentHistoryAsync(int employeeID)
        {
            try
            {
                var result = await resourceInformationClient.LogEmploymentHistoryAsync(employeeID);
                if (result == null || result.Count <= 0)
                {
                    return new List<EmploymentHistoryModel>();
                }

                // Keying by start year and month merges all records that start in the same month
                // into one model.
                var dic = new Dictionary<string, EmploymentHistoryModel>();
                foreach (var dto in result)
                {
                    var key = string.Format(CommonData.MONTHEYEAR, dto.StartYear, dto.StartMonth);
                    if (!dic.ContainsKey(key))
                    {
                        dic.Add(key, new EmploymentHistoryModel
                        {
                            Month = dto.StartMonth,
                            Year = dto.StartYear
                        });
                    }
                    // The two flags are set separately, so a merged month can be marked as both
                    // work and education experience.
                    if (String.Equals(dto.JobTypeName, CommonData.WORK_EXPERIENCE))
                    {
                        dic[key].WorkExperience = true;
                    }
                    if (String.Equals(dto.JobTypeName, CommonData.EDUCATION_EXPERIENCE))
                    {
                        dic[key].EducationExperience = true;
                    }
                    // JobID and JobTitle are overwritten for each record, so the last record in
                    // result order for that month wins.
                    dic[key].JobID = dto.EmploymentHistoryID;
                    dic[key].JobTitle = dto.JobTitle;
                }

                // This sorts by year, then by month, so the "next" entry used for each range
                // follows calendar order.
                var list = dic.Select(x => x.Value).OrderBy(x => x.Year).ThenBy(x => x.Month).ToList();
                var now = PersianDateTime.Now;
                var year_month = CachedParams.GetCurrentYearMonth(now);//0 year, 1 month
                var currentYEAR = year_month[0];
                var currentMONTH = year_month[1];

                for (int i = 0; i < list.Count; i++)
                {
                    var dto = list[i];
                    var nextDto = (i + 1) > (list.Count - 1) ? null : list[i + 1];
                    var date = new PersianDateTime(dto.Year, dto.Month, 1);//لزوم استفاده دوباره - ایجاد تاریخ مجدد پیش از استفاده بعدی
                    var nextDate = nextDto == null ? PersianDateTime.MinValue : new PersianDateTime(nextDto.Year, nextDto.Month, 1).AddMonths(-1);//لزوم استفاده دوباره-ایجاد تاریخ مجدد پیش از استفاده بعدی
                    // There is no single-month case here, so an entry whose range is one month
                    // reads as "from" and "to" the same month.
                    if (i == 0)
                        dto.DateString = nextDto == null ? $"{Resources.From} {date.MonthName} {date.Year} {Resources.UntilNow}" : $"{Resources.FromBeginUntil} {nextDate.MonthName} {nextDate.Year}";
                    else if (date.Year == currentYEAR && date.Month == currentMONTH) continue;
                    else if (nextDto == null)
                        dto.DateString = $"{Resources.From} {date.MonthName} {date.Year} {Resources.UntilNow}";
                    else
                        dto.DateString = $"{Resources.From} {date.MonthName} {date.Year} {Resources.To1} {nextDate.MonthName} {nextDate.Year}";
                }

                // Current-month entries skipped in the loop are kept here with a null DateString,
                // unlike the first method, which filters them out.
                return list.OrderBy(x => x.Year).ThenBy(x => x.Month).ToList();
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // On failure this returns an empty list rather than null, so callers cannot tell
                // an error from no history.
                return new List<EmploymentHistoryModel>();
            }
        }
    }
}
