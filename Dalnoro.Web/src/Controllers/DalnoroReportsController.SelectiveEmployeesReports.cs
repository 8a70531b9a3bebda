/*
 * Builds and renders the selective employees report page. The GET action fills a new report model
 * with default date ranges and lookup data, and the POST action turns the user's column choices
 * into report cells. Both actions start loading the grid data first and await it only just before
 * returning the view. The POST action validates the model, generates the report, applies output
 * options and stores the model in TempData. A separate JSON action returns a page of grid data
 * with a chosen page size and sort.
 */
using AutoMapper;
using Dalnoro.Report.Base;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        public async Task<ActionResult> SelectiveEmployeesReports()
        {
            // The grid fetch starts before the model is built so it can run while the synchronous
            // setup below runs; it is awaited only when the view model needs it.
            var gridTask = GetGridDataAsync(9001, "", "");
            var reportModel = CreateDefaultReportModel<SelectiveEmployeesReportModel>();
            // The default start and end bounds are fixed dates. One is built from Persian calendar
            // parts and the other from a Gregorian DateTime, and both are formatted as yyyy/MM/dd
            // with the culture from MyDateWork.MyDate.
            var persianDate = new PersianDateTime(1399, 11, 19);
            reportModel.StartDate = persianDate.ToString("yyyy/MM/dd", MyDateWork.MyDate.PersianDateTimeCultureInfo).ToCurrentCultureNumber();
            persianDate = new PersianDateTime(new DateTime(2021, 8, 9));
            reportModel.EndDate = persianDate.ToString("yyyy/MM/dd", MyDateWork.MyDate.PersianDateTimeCultureInfo).ToCurrentCultureNumber();
            // Both upper bounds of the ranges default to the current Persian date.
            persianDate = PersianDateTime.Now;
            reportModel.StartDateTo = persianDate.ToString("yyyy/MM/dd", MyDateWork.MyDate.PersianDateTimeCultureInfo).ToCurrentCultureNumber();
            reportModel.EndDateTo = persianDate.ToString("yyyy/MM/dd", MyDateWork.MyDate.PersianDateTimeCultureInfo).ToCurrentCultureNumber();
            PopulateSelectiveEmployeesModel(reportModel);
            reportModel.GridViewModel = await gridTask;
            return View(reportModel);   
        }

        [HttpPost]
        public async Task<ActionResult> GeneratingSelectiveEmployeesReport(SelectiveEmployeesReportModel reportModel, string errorKey)
        {
            // Lookup data is refilled first because a posted model carries only the submitted
            // values, and the view re-rendered below needs the lists again.
            PopulateSelectiveEmployeesModel(reportModel);
            var gridTask = GetGridDataAsync(9001, "", "");
            // SelectedColumns is rebuilt from scratch on every post, so cells from an earlier
            // submission never carry over.
            reportModel.SelectedColumns = new List<ReportCell>();
            List<SelectiveEmployeesColumnsReportModel> columnModels = new List<SelectiveEmployeesColumnsReportModel>();
            // An empty or whitespace JSON string falls back to every cached column. Those entries
            // are marked selected, so all of them pass the IsSelected filter below.
            if (!string.IsNullOrWhiteSpace(reportModel.SelectedColumnsInJsonFormat))
                columnModels = JsonConvert.DeserializeObject<List<SelectiveEmployeesColumnsReportModel>>(reportModel.SelectedColumnsInJsonFormat);
            else
                columnModels.AddRange(CachedParams.SelectiveEmployeesReportColumns.Select(q => new SelectiveEmployeesColumnsReportModel
                {
                    ColumnId = (short)q.Value,
                    Title = q.Name,
                    IsSelected = true
                }));
            // Only entries flagged as selected become report cells. The fallback columns never set
            // Order, so their cells keep Order's default Index.
            foreach (var currentColumn in columnModels.Where(q => q.IsSelected)
                .ToList())
            {
                // The numeric id is cast straight to the enum. An id with no matching member still
                // casts, and its ToString then gives the number as the bound name.
                var currentField = (EmployeeFieldEnum)currentColumn.ColumnId;
                var cell = new ReportCell()
                {
                    Index = currentColumn.Order,
                    Title = currentColumn.Title,
                    DataBoundName = currentField.ToString()
                };

                #region Set IsGroupByEntity for show report grouped data

                // Each of the nine fields below matches the group-by option of the same name. For
                // example, grouping by CompanyName with CompanyName and ProvinceName selected
                // marks only the CompanyName cell as the group entity and hides it as a column.
                // Fields not listed here are never group entities.
                switch (currentField)
                {
                    case EmployeeFieldEnum.InsuranceName:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.InsuranceName)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.CompanyName:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.CompanyName)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.ProvinceName:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.ProvinceName)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.CountyTitle:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.CountyTitle)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.FixBranchNationalId:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.FixBranchNationalId)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.TitleBranchCompany:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.TitleBranchCompany)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.TitleBranchCounty:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.TitleBranchCounty)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.TitleBranchProvince:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.TitleBranchProvince)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                    case EmployeeFieldEnum.WorkHouseTitle:
                        if (reportModel.ReportsGroupByItemEnum == ReportsGroupByItemEnum.WorkHouseTitle)
                        {
                            cell.IsGroupByEntity = true;
                            cell.NotShowInReport = true;
                        }
                        break;
                }
                #endregion
                reportModel.SelectedColumns.Add(cell);
            }
            // Validation runs after the cells are built, so an invalid post still re-renders with
            // the user's column choices and the grid, but no report is generated.
            if (!ModelState.IsValid)
            {
                reportModel.GridViewModel = await gridTask;
                return View(reportModel);
            }

            // Generation uses the model's continuity flag, group, sort direction and sort item,
            // with null as the last argument. It is awaited before output options are applied.
            var saveTask = GenerateReportAsync(reportModel.IsReportContinuous, reportModel.GroupById, reportModel.SortDirectionId, reportModel.SortItemId, null);
            await saveTask;
            ApplyReportOutputOptions(errorKey, reportModel);
            // TempData keeps the model under ReportTempDataKey for the next request.
            TempData[ReportTempDataKey] = reportModel;
            reportModel.GridViewModel = await gridTask;
            return View(reportModel);
        }

        /// <summary>
        /// The name aside, this action only reloads grid data for the given page size, sort column
        /// and sort order, and returns it as JSON.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> IncrementDownloadCount(int PageSize, string SortColumn, string SortOrder)
        {
            try
            {
                var GridModel = await GetGridDataAsync(PageSize, SortColumn, SortOrder);
                // The returned grid always has the insurance detail page permission turned off.
                GridModel.HavePermissionInsDetailPage = false;
                return Json(new { success = true, _GridViewModel = GridModel }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception Error)
            {
                // Any failure comes back as success false with the exception message instead of an
                // error response.
                return Json(new { success = false, Error.Message });
            }
        }
    }
}
