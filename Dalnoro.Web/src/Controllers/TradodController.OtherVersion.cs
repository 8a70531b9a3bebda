using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime.Standard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Autofac;
using Dalnoro.Report;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Transactions;
using ZetaLongPaths;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: its pages and data actions ask for ServiceLocator.Employee_Tradod_Permission and
    // Employee_Tradod_GroupChange, permission numbers of another version that no part holds; their helpers
    // read members of that version too (TradodViewModelModel, DtoPishmadKarkard, GetSpecificDayExpands,
    // CalculationOneEmployeeKarkardModel.Id/Year/Month, MdsKnockoutGridViewModel.Data/HasNextPage...).
    // ApplyJustifiedDelayAsync, moved here unchanged from TradodController.HourlyPermission.cs, filters the grid's employees
    // through a CreateGridViewCriteria overload with a JoinKind (a type no part holds) and hands the service
    // PersianDateTime.MillisecondsAsDateTime(), a member of another version of that library.
    public partial class TradodController
    {
        /// <summary>
        /// GET action: renders the monthly attendance page for employee id, year y, month m and
        /// filter st; every parameter may be omitted and then defaults to zero.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission })]
        public async Task<ActionResult> Index(int id = 0, int y = 0, int m = 0, int st = 0)
        {
            // Only the year is tested, so a request with y <= 0 has its month replaced as well,
            // even when m was given; a positive y with m = 0 keeps the zero month.
            if (y <= 0)
            {
                y = PersianDateTime.Now.Year;
                m = PersianDateTime.Now.Month;
            }

            ViewBag.Id = id;
            ViewBag.Year = y;
            ViewBag.Month = m;
            // Negative st values are clamped to zero before they reach the view.
            ViewBag.St = st > 0 ? st : 0;

            // Placeholder model so the view always has non-null lists; the year list stays as
            // given only when the employee list comes back empty.
            var model = new TradodViewModel
            {
                Branches = new List<DtoBranch>(),
                Years = new[] { 1401 }.ToList(),
                Persons = new List<DtoPerson>()
            };

            var persons = await employeeService.GetEmployees();

            // Only employees with CanExecuteRoute reach the view; the mapped DtoPerson is
            // discarded and the original entity is returned, so the entity itself is what the list
            // holds.
            model.Persons = persons.Where(c => c.CanExecuteRoute).Select(c =>
            {
                mapper.Map(c, mapper.Map<DtoPerson>(c));
                return c;
            }).ToList();

            if (persons.Any())
            {
                // The branch and year lists use the full employee list, not the CanExecuteRoute
                // subset, so branches of hidden employees can still appear.
                var branchIds = persons.Select(c => c.BranchId);
                var branches = await serviceProvider.GetBranches();
                model.Branches = branches.Where(c => branchIds.Contains(c.Id)).Select(c => new DtoBranch() { Id = c.Id, Ccptitle = c.Ccptitle }).ToList();
                // Years come from data files not flagged as deleted; duplicates across employees
                // are removed by Distinct.
                model.Years = persons.Select(c => c.DataFile.Where(d => d.Delflag == LogicalEnum.False).Select(d => d.Year)).SelectMany(c => c).Distinct().ToList();
            }
            // Guarantees at least one year so that model.Years[0] below cannot throw on an empty
            // list.
            if (model.Years.Count <= 0)
                model.Years.Add(PersianDateTime.Now.Year);

            var years = dataFileService.GetYears();
            // Adds years known to the data-file service but not yet listed; zero and negative
            // years are skipped.
            foreach (var element in years.Where(c => !model.Years.Contains(c)))
            {
                if (element > 0)
                    model.Years.Add(element);
            }
            // Newest year first, so index 0 below is the latest year.
            model.Years = model.Years.OrderByDescending(c => c).ToList();
            // y was already replaced with the current year when it was <= 0, so this branch is
            // reached only if PersianDateTime.Now.Year is not positive.
            if (y <= 0)
            {
                y = model.Years[0];
                ViewBag.Year = y;
            }
            HandleIsProductionDates(id, y, m, model);
            // These caches are static, so they are shared by every request and rebuilt on each
            // GET; concurrent requests overwrite each other's lists.
            groupNumberCache = new List<short>();
            dateCache = new List<short>();
            shiftCodeCache = new List<short>();

            foreach (var element in (await oversService.GetOvers(null, null)).Where(c => c.DO_Over == SpecialDayStatus.Off).ToArray())
            {
                if (!string.IsNullOrWhiteSpace(element.Decription))
                {
                    // Digits are normalised to Latin and slashes removed before Convert.ToInt16; a
                    // description that still holds other characters, or whose value falls outside
                    // the Int16 range, throws and fails the whole action.
                    groupNumberCache.Add(Convert.ToInt16(element.Decription.ConvertToEnDigit().Replace("/", "")));
                }
            }
            if (groupNumberCache.Count > 0)
            {
                // Keeps cached values whose decimal text ends in "0102" or "0103".
                dateCache = groupNumberCache.Where(c => c.ToString().EndsWith("0102") || c.ToString().EndsWith("0103")).ToList();
            }

            var tradodOverView = await cardService.GetTradodOverView(id, y, m, st);

            ViewBag.encoded = tradodOverView.Encoded;
            model.TradodEncrypted = tradodOverView.Encoded;

            model.TradodOverView = tradodOverView;
            
            // Day sorting runs only when at least one Off special day with a description was
            // found.
            if (groupNumberCache.Count > 0)
            {
                HandleSpecialDays(model, tradodOverView);
            }

            return View("Index", model);
        }

        /// <summary>
        /// AJAX POST that builds the grid rows for the month; any failure is logged and returned as
        /// a notification message instead of an error page.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission }, NeedAjaxWrittenPermission = true)]
        [AjaxOnly]
        public async Task<ActionResult> Index(TradodViewModel model)
        {
            var y = model.Year;
            var m = model.Month;

            try
            {
                // The count is taken first so that an empty month returns only the breadcrumb
                // without loading row data.
                model.Result.TotalCount = await cardService.Count(model.Id, y, m, model.St);
                if (model.Result.TotalCount > 0)
                {
                    var result = await cardService.GetTradodDataForIndex(model.Id, y, m, model.St);
                    if (result.IsSucceed)
                    {
                        if (result.Data.Length > 0)
                        {

                            DightCalcTimePersonData[] calcTimePersonResult;
                            // Test-calculation data is loaded only for a single selected employee;
                            // for the all-employee view an empty array makes every day fall into
                            // the no-test-data branch.
                            if (model.Id > 0)
                            {
                                var ids = result.Data.Select(c => c.Ccpcard);
                                // The card range is taken from Min and Max of the returned rows,
                                // so any cards lying between them are included too.
                                var testTimeData = await cardService.GetCalcTestTimePersonData(y, m, ids.Min(), ids.Max());
                                calcTimePersonResult = testTimeData;
                            }
                            else
                                calcTimePersonResult = new DightCalcTimePersonData[0];

                            var tradodTableRows = result.Data.Select((c, index) =>
                            {
                                // The mapped TradodViewModelModel is discarded; only c is changed
                                // below.
                                mapper.Map(c, mapper.Map<TradodViewModelModel>(c));

                                // EmpType must fit in a byte; Convert.ToByte throws on larger
                                // values.
                                c.EmpTypetitle = EnumHelper.GetDescription((EmpType)Convert.ToByte(c.EmpType));

                                if (c.DataFiles.Length > 0)
                                {
                                    var holidays = employeeService.GetHolidaysByPersonnelCode(c.Ccpperss, (short)y, (short)m);
                                    // The loop bound is cast to short, so more than 32767 data
                                    // files would overflow to a negative bound and skip the loop.
                                    for (var i = 0; i < (short)c.DataFiles.Length; i++)
                                    {
                                        if (calcTimePersonResult.Any(k => k.DyfId == c.DataFiles[i].Dyfid))
                                        {
                                            // Single throws if the test data holds two entries for
                                            // the same DyfId.
                                            c.DataFiles[i].Dyfedit = calcTimePersonResult.Where(k => k.DyfId == c.DataFiles[i].Dyfid).Select(k => k.FtId).Single();
                                            // Test data is flagged only on days that are not
                                            // already production.
                                            c.DataFiles[i].HasTestData = !c.DataFiles[i].IsProduction;
                                        }
                                        else
                                        {
                                            c.DataFiles[i].Dyfedit = 0;
                                            c.DataFiles[i].HasTestData = false;
                                        }

                                        // Runs for every day; it returns two empty strings unless
                                        // the month is a production month.
                                        var pishmadeKarkard = HandlePishmadKarkard(y, m, c.Ccpperss, holidays, c.DataFiles[i]);
                                        // Highlights the selected day only when the card, year and
                                        // month match the request and the day number equals its
                                        // position plus one, so the files must be ordered one per
                                        // day from day 1.
                                        if (Convert.ToInt32(c.DataFiles[i].Ccpcard) == Convert.ToInt32(model.Id) && Convert.ToInt32(c.DataFiles[i].Dyfyear) == Convert.ToInt32(y) && Convert.ToInt32(c.DataFiles[i].Dyfmonth) == Convert.ToInt32(m) && Convert.ToInt32(c.DataFiles[i].Dyfday) == Convert.ToInt32(i + 1))
                                        {
                                            c.DataFiles[i].HtmlCssClassSelectedDay += " " + "selectedRow";
                                        }
                                        else
                                        {
                                            if (c.DataFiles[i].IsProduction)
                                                c.DataFiles[i].HtmlCssClassSelectedDay += " " + "productionRow";
                                            else
                                                c.DataFiles[i].HtmlCssClassSelectedDay += " " + "testRow";
                                        }
                                        // Mission details are loaded for both paid and unpaid
                                        // mission days; the day number passed is the array
                                        // position plus one.
                                        if(((TimSpecialDay)Convert.ToByte(c.DataFiles[i].DyfSpecialDay)).In(TimSpecialDay.Inmission, TimSpecialDay.NoPriceInmission))
                                        {
                                            c.DataFiles[i].MissionDayDetalies = FindInMission(c.Ccpperss, Convert.ToInt32(y), Convert.ToInt32(m), i + 1);
                                        }

                                        // Both the title and the details must be non-blank before
                                        // either is shown.
                                        if(!string.IsNullOrWhiteSpace(pishmadeKarkard.Item1) && !string.IsNullOrWhiteSpace(pishmadeKarkard.Item2))
                                        {
                                            c.DataFiles[i].PishmadTitel = pishmadeKarkard.Item1;
                                            c.DataFiles[i].PishmadKarkardDetalies = pishmadeKarkard.Item2;
                                        }
                                    }
                                }

                                return c;
                            }).ToArray();

                            return HandleCard(result.Encoded, tradodTableRows, calcTimePersonResult);
                        }

                        return Json(new { _mdsBreadCrumb = AppUrls.GetViewData(ViewData) }, JsonRequestBehavior.AllowGet);
                    }

                    // Reached when the service reports failure; the catch below turns this into
                    // the user message.
                    throw new Exception(GridError.LoadDataError.ToStringEnum(GeneralResource.ResourceManager));
                }

                return Json(new { _mdsBreadCrumb = AppUrls.GetViewData(ViewData) }, JsonRequestBehavior.AllowGet);
            }
            catch(Exception error)
            {
                ExceptionHandling.Logger.LogError(error);

                Messages.Message = error.Message;
                return Notify();
            }
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission })]
        [AjaxOnly]
        public async Task<JsonResult> GetTradodData(int id = 0, int y = 0, int m = 0, int st = 0)
        {
            var result = await cardService.GetTradodData(id, y, m, st);

            return Json(new { _result = result }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission, ServiceLocator.Employee_Tradod_GroupChange })]
        [AjaxOnly]
        public async Task<JsonResult> ChangeGroup(short groupNumber, int[] dates)
        {
            return HandleValidateGroup(await cardService.ChangeGroup((short)AppUrls.SessionData.Menu.MenuItemId, dates, groupNumber));
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission })]
        [AjaxOnly]
        public async Task<JsonResult> GetDataFileLog(int id, int year, int month)
        {
            var result = await cardService.GetDataFileLog(id, year, month);
            return Json(new
            {
                _mdsBreadCrumb = AppUrls.GetViewData(ViewData),
                _result = result
            }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission })]
        [AjaxOnly]
        public async Task<JsonResult> MovementsTroubleshooting(int id, int year, int month)
        {
            var result = await oversService.MovementsTroubleshooting(id, year, month);
            return Json(new
            {
                _mdsBreadCrumb = AppUrls.GetViewData(ViewData),
                _result = result
            }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_Permission })]
        [AjaxOnly]
        public async Task<JsonResult> GetKarkard(int id, int empType, int year, int month)
        {
            // With id <= 0 the status is treated as failed, which leads to the branch below.
            var r = id > 0 ? await dataFileService.GetCalculationDataStatus(year, new[] {month}, id, empType) : new Dtoresult { IsSucceed = false, Data = "" }; 
            // When the status is neither failed nor Text11, the calculation and summary both run
            // in the background and the client gets sc = false with the Text10 message.
            if (r.IsSucceed && r.Data != CalcDataStatusResource.Text11)
            {
                RunCalculationForEmployeeKarkard(new Models.CalculationOneEmployeeKarkardModel {  Id = id, EmpType = empType, Year = year, Month = month });
                return Json(new { sc = false, m = CalcDataStatusResource.Text10 }, JsonRequestBehavior.AllowGet);
            }

            // In this branch the summary is requested right away, without waiting for the
            // background calculation, so it may reflect data from before the recalculation.
            RunCalculationForEmployee(new Models.CalculationOneEmployeeKarkardModel {  Id = id, EmpType = empType, Year = year, Month = month });
            await cardService.GetSummaryReportForTradod(id, year, month);
            return Json(new { sc = true }, JsonRequestBehavior.AllowGet);
        }

        [AuthorizeUser(Permissions = new[] { ServiceLocator.Employee_Tradod_GroupChange })]
        public async Task<ActionResult> SpecificDay(string id = "")
        {
            return View("SpecificDay");
        }

        private void HandleSpecialDays(TradodViewModel model, TradodViewModelModel tradodOverView)
        {
            var ccpcards = tradodOverView.Data.Select(c => c.Ccpcard).ToList();
            // Sorting applies to every row, but only when at least one row's card id matches a
            // visible employee id.
            if(model.Persons.Any(c => ccpcards.Contains(c.Id)))
            {
                foreach (var element in tradodOverView.Data)
                {
                    SortDataFiles(element.DataFiles);
                }
            }
        }

        /// <summary>
        /// Sets RouteIsProductionDatesRoom only when id, year and month are all positive and the id
        /// belongs to a visible employee; otherwise the model keeps its default.
        /// </summary>
        private void HandleIsProductionDates(int id, int y, int m, TradodViewModel model)
        {
            if (id > 0 && y > 0 && m > 0 && model.Persons.Any(c => c.Id == id))
            {
                // Single throws if the visible list holds the same id twice.
                var personSelected = model.Persons.Single(c => c.Id == id);
                model.RouteIsProductionDatesRoom = Operator.IsCardsProduction(personSelected.DataFile, y, m);
            }
        }

        /// <summary>
        /// Orders each day's nested data files by DyfDay in place, replacing each inner array.
        /// </summary>
        private static void SortDataFiles(DtoWorkDataDayRelatedInfo[] result)
        {
            for (int i = 0; i < result.Length; i++)
            {
                var dayData = result[i];
                dayData.DataFiles = dayData.DataFiles.OrderBy(c => c.DyfDay).ToArray();
            }
        }

        private string FindInMission(int personeli, int year, int month, int day)
        {
            return empShiftsService.FindInMission(personeli, year, month, day);
        }
        /// <summary>
        /// Returns (title, details) of the pre-made work record for one day, or two empty strings
        /// when y or m is null or the month is not production.
        /// </summary>
        private Tuple<string,string> HandlePishmadKarkard(int? y, int? m, int personeli, List<DateTime> holidays, DtoWorkDataDataFileInfo info)
        {
            if (y != null && m != null && WorkDataTablePortionHelper.IsProduction((short)y, (short)m))
            {
                // The day comes from the data file, not from y and m; an invalid Persian date
                // throws here.
                var input = new DtoPishmadKarkard(personeli, new PersianDateTime(Convert.ToInt32(info.Dyfyear), Convert.ToInt32(info.Dyfmonth), Convert.ToInt32(info.Dyfday)).ToDateTime());
                var result = karkardService.DtoPishmadKarkard(input, holidays);
                return new Tuple<string, string>(result.PishmadKarkardTitel, result.PishmadKarkardDetalies);
            }
            return new Tuple<string, string>(string.Empty, string.Empty);
        }

        /// <summary>
        /// Fire-and-forget: the calculation runs first and the summary report is requested after it
        /// completes; exceptions in this task are not observed by the caller.
        /// </summary>
        private Task RunCalculationForEmployeeKarkard(Models.CalculationOneEmployeeKarkardModel model)
        {
            return System.Threading.Tasks.Task.Run(async () =>
            {
                await CalculateEmployeeKarkardAsync(model);
                await cardService.GetSummaryReportForTradod(model.Id, model.Year, model.Month);
            });
        }

        private Task RunCalculationForEmployee(Models.CalculationOneEmployeeKarkardModel model)
        {
            // Fire-and-forget; the caller does not await completion.
            return System.Threading.Tasks.Task.Run(() => CalculateEmployeeKarkardAsync(model));
        }

        private async Task CalculateEmployeeKarkardAsync(Models.CalculationOneEmployeeKarkardModel model)
        {
            await utilityService.CalculationOneEmployeeKarkard(model.Id, model.EmpType, model.Year, model.Month);
        }
        private async Task ApplyBranchCardsForDay(Models.CalculationOneEmployeeKarkardModel model, List<DtoBranchCard> diffCards, int index, bool sendNotice)
        {
            await utilityService.CalculationOneEmployeeKarkard(model.Id, model.EmpType, model.Year, model.Month, diffCards, index, sendNotice);
        }
        private async Task ApplyBranchCards(Models.CalculationOneEmployeeKarkardModel model, List<DtoBranchCard> diffCards)
        {
            await utilityService.CalculationOneEmployeeKarkard(model.Id, model.EmpType, model.Year, model.Month, diffCards, false);
        }

        private async Task<MdsKnockoutGridViewModel> GetKnockoutGrid(string id = "", int page = 1, string sort = "", string mode = "")
        {
            var onePoint = new MdsKnockoutGridViewModel
            {
                Data = new object[0],
                Persian = XSession.Current.Persian,
                HasNextPage = false
            };

            // An empty or unparsable id yields an empty grid with zero count.
            if (string.IsNullOrWhiteSpace(id))
            {
                onePoint.HasNextPage = false;
                onePoint.TotalCount = 0;
                onePoint.Data = new DtoTradodInSpecificDayData[0];
                return onePoint;
            }

            DateTime currentDate;
            if (!(DateTime.TryParse(id, out currentDate)))
            {
                onePoint.HasNextPage = false;
                onePoint.TotalCount = 0;
                onePoint.Data = new DtoTradodInSpecificDayData[0];
                return onePoint;
            }

            var dtN = currentDate.ToPersianDateTime();

            // When no data exists for the given day, the previous day and then the next day are
            // tried, each one Persian calendar day away.
            var jobs = karkardService.GetSpecificDayExpands(currentDate);

            if (jobs == null) 
            {
                jobs = karkardService.GetSpecificDayExpands(dtN.AddDays(-1).ToDateTime());
                if (jobs == null)
                {
                    jobs = karkardService.GetSpecificDayExpands(dtN.AddDays(1).ToDateTime());

                    if (jobs == null)
                    {
                        Messages.Message = "داده ای یافت نشد";
                        return onePoint;
                    }
                }
            }

            // The grid is returned with empty data even when jobs were found.
            return onePoint;
        }

        public async System.Threading.Tasks.Task<JsonResult> ApplyJustifiedDelayAsync(JustifiedDelayModel model)
        {
            // The date stays at MinValue when parsing fails, so MinValue is treated as a missing
            // date. Slash and dash are both accepted as separators.
            var dateasPersian =MD.PersianDateTime.PersianDateTime.MinValue;
            PersianDateTime.TryParse(model.DateFormatted, out dateasPersian, "\\/|-");

            if (dateasPersian == PersianDateTime.MinValue)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Date));


            var startHour = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.StartHour);
            var endHour = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.EndHour);
            var duration = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.Duration);
            // A missing or unparseable duration defaults to 1.
            if (!duration.HasValue)
                duration = 1;


            if (!startHour.HasValue)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.StartHour));

            if (!endHour.HasValue)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.EndHour));

            // SelectedCardNo is expected as two numbers joined by a dash, split at the first dash.
            // For example, "3-7" gives a card number of 3 and a value of 7.
            var cardNumberStr = model.SelectedCardNo.Substring(0, model.SelectedCardNo.IndexOf("-", StringComparison.Ordinal));
            var cardNoValueStr = model.SelectedCardNo.Remove(0, model.SelectedCardNo.IndexOf("-", StringComparison.Ordinal) + 1);
            Int16 cardNumberVal, cardNoValue;
            var parsedCardNumberVal = Int16.TryParse(cardNumberStr, out cardNumberVal);
            var parsedCardNoValue = Int16.TryParse(cardNoValueStr, out cardNoValue);
            // A failed Int16 parse leaves 0, so only negative parts are reported here.
            if (cardNumberVal < 0 || cardNoValue < 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Type));

            List<int> selectedServiceNumbers = new List<int>();
            // Malformed service-number JSON is ignored and leaves the list empty. In that case no
            // service filter is applied.
            try
            {
                if (!string.IsNullOrWhiteSpace(model.SelectedServiceNumbersInJsonFormat))
                selectedServiceNumbers = JsonConvert.DeserializeObject<List<int>>(model.SelectedServiceNumbersInJsonFormat); 
            }
            catch
            {

            }

            // Every validation error is collected before returning. Past this point startHour and
            // endHour have values, so the .Value reads below rely on this check.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // The predicate starts as always-true so that filters can be chained with And. With no
            // employee selection and no service numbers, every employee matches.
            ServicePredicateBuilder<DtoEmployee> predicate=new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True()
            };


            if (model.SelectedEmployeesEmpNoInJsonFormat.IsNotNullOrEmpty())
            {
                var selectedEmployees = JsonConvert.DeserializeObject<List<int>>(model.SelectedEmployeesEmpNoInJsonFormat);
                predicate.Criteria = predicate.Criteria.And(a => a.Emp_No, OperatorEnum.In, selectedEmployees);
            }
            else if (model.SelectedEmployeesFiltering.IsNotNullOrEmpty())
            {
                // The grid filter builds a new predicate that replaces the always-true start. Dots
                // are stripped from the filter text first.
                model.SelectedEmployeesFiltering=model.SelectedEmployeesFiltering.Replace(".", "");
                predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.SelectedEmployeesFiltering, "", JoinKind.Left, OperatorEnum.Equal, new List<string>());
            }

            // The service-number filter is combined with whichever employee filter was chosen
            // above.
            if (selectedServiceNumbers.IsCollectionNotNullOrEmpty())
                predicate.Criteria = predicate.Criteria.And(a => a.ServiceNumber, OperatorEnum.In, selectedServiceNumbers);

            try
            {
                var recordCount = await dataFileService.DataFilePutStatusAsync(predicate, dateasPersian.MillisecondsAsDateTime(), startHour.Value, endHour.Value, (CardNumberEnumeration)cardNumberVal, (CardNumberEnumeration)cardNoValue, duration.Value);

                // The record count and resource words are joined, then digits are shown in the
                // current culture.
                return Json(new { Result = true, Data = (recordCount + " " + Properties.Resources.Record + " " + Properties.Resources.Change2).ToCurrentCultureNumber() });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from TradodController.TroubleshootingConditions.cs: the day and troubleshooting pages ask for
    // AccessControlEnumeration.RendimanEmzayiRooz and GozareshGiriNormalVaAsrSakhkat, permission numbers of
    // another version that no part holds. The two helpers they share stay in TradodController.TroubleshootingConditions.cs.
    public partial class TradodController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)AccessControlEnumeration.RendimanEmzayiRooz }, NeedAjaxWrittenPermission = true)]
        [AjaxOnly]
        public async Task<ActionResult> SpecificDay(TradodInSpecificDayViewModel model)
        {
            try
            {
                if (this.ValidateModelState())
                {
                    return GetErrorResult();
                }

                var startDay = CachedParams.GetParamFile().Start_Day;
                var resultDateDto = DalnoroDateAndTimeMethods.FindDaysOfMonth(model.Month, model.Year, startDay);

                // Any month whose last day is still ahead of now is rejected, so a month that has
                // not fully ended cannot be filled in.
                if (resultDateDto.EndDateOfMonth > PersianDateTime.Now)
                {
                    return GetErrorResult(ErrorId.NotAllowEnterDataForFutureDate.ToInt());
                }

                var dtWorkShift = await FindVaziatDabt();
                var dtTablePerson = await Get_table_person();
                var dsPersonInformation = await get_tblPerson_list();

                var resultList = new List<JObject>();
                var existPersonInMovement = new List<string>();

                var vaziatDabtJoz = new List<int>
                {
                VaziatDabt.FromBoolean(true),
                VaziatDabt.MorakhasTarahi
                };

                for (int i = 0; i < dtWorkShift.Rows.Count; i++)
                {
                    GetCountOfShefti(dtWorkShift.Rows[i][15].ToString(), out int time1, out int time2);

                    var vaziatDabt = int.Parse(dtWorkShift.Rows[i][3].ToString());

                    // KarkardKamel is a controller field, not a local. It is reset for every
                    // work-shift row so a value set while building one person's rows does not
                    // carry over to the next.
                    KarkardKamel = false;
                    if (model.KarkardCompleteOnly)
                    {
                        // When only complete work time is asked for, anyone with no accepted
                        // record for this year and month is skipped entirely. The personnel code
                        // in column 15 is the lookup key.
                        var karkardMojAsli = new MovementsOperations().hasAccept(Convert.ToInt32(dtWorkShift.Rows[i][15]), model.Year, model.Month).FirstOrDefault() is object;

                        if (!karkardMojAsli)
                        {
                            continue;
                        }
                    }



                    // This first pass adds one entry per work-shift row with empty times, zero
                    // counts and no kasrkar. Movement data is layered on afterwards by the passes
                    // below.
                    resultList.AddRange(UpdateWorkShift(
                        workShiftBaseId: dtWorkShift.Rows[i][1].ToString(),
                        personnelSystemCode: dtWorkShift.Rows[i][15].ToString(),
                        ctrl_MedtRadif: dtWorkShift.Rows[i][14].ToString(),
                        date: model.Date,
                        kasrkar: "",
                        vaziatDabt: VaziatDabt.FromBoolean(dtWorkShift.Rows[i][4].ToObject<bool>(), dtWorkShift.Rows[i][5].ToString(),
                                            dtWorkShift.Rows[i][13].ToObject<bool>(), dtWorkShift.Rows[i][12].ToObject<bool>(), dtWorkShift.Rows[i][14].ToInt() > 10),
                        mojavez: dtWorkShift.Rows[i][13].ToObject<bool>(),
                        gheyebat: dtWorkShift.Rows[i][12].ToObject<bool>(),
                        mamoriat: "",
                        time1: "",
                        time2: "",
                        s1: "",
                        s2: "",
                        factorShod: dtWorkShift.Rows[i][9].ToObject<bool>(),
                        shiftWork: dtWorkShift.Rows[i][30].ToObject<bool>(),
                        fishWorkTime1: "",
                        fishWorkTime2: "",
                        time1Other: "",
                        time2Other: "",
                        daylyCount: " 0",
                        nightlyCount: " 0",
                        checkShefti: dtWorkShift.Rows[i][39].ToObject<int>(),
                        holyday1: dtWorkShift.Rows[i][44].ToObject<bool>(),
                        holyday2: dtWorkShift.Rows[i][45].ToObject<bool>(),
                        personGroup: dtWorkShift.Rows[i][10].ToObject<int>(),
                        personStatus: dtWorkShift.Rows[i][33].ToString(),
                        controlMorkhasiLeleKari: dtWorkShift.Rows[i][62].ToObject<bool>(),
                        controlMorkhasiHajj: dtWorkShift.Rows[i][63].ToObject<bool>(),
                        noBonByFile: dtWorkShift.Rows[i][66].ToObject<bool>(),
                        estelajVaghex: dtWorkShift.Rows[i][64].ToObject<bool>(),
                        nahvehHesabKarkardRooz: dtWorkShift.Rows[i][67].ToObject<int>(),
                        savabegh: dtWorkShift.Rows[i][70].ToObject<bool>(),
                        factorKasr: Convert.ToInt32(dtWorkShift.Rows[i][4]),
                        ts_Code: dtWorkShift.Rows[i]["ts_Code"].ToInt(),
                        controlTasvieh: dtWorkShift.Rows[i]["controlTasvieh"].ToObject<bool>(),
                        statusFile: dtWorkShift.Rows[i]["statusFile"].ToInt(),
                        fromTime: null,
                        dtTablePerson: dtTablePerson,
                        dsPersonInformation: dsPersonInformation
                        ));
                }

                var karkardParameter = await FindKarKarParameter_main();
                PersianDateTime meladiDate;
                // Parameter values 4 and 5 use the converter's default form. Every other value
                // passes "/" as the separator, so the date handed to FindMovement depends on this
                // setting.
                if (karkardParameter == 4 || karkardParameter == 5)
                    meladiDate = PersianToGregorian.GetGregorianFromSolar(model.Date);
                else
                    meladiDate = PersianToGregorian.GetGregorianFromSolar(model.Date, "/");

                var dtTableMovement = await FindMovement(meladiDate.GetGregorianDateFormat(), model.Time);

                for (int j = 0; j < dtTableMovement.Rows.Count; j++)
                {

                    bool go = false;
                    // Movements dated within two days of now can always be edited. Older ones are
                    // only included when the user may edit old movements.
                    if (dtTableMovement.Rows[j]["Date"].ToObject<PersianDateTime>().DiffInDays(PersianDateTime.Now) <= 2)
                    {
                        go = true;
                    }
                    else if (StaticAssets.HasAccessEditOldMovement())
                    {
                        go = true;
                    }

                    if (!go)
                    {
                        continue;
                    }

                    var kasrkari = Convert.ToDouble(dtTableMovement.Rows[j]["kasrkar"]);

                    // A movement is taken when manual shift entry is switched on, when it is not
                    // shift work, or when it carries a positive kasrkar. Shift-work rows with zero
                    // kasrkar are left to the work-shift pass.
                    if (CachedParams.GetParamFile().shiftWorkManualEnter ||
                        dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>() == false || kasrkari > 0)
                    {
                        // The key is the personnel code followed directly by the Date text, e.g.
                        // code 25 and date text "X" give "25X". The check in the monthly loop
                        // builds its key from the code and the integer date. It only matches when
                        // Date is stored in that same digit form.
                        existPersonInMovement.Add(dtTableMovement.Rows[j]["PersonnelSystemCode"].ToInt() +
                                                  dtTableMovement.Rows[j]["Date"].ToObject<string>());

                        // Links the movement to the work-shift entry with the same ts_Code. "-1"
                        // is used when no such entry was built.
                        var workShiftBaseId = resultList.FirstOrDefault(x => x["ts_Code"].ToInt() == dtTableMovement.Rows[j]["ts_Code"].ToInt())?["idWskl"].ToString() ?? "-1";

                        // Only the third pass can turn an entry into Nakheyr. Here the state is
                        // Nakheyr for the statuses in vaziatDabtJoz and Karkard otherwise.
                        resultList.AddRange(UpdateWorkShift(
                            workShiftBaseId: workShiftBaseId,
                            personnelSystemCode: dtTableMovement.Rows[j]["PersonnelSystemCode"].ToString(),
                            ctrl_MedtRadif: "0",
                            date: model.Date,
                            kasrkar: dtTableMovement.Rows[j]["kasrkar"].ToString(),
                            vaziatDabt: vaziatDabtJoz.Contains(dtTableMovement.Rows[j]["PersonStatus"].ToObject<int>()) ? VaziatDabt.Nakheyr : VaziatDabt.Karkard,
                            mojavez: dtTableMovement.Rows[j]["mojavez"].ToObject<bool>(),
                            gheyebat: dtTableMovement.Rows[j]["gheyebat"].ToObject<bool>(),
                            mamoriat: "0",
                            time1: dtTableMovement.Rows[j]["time1"].ToString(),
                            time2: dtTableMovement.Rows[j]["time2"].ToString(),
                            s1: dtTableMovement.Rows[j]["s1"].ToString(),
                            s2: dtTableMovement.Rows[j]["s2"].ToString(),
                            factorShod: dtTableMovement.Rows[j]["factorShod"].ToObject<bool>(),
                            shiftWork: dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>(),
                            fishWorkTime1: dtTableMovement.Rows[j]["fishWorkTime1"].ToString(),
                            fishWorkTime2: dtTableMovement.Rows[j]["fishWorkTime2"].ToString(),
                            time1Other: dtTableMovement.Rows[j]["time1Other"].ToString(),
                            time2Other: dtTableMovement.Rows[j]["time2Other"].ToString(),
                            daylyCount: "0",
                            nightlyCount: " 0",
                            checkShefti: dtTableMovement.Rows[j]["checkShefti"].ToInt(),
                            holyday1: dtTableMovement.Rows[j]["holyday1"].ToObject<bool>(),
                            holyday2: dtTableMovement.Rows[j]["holyday2"].ToObject<bool>(),
                            personGroup: dtTableMovement.Rows[j]["NoePerson"].ToObject<int>(),
                            personStatus: dtTableMovement.Rows[j]["PersonStatus"].ToString(),
                            controlMorkhasiLeleKari: dtTableMovement.Rows[j]["controlMorkhasiLeleKari"].ToObject<bool>(),
                            controlMorkhasiHajj: dtTableMovement.Rows[j]["controlMorkhasiHajj"].ToObject<bool>(),
                            noBonByFile: dtTableMovement.Rows[j]["noBonByFile"].ToObject<bool>(),
                            estelajVaghex: dtTableMovement.Rows[j]["estelajVaghex"].ToObject<bool>(),
                            nahvehHesabKarkardRooz: dtTableMovement.Rows[j]["nahvehHesabKarkardRooz"].ToObject<int>(),
                            savabegh: "true" == dtTableMovement.Rows[j]["savabegh"].ToString().ToLower(),
                            factorKasr: Convert.ToInt32(dtTableMovement.Rows[j]["factorKasr"].ToString()),
                            ts_Code: dtTableMovement.Rows[j]["ts_Code"].ToInt(),
                            controlTasvieh: dtTableMovement.Rows[j]["controlTasvieh"].ToObject<bool>(),
                            statusFile: dtTableMovement.Rows[j]["statusFile"].ToInt(0),
                            fromTime: dtTableMovement.Rows[j]["FromTime"].ToObject<string>(),
                            dtTablePerson: dtTablePerson,
                            dsPersonInformation: dsPersonInformation
                            ));
                    }
                }

                // These are the parameters stored for the requested month. The Start_Day used at
                // line 56 comes from the current parameter file, and the two can differ.
                var parameters = CachedParams.GetParamFile(model.Year, model.Month);
                var firstPersianDateOfMonth = new PersianDateTime(model.Year, model.Month, parameters.Start_Day);
                var lastPersianDateOfMonth = CachedParams.GetEndDateOfMonth(firstPersianDateOfMonth);

                // The last date of the month is compared field by field. When it falls after today
                // it is moved back to yesterday, so the day loop never reaches today or a later
                // day.
                if (lastPersianDateOfMonth.Year >= PersianDateTime.Now.Year && lastPersianDateOfMonth.Month >= PersianDateTime.Now.Month && lastPersianDateOfMonth.Day > PersianDateTime.Now.Day)
                {
                    lastPersianDateOfMonth = PersianDateTime.Now.AddDays(-1);
                }
                // Walks every day from the month's start day up to the last day, inclusive. If the
                // start already lies after the clamped end, the loop does not run.
                for (var currentPersianDate = firstPersianDateOfMonth; currentPersianDate <= lastPersianDateOfMonth; currentPersianDate = currentPersianDate.AddDays(1))
                {
                    foreach (DataRow drow in dtTablePerson.Rows)
                    {
                        // Only person rows marked "use" get their holiday flag and daily, nightly
                        // and person-type counts reset for the current day.
                        if (drow["use"].ToObject<bool>())
                        {
                            var isHoly = false;
                            try
                            {
                                PostManagement.Person_Day(CachedParams.GetParamFile().Start_Day,
                                    currentPersianDate,
                                    out int DayName, out int tyear, out int tmonth, out int year_new, out int month_new, out int day_new);

                                // Day 7, a holiday from the Sh holiday table when that option is
                                // on, and an RMG holiday all leave isHoly false. Only other days
                                // are checked with GetHolyday.
                                if (DayName == 7
                                    || (CachedParams.GetParamFile().Enable_Holi_By_Sh_Holiday && BankMethods.isHolyDay(currentPersianDate.ToDouble()))
                                    || PostOperations.TatilRMGForDareHistTblHolidayRMG(year_new, month_new, day_new))
                                {
                                    isHoly = false;
                                }
                                else
                                {
                                    // A year_new of 0 means no shifted date came back. The lookup
                                    // then falls back to tyear and tmonth with the calendar day of
                                    // the current date.
                                    if (year_new != 0)
                                    {
                                        isHoly = PostOperations.GetHolyday(year_new, month_new, day_new);
                                    }
                                    else
                                    {
                                        isHoly = PostOperations.GetHolyday(tyear, tmonth, currentPersianDate.Day);
                                    }
                                }

                            }
                            catch (Exception ex)
                            {

                            }

                            drow["holyday"] = isHoly;
                            drow["PDaily"] = "0";
                            drow["PNightly"] = "0";
                            drow["PPersonType"] = "0";
                        }
                    }

                    // The movement table is fetched again for each day. It always covers the whole
                    // month from Start_Day to EndDay, not just the current day.
                    dtTableMovement = FindMovement2(new PersianDateTime(model.Year, model.Month, parameters.Start_Day).GetGregorianDateFormat(),
                                                    new PersianDateTime(model.Year, model.Month, parameters.EndDay).GetGregorianDateFormat(), model.Time);

                    for (int j = 0; j < dtTableMovement.Rows.Count; j++)
                    {
                        // Skips people whose movement for this date was already added in the
                        // single-day pass above.
                        if (existPersonInMovement.Any(x => x == $"{dtTableMovement.Rows[j]["PersonnelSystemCode"].ToInt()}{currentPersianDate.ToDouble().ToInt()}"))
                        {
                            continue;
                        }

                        // Picks the person row that is in force on this date. The date is compared
                        // as text, so ztartim, zpayan and the validity columns must share the same
                        // fixed-width digit form. Missing validity dates fall back to the literals
                        // shown.
                        DataRow dr = dtTablePerson.Select("pkpersonnelcode = '" + dtTableMovement.Rows[j]["PersonnelSystemCode"] + "' " +
                            "and ztartim <= '" + currentPersianDate.ToDouble().ToInt() + "' " +
                            "and zpayan >= '" + currentPersianDate.ToDouble().ToInt() + "' " +
                            "and isnull(inDateValid,'1') <= '" + currentPersianDate.ToDouble().ToInt() + "' " +
                            "and isnull(outDateValid,'1399/01/01') >= '" + currentPersianDate.ToDouble().ToInt() + "'").FirstOrDefault();

                        // People with no row in force on this date produce nothing for it.
                        if (dr == null) { continue; }

                        string per_stat = dr["Type"].ToString();
                        string gharardadStatus = dr["Gharardad_status"].ToString();
                        var noemaliat_code = dr["noemaliat_code"].ToInt();

                        // Three cases are kept. Type 1 is kept. Type 2 is kept when its contract
                        // status is 0 and its noemaliat_code is between 1 and 4. Type 2 is also
                        // kept while the date is before its end-of-employment date.
                        if (!(per_stat == "1" || (per_stat == "2" && gharardadStatus == "0" && noemaliat_code >= 1 && noemaliat_code <= 4) || (per_stat == "2" && currentPersianDate < Convert.ToDateTime(dr["EndEmploymentDate"].ToPersianDatePure()))))
                        {
                            continue;
                        }

                        var go = false;
                        if (dtTableMovement.Rows[j]["Date"].ToObject<PersianDateTime>().DiffInDays(PersianDateTime.Now) <= 2)
                        {
                            go = true;
                        }
                        else if (StaticAssets.HasAccessEditOldMovement())
                        {
                            go = true;
                        }

                        if (!go)
                        {
                            continue;
                        }

                        // An earlier entry must exist whose JSON text contains "hCtrlKasrCopy" and
                        // the personnel code as a substring. The first such entry supplies the
                        // work-shift id. With no entry, this movement is skipped for the day.
                        var karkardFromMovements = resultList.FirstOrDefault(x => x.ToString().Contains("hCtrlKasrCopy") && x.ToString().Contains(dtTableMovement.Rows[j]["PersonnelSystemCode"].ToString()));

                        if (karkardFromMovements == null)
                        {
                            continue;
                        }

                        // Statuses in vaziatDabtJoz are dropped here. Inside this block the
                        // vaziatDabt argument below therefore always comes out as Karkard.
                        if (!vaziatDabtJoz.Contains(dtTableMovement.Rows[j]["PersonStatus"].ToInt()))
                        {
                            if (CachedParams.GetParamFile().shiftWorkManualEnter ||
                                dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>() == false || Convert.ToDouble(dtTableMovement.Rows[j]["kasrkar"].ToString()) > 0)
                            {

                                resultList.AddRange(UpdateWorkShift(
                                        workShiftBaseId: karkardFromMovements["domCtrlfhalAccept"].ToString(),
                                        personnelSystemCode: dtTableMovement.Rows[j]["PersonnelSystemCode"].ToString(),
                                        ctrl_MedtRadif: "0",
                                        date: currentPersianDate.ToDouble().ToInt().ToString(),
                                        kasrkar: dtTableMovement.Rows[j]["kasrkar"].ToString(),
                                        vaziatDabt: vaziatDabtJoz.Contains(dtTableMovement.Rows[j]["PersonStatus"].ToObject<int>()) ? VaziatDabt.Nakheyr : VaziatDabt.Karkard,
                                        mojavez: dtTableMovement.Rows[j]["mojavez"].ToObject<bool>(),
                                        gheyebat: dtTableMovement.Rows[j]["gheyebat"].ToObject<bool>(),
                                        mamoriat: "0",
                                        time1: dtTableMovement.Rows[j]["time1"].ToString(),
                                        time2: dtTableMovement.Rows[j]["time2"].ToString(),
                                        s1: dtTableMovement.Rows[j]["s1"].ToString(),
                                        s2: dtTableMovement.Rows[j]["s2"].ToString(),
                                        factorShod: dtTableMovement.Rows[j]["factorShod"].ToObject<bool>(),
                                        shiftWork: dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>(),
                                        fishWorkTime1: dtTableMovement.Rows[j]["fishWorkTime1"].ToString(),
                                        fishWorkTime2: dtTableMovement.Rows[j]["fishWorkTime2"].ToString(),
                                        time1Other: dtTableMovement.Rows[j]["time1Other"].ToString(),
                                        time2Other: dtTableMovement.Rows[j]["time2Other"].ToString(),
                                        daylyCount: "0",
                                        nightlyCount: " 0",
                                        checkShefti: dtTableMovement.Rows[j]["checkShefti"].ToInt(),
                                        holyday1: dtTableMovement.Rows[j]["holyday1"].ToObject<bool>(),
                                        holyday2: dtTableMovement.Rows[j]["holyday2"].ToObject<bool>(),
                                        personGroup: dtTableMovement.Rows[j]["NoePerson"].ToObject<int>(),
                                        personStatus: dtTableMovement.Rows[j]["PersonStatus"].ToString(),
                                        controlMorkhasiLeleKari: dtTableMovement.Rows[j]["controlMorkhasiLeleKari"].ToObject<bool>(),
                                        controlMorkhasiHajj: dtTableMovement.Rows[j]["controlMorkhasiHajj"].ToObject<bool>(),
                                        noBonByFile: dtTableMovement.Rows[j]["noBonByFile"].ToObject<bool>(),
                                        estelajVaghex: dtTableMovement.Rows[j]["estelajVaghex"].ToObject<bool>(),
                                        nahvehHesabKarkardRooz: dtTableMovement.Rows[j]["nahvehHesabKarkardRooz"].ToObject<int>(),
                                        savabegh: "true" == dtTableMovement.Rows[j]["savabegh"].ToString().ToLower(),
                                        factorKasr: Convert.ToInt32(dtTableMovement.Rows[j]["factorKasr"].ToString()),
                                        ts_Code: dtTableMovement.Rows[j]["ts_Code"].ToInt(),
                                        controlTasvieh: dtTableMovement.Rows[j]["controlTasvieh"].ToObject<bool>(),
                                        statusFile: dtTableMovement.Rows[j]["statusFile"].ToInt(0),
                                        fromTime: dtTableMovement.Rows[j]["FromTime"].ToObject<string>(),
                                        dtTablePerson: dtTablePerson,
                                        dsPersonInformation: dsPersonInformation
                                    ));
                            }
                        }
                    }
                }

                return GetSuccessResult(new
                {
                    data = resultList
                });
            }
            catch (Exception ex)
            {
                // Rethrows the same exception so the caller sees the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Serves one page of the day's records for the main grid. The values are the grid's
        /// columns in a fixed order, so the array positions must match the grid definition.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { (int)AccessControlEnumeration.RendimanEmzayiRooz })]
        [AjaxOnly]
        public async Task<JsonResult> GetSpecificDayData(string id, int page = 1, string searchCriteria = "", string sortingCriteria = "", bool? pre = null, bool? next = null)
        {
            var data = await FindTradodDataItems(id);

            // Holidays are matched against the row's Date text as it is stored.
            var holidays = GetHolydays();

            return this.GetViewDataResult(data.Tables[0].AsEnumerable(), rows => new
            {
                countRow = rows.Count(),
                rows,
                paging = GetPagingInfo(rows, page, searchCriteria, sortingCriteria, pre ?? false, next ?? false).ToList()
            }, query =>
            {
                // With no sort chosen, rows whose Nobat is false come first. The key is 1 for them
                // and 0 for Nobat rows, and the order is descending.
                if (sortingCriteria.IsNullOrEmpty())
                {
                    query = query.OrderByDescending(r => r.Bool("Nobat") ? 0 : 1);
                }

                // The first column shows ctrl_MedtRadif when it has a value. Otherwise it shows
                // the exclamation glyph on holidays, and an empty string on other days.
                return query.Select(row => new[]
                {
                (
                    row.IfNotEmptyString("ctrl_MedtRadif") ??
                    (holidays.Contains(row["Date"].ToString()) ? GlyphIcons.CircleExclamationMark : "")
                ),
                row.IfNotEmptyString("IdWskl"),
                row.IfNotEmptyString("ts_Code"),
                row.IfNotEmptyString("RelatedAppointmentScheduling"),
                row.IfNotEmptyString("TicketRowNumber"),
                row.IfNotEmptyString("Personnel_sys"),
                row.IfNotEmptyString("Date"),
                "",
                row.IfNotEmptyString("First_Name"),
                row.IfNotEmptyString("Last_Name"),
                row.IfNotEmptyString("DailyCount"),
                row.IfNotEmptyString("NightlyCount"),
                row.Bool("mamuriat")?NumberFormat.ToDecimal(row.IfNotEmptyString("kasrkar"),true):0,
                NumberFormat.ToDecimal(row.IfNotEmptyString("Kasrkarhaz"),true),
                row.IfNotEmptyString("t1"),
                row.IfNotEmptyString("t2"),
                row.IfNotEmptyString("s1"),
                row.IfNotEmptyString("s2"),
                "",
                row.IfNotEmptyString("statusItem"),
                row["holyday1"].ToBool()?"X":"",
                row["holyday2"].ToBool()?"X":"",
                row.IfNotEmptyString("FileWorkingTime"),
                row.IfNotEmptyString("shiftWorkTime"),
                row.Bool("shiftWork")?"X":"",
                row.Bool("mojavez")?"X":"",
                row.Bool("gheyebat")?"X":"",
                row.Bool("mamuriat")?"X":"",
                "",
                row.Bool("moghrarKarkard")?"X":"",
                row.IfNotEmptyString("NoePerson"),
                row["shefti"].ToBool()?"X":"",
                row.IfNotEmptyString("logitc"),
                row.IfNotEmptyString("IPAddress"),
                row.IfNotEmptyString("postTime"),
                row.IfNotEmptyString("PersonStatus"),
                row.IfNotEmptyString("LoginTime"),
                row.IfNotEmptyString("SortOrder"),
                row.IfNotEmptyString("VaziatErrorCode"),
                row.IfNotEmptyString("idWskl"),
                row.IfNotEmptyString("VaziatLog"),
                row.IfNotEmptyString("Nobat"),
                row.IfNotEmptyString("ExthrPrsnnl"),
                row.IfNotEmptyString("CutMonthGroup_Type"),
                row.IfNotEmptyString("checkShefti"),
                row.IfNotEmptyString("AppointmentReportingTicketsCountList")
                }.ToList());
            });
        }


        /// <summary>
        /// A smaller variant of the day grid with its own column order. It takes no pre or next
        /// flags, so paging runs on the page number only.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { (int)AccessControlEnumeration.RendimanEmzayiRooz })]
        public async Task<JsonResult> SpecificDayGridViewData(string date, int page, string searchCriteria, string sortingCriteria)
        {
            var data = await FindTradodDataItems(date);

            return this.GetViewDataResult(data.Tables[0].AsEnumerable(), rows => new
            {
                countRow = rows.Count(),
                rows,
                paging = GetPagingInfo(rows, page, searchCriteria, sortingCriteria).ToList()
            }, query =>
            {
                if (sortingCriteria.IsNullOrEmpty())
                {
                    query = query.OrderByDescending(r => r.Bool("Nobat") ? 0 : 1);
                }

                return query.Select(row => new[]
                {
                    row.IfNotEmptyString("IdWskl"),
                    row.IfNotEmptyString("Date"),
                    row.IfNotEmptyString("Personnel_sys"),
                    row.IfNotEmptyString("Last_Name"),
                    row.IfNotEmptyString("kasrkarhaz"),
                    row.IfNotEmptyString("t1"),
                    row.IfNotEmptyString("t2"),
                    row.IfNotEmptyString("Precence"),
                    row.Bool("shiftWork")?"X":"",
                    "",
                    row.Bool("mojavez")?"X":"",
                    row.Bool("gheyebat")?"X":"",
                    row.Bool("mamuriat")?"X":"",
                    row.Bool("factorshod")?"X":"",
                    row.Bool("controlTasvieh")?"X":"",
                    row.IfNotEmptyString("FileWorkingTime"),
                    row.IfNotEmptyString("NoePerson"),
                    row.Bool("shefti")?"X":"",
                    row.IfNotEmptyString("fileCode"),
                    row.IfNotEmptyString("logitc"),
                    row.IfNotEmptyString("IPAddress"),
                    row.IfNotEmptyString("postTime"),
                    row.IfNotEmptyString("PersonStatus"),
                    row.IfNotEmptyString("LoginTime"),
                    row.IfNotEmptyString("VaziatErrorCode"),
                    row.IfNotEmptyString("idWskl"),
                    row.IfNotEmptyString("VaziatLog"),
                    row.IfNotEmptyString("Nobat"),
                    row.IfNotEmptyString("CutMonthGroup_Type"),
                    row.IfNotEmptyString("AppointmentReportingTicketsCountList")
                }.ToList());
            });
        }

        /// <summary>
        /// The page loads with an empty grid. Rows are fetched afterwards through
        /// NoticeMovementsTrubleshootingGridViewData.
        /// </summary>
        [Filters.AuthorizeUser(Permissions = new[] { (int)AccessControlEnumeration.GozareshGiriNormalVaAsrSakhkat })]
        public ActionResult NoticeMovementsTrubleshooting()
        {
            var today = PersianDateTime.Now;
            // Tells the view whether text-message notices can be offered.
            ViewBag.HasSmsService = StaticAssets.HasAccessSmsService();

            // Tells the view whether e-mail notices can be offered. Only the mail server set for
            // the current year and month is checked.
            if (StaticAssets.HasEmailServer(today.Year, today.Month))
            {
                ViewBag.HasSmtpSettings = true;
            }
            else
            {
                ViewBag.HasSmtpSettings = false;
            }

            // Pre-selects the current month. Each month's value must parse as an integer, or
            // Convert.ToInt32 throws.
            var months = StaticAssets.MonthsSelectListItems.Select(i => new SelectListItem
            {
                Text = i.Text,
                Value = i.Value,
                Selected = today.Month == Convert.ToInt32(i.Value)
            }).ToList();

            var model = new NoticeMovementsTrubleshootingModel
            {
                CurrentYear = today.Year,
                Year = today.Year,
                Month = today.Month,
                MonthsSelectListItems = months,
                GridViewModel = new MdsKnockoutGridViewModel
                {
                    Rows = new List<Dictionary<object, object>>(),
                    Paging = new List<MdsGridViewPagingModel>()
                }
            };

            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)AccessControlEnumeration.GozareshGiriNormalVaAsrSakhkat })]
        [AjaxOnly]
        public async Task<JsonResult> NoticeMovementsTrubleshootingGridViewData(int year,
                                                                                int month,
                                                                                bool incompleteMovement,
                                                                                string kasrkarMin,
                                                                                bool fullTimeKarkard,
                                                                                bool manulKarkard,
                                                                                bool includeToday,
                                                                                int page = 1,
                                                                                string searchCriteria = "",
                                                                                string sortingCriteria = "")
        {
            // All filtering, paging and sorting is done by BuildKnockoutGridAsync. This action
            // only passes the request values through and returns the result as JSON.
            var model = await BuildKnockoutGridAsync(
                                                                year,
                                                                month,
                                                                incompleteMovement,
                                                                kasrkarMin,
                                                                fullTimeKarkard,
                                                                manulKarkard,
                                                                includeToday,
                                                                page,
                                                                searchCriteria,
                                                                sortingCriteria
                                                                );
            return Json(model);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from TradodController.KarkerdDailyTroubleshooting.cs: it picks the remaining-leave row by Val_Code, a member
    // of another version's karkard item that CalculationOneEmployeeKarkardItemModel lacks.
    public partial class TradodController
    {
        private void ApplyRemainKardex(CalculationOneEmployeeKarkardModel model)
        {
            // Cleared first so a model without a remaining-leave item shows no stale text.
            model.RemainKardexString = "";

            // Only the first item with code 5 is used, and any later duplicates are ignored.
            var remainItem = model.KarkardworkItems.FirstOrDefault(p => p.Val_Code == 5);
            if (remainItem != null)
            {
                int remainMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(remainItem.Value2);
                // A configured day length replaces EstehDayTime when EstehDayTime is at or below
                // the configured threshold.
                int dayMinutes = model.EstehDayTime <= EmbeddedDataReader.GetConstant(69372)
                    ? DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(EmbeddedDataReader.GetConstant(69376))
                    : DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(model.EstehDayTime);
                // Whole days are counted against the chosen day length and the leftover stays as
                // hours and minutes. For example, 1000 minutes with a 480-minute day gives 2 days
                // and 40 minutes. dayMinutes must not be zero.
                int remainDays = remainMinutes / dayMinutes;
                string remainTime = StringMethods.RemoveRedundantLeftZeroes(
                    DalnoroDateAndTimeMethods.ConvertMinutesToHourMinuteString(remainMinutes % dayMinutes));

                // The whole sentence, numbers included, is converted to the current culture's
                // digits after formatting.
                model.RemainKardexString = ExtensionMethods.ToCurrentCultureNumber(string.Format(
                    "{0}: {1} {2} {3} {4} {5} {6}",
                    Properties.Resources.RemainKardex,
                    remainItem.Value2TimeFormatted,
                    Properties.Resources.Equivalent,
                    remainDays,
                    Properties.Resources.Day,
                    Properties.Resources.And,
                    remainTime));
            }
        }
    }
}
