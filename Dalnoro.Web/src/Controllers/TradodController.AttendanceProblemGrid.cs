/*
 * Builds the Knockout grid model that lists employees with attendance problems for one Persian
 * month. Paging, filter and sort state comes from the arguments, or from the grid cookie on AJAX
 * requests. It is turned into criteria for the daily troubleshooting query on karkardService. The
 * returned daily records are grouped per employee and joined with employee details fetched in one
 * batch. Counts and shortage time are summed, and only employees with at least one problem become
 * rows. As a side effect, ViewBag.EmailSignature is set from the parameter file for the current
 * date.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Autofac;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Stimulsoft.Report;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {

        private async Task<MdsKnockoutGridViewModel> GetGridViewModel(int year, int month, bool includeHidden, bool currentServerTimeEnabled, bool isManager, bool isSuperVisor, int pageNumber = 1, string filteringString = null, string sortingString = null)
        {
            var isAjax = Request.IsAjaxRequest();
            // On AJAX requests the page number, filter and sort from the grid cookie replace
            // whatever was passed in.
            if (isAjax)
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }

            // Index 0 is the query's start date; index 1 is the end date used unless live server
            // time is enabled.
            var monthDates = GetMonthBoundaryDates(year, month);
            var currentDate = monthDates[0];
            var serverDate = currentServerTimeEnabled ? PersianDateTime.Now : monthDates[1];
            var year1 ="1";

            var predicate = BuildTroubleshootingConditions(includeHidden, year1);
            var paginationData = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, Constants.ItemsPerPage, new List<string>());

            if (paginationData.SortCondition == null)
            {
                // Used when the client gave no sort: family name, then name, then employee number
                // descending.
                paginationData.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q=>q.Name).ThenByDescending(q=>q.Emp_No);
            }

            // For managers and supervisors, employees whose Fix_Kar equals 1 are excluded from the
            // query.
            if (isManager)
            {
                paginationData.Criteria.And(q => q.Fix_Kar, OperatorEnum.NotEqual, (short)1);
            }

            if (isSuperVisor)
            {
                paginationData.Criteria.And(q => q.Fix_Kar, OperatorEnum.NotEqual, (short)1);
            }
            var watch = Stopwatch.StartNew();
            var list = await this.karkardService.KarkerdDailyTroubleshootingFullPreficateAsync(paginationData, currentDate.ToDateTime(), serverDate.ToDateTime(), isSuperVisor, isManager, predicate);
            watch.Stop();
            var durationInMs = watch.ElapsedMilliseconds;
            // A null result is treated as an empty list so the code below can count and iterate
            // without null checks.
            list = list ?? new List<DtoCalculationDailyTrubleshooting>();
            // If a later page comes back empty, the query is repeated for page 1 so the grid does
            // not show an empty page. Both the local page number and the criteria are reset so the
            // paging output below matches.
            if (pageNumber>1 && list.Count == 0)
            {
                pageNumber = 1;
                paginationData.PaginationData.PageNumber = 1;
                list = await this.karkardService.KarkerdDailyTroubleshootingFullPreficateAsync(paginationData, currentDate.ToDateTime(), serverDate.ToDateTime(), isSuperVisor, isManager, predicate);
            }

            // Collects the distinct employee numbers so their details, with Group and Section
            // loaded, come from one batched lookup.
            var listEmployeesNumber = list.Select(q => q.Emp_No).Distinct().ToList();
            ServicePredicateBuilder<DtoEmployee>
            predicateEmployee = new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.In, listEmployeesNumber),
                IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoEmployee, object>>>()
                {
                    q => q.Group,
                    q=>q.Section
                }
            };
            // Started without awaiting so the lookup runs while the empty grid model is created;
            // it is awaited before the grouping loop.
            var listEmployeesTask = this.employeeService.EmployeeGetListAsync(predicateEmployee);
            // Counts daily records as returned by the query, before they are grouped by employee,
            // and drives FoundItems and the page count.
            var totalCount = list.Count;


            var gridViewModel = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<Object, Object>>(),
            };

            var listEmployees = await listEmployeesTask;

            // Keyed by employee number, so each employee gets one accumulator however many daily
            // records they have.
            var dictionaryData = new Dictionary<int, EmployeeAttendanceRow>();
            foreach (var item in list)
            {

                EmployeeAttendanceRow daily;
            
                    if (dictionaryData.ContainsKey(item.Emp_No))
                    {
                        daily = dictionaryData[item.Emp_No];
                    }
                    else
                    {
                        var supervisor = listEmployees.FirstOrDefault(q => q.Emp_No == item.Emp_No);

                        // Daily records for employees missing from the lookup are dropped
                        // entirely, so their problems are not counted.
                        if (supervisor == null)
                        {
                            continue;
                        }

                        daily = new EmployeeAttendanceRow()
                        {
                            EmpNo = item.Emp_No,
                            Email = supervisor.Email,
                            FamilyName = supervisor.FamilyName,
                            GroupTitle = supervisor.Group == null ? "" : supervisor.Group.Title,
                            SectionTitle = supervisor.Section == null ? "" : supervisor.Section.Title,
                            MobileNumber = supervisor.MobileNumber,
                            Gender = supervisor.Gender
                        };
                        dictionaryData.Add(item.Emp_No, daily);
                    }



                if (item.AbsentState > 0)
                {
                    daily.AbsentCount++;
                }

                if (item.IncompleteTraffic)
                {
                    daily.IncompleteTrafficCount++;
                }

                // A negative Kasr is a shortage. Its hours and minutes are added to the running
                // KasrKarTime as TimeSpans and converted back to the integer duration form. The
                // "hh" format keeps only the hours below one day, so 23:30 plus 01:00 is stored as
                // 00:30.
                if (item.Kasr < 0)
                {
                    var extractedTime = item.Kasr.ExtractHourAndMinute();
                    TimeSpan negative1 = new TimeSpan(extractedTime[0], extractedTime[1], 0);
                    var extractedTime1 = daily.KasrKarTime.ExtractHourAndMinute();
                    TimeSpan negative2 = new TimeSpan(extractedTime1[0], extractedTime1[1], 0);
                    var totalTimeSpan = negative1 + negative2;
                    daily.KasrKarTime = totalTimeSpan.ToString("hh\\:mm").ConvertTimeDurationStringToInt().Value;
                }

            }


            // The parameter file, and so the email signature, follows today's Persian year and
            // month rather than the requested year and month.
            var newServetDateShamsi = PersianDateTime.Now;
            var mangInfoFile = CachedParams.GetParamFile(newServetDateShamsi.Year, newServetDateShamsi.Month);
            ViewBag.EmailSignature = mangInfoFile.EmailSignture;

            // Row numbers continue from the page offset and are incremented before use, so the
            // first shown row gets offset plus one.
            var firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, Constants.ItemsPerPage);

            foreach (var item in dictionaryData)
            {
                var value = item.Value;
                // An employee is skipped unless they have an absence, an incomplete traffic record
                // or a positive shortage total.
                var show = !(value.AbsentCount <= 0 && value.IncompleteTrafficCount <= 0 && value.KasrKarTime <= 0);
                if (!show) continue;
                
                firstRowNumber++;
                // Each row holds raw values for sorting and logic, plus culture-formatted strings
                // for display, which are empty when the count is zero. The row also links back to
                // the Tradod Index page for that employee and month.
                var row = new Dictionary<object, object>
                {
                    { "RowNumber",firstRowNumber.ToCurrentCultureNumber()},
                    { "EmpNo",  value.EmpNo },
                    { "EmpNoString",  value.EmpNo.ToCurrentCultureNumber() },
                    { "FamilyName",  value.FamilyName },
                    { "GroupTitle",  value.GroupTitle },
                    { "SectionTitle",  value.SectionTitle },
                    { "AbsentCountString",  value.AbsentCount>0 ? value.AbsentCount.ToCurrentCultureNumber() : "" },
                    { "AbsentCount",  value.AbsentCount },
                    { "KasrKarTimeFormattedString",  value.KasrKarTime.ConvertTimeDurationToString().RemoveRedundantLeftZeroes().ToCurrentCultureNumber() },
                    { "KasrKarTime",  value.KasrKarTime },
                    { "IncompleteTrafficCountString",  value.IncompleteTrafficCount>0 ?  value.IncompleteTrafficCount.ToCurrentCultureNumber() : "" },
                    { "IncompleteTrafficCount",  value.IncompleteTrafficCount },
                    { "Email",  value.Email },
                    { "Gender",  value.Gender },
                    { "MobileNumber",  value.MobileNumber },
                    { "EmailSignature",  mangInfoFile.EmailSignture },
                    { "TradodPageUrl",  Url.Action("Index", "Tradod", new { empNo = value.EmpNo, year=year ,month = month })},

                };

                gridViewModel.Rows.Add(row);
            }
            gridViewModel.FoundItems = totalCount.ToMoneyFormat();
            gridViewModel.CurrentPage = pageNumber;
            // Page count and paging links are derived from totalCount, the number of daily
            // records.
            gridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalCount, Constants.ItemsPerPage);
            gridViewModel.ItemsPerPage = Constants.ItemsPerPage;
            gridViewModel.Paging = MdsGridViewHelper.GetPaging(totalCount, pageNumber, gridViewModel.TotalPages);

            return gridViewModel;
        }





    }
}
