using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: members of another version. They call client operations that 003's
    // ResourceInformationServiceClient does not hold or holds in another form (CallServiceAsync,
    // EmployeeIsCutHistoryAsync, EmployeeGetAllEmployeesCountAsync, EmployeeGetMaxNumberAsync,
    // EmployeeGetWithoutSecurityPredicateAsync, EmployeeGetListHistoryIsCutAsync,
    // EmployeeGetListForEmpYearSpecAsync, EmployeeGetCountForIsUniqueProductivityAsync,
    // EmployeeFileDeleteAsync, GetFullEmployeeByEmpNoAsync, GetEmployeeByEmpNoAsync,
    // GetHistoryRecordsOfEmployeeAsync, EmployeeGetListForEmployeeNumberWithNoFilterAsync on a summary
    // predicate, EmployeeCountAsync, EmployeeGetLogEmployeeInfoAsync), or name what nothing here holds:
    // DtoEmployee.Card_Serial, EmployeeSortEnumeration.EmployeeReferenceCode, ActivityLogService,
    // DtoEmploymentHistory.Start_Date, TimeConvertor, LogEmployeeInfoForEditModel's fields and the
    // fallback holders EmployeeFloatingTypeListStore, UniqueProductivityListHolder,
    // EmployeeEstehSaveListHolder2 and EmployeeEndDateListHolder.
    public partial class EmployeeService
    {
        public async Task<List<DtoSpecialEmployeeSummeryInformation>> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, int year)
        {
            // Unlike the calls around it, this one goes through CallServiceAsync, so any handling
            // that wrapper adds applies here and not to the direct client calls.
            var result = await resourceInformationClient.CallServiceAsync(q => q.SpecialEmployeeGetListSummaryInformationAsync(servicePredicateBuilder, year));
            return result;
        }

        /// <summary>
        /// Copies shift plans selected by the filter to the given destination employee and returns
        /// the resulting summaries; the destination number may be null and is passed on as it is.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmpShiftCopyForAnotherAsync(DtoEmpShiftCopyFilter dtoEmpShiftCopyFilter, int? DestenationEmployeeNumber)
        {
            var result = await resourceInformationClient.CallServiceAsync(q => q.EmpShiftCopyForAnotherAsync(dtoEmpShiftCopyFilter, DestenationEmployeeNumber));
            return result;
        }

        public async Task<List<DtoEmployeeIsCutHistory>> EmployeeIsCutHistory(int DtoEmployeeId)
        {
            try
            {
                List<DtoEmployeeIsCutHistory> list = await resourceInformationClient.EmployeeIsCutHistoryAsync(DtoEmployeeId);
                return await Task.FromResult(list);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return await Task.FromResult(new List<DtoEmployeeIsCutHistory>());
            }
        }

        /// <summary>
        /// Get a list of empNos with no filter
        /// </summary>
        /// <param name="servicePredicateBuilder">Predicates builder</param>
        /// <returns></returns>
        public async Task<List<int>>EmployeeGetListForEmployeeNumberWithNoFilterAsync(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForEmployeeNumberWithNoFilterAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// get all employee numbers
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetAllEmployeesCountAsync()
        {
            return await resourceInformationClient.EmployeeGetAllEmployeesCountAsync();
        }

        /// <summary>
        /// Get the next number for new employee
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetNextNewEmpNoAsync()
        {
            // The value returned is whatever EmployeeGetMaxNumberAsync gives; no increment is
            // applied in this method.
            return await resourceInformationClient.EmployeeGetMaxNumberAsync();
        }

        /// <summary>
        /// Get employee info without security for security
        /// </summary>
        /// <param name="cardSerialNumber"></param>
        /// <returns></returns>
        public async Task<DtoEmployee> EmployeeGetWithoutSecurityAsync(long cardSerialNumber)
        {
            // Records are matched on Card_Serial, not Emp_No; the service decides what is returned
            // when several or none match.
            var criteria = Criteria<DtoEmployee>.True().And(row => row.Card_Serial, OperatorEnum.Equal, cardSerialNumber);

            var empPredicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = criteria
            };

            return await resourceInformationClient.EmployeeGetWithoutSecurityPredicateAsync(empPredicate);
        }

        public async Task<List<DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder,int specCode, int persianYear) {
            return await resourceInformationClient.EmployeeGetListForEmpYearSpecAsync(servicePredicateBuilder,specCode,persianYear);
        }

        /// <summary>
        /// Returns the service result as-is; null is not checked here, so callers must handle
        /// whatever the service returns for an unknown employee number.
        /// </summary>
        public async Task<DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(int empno)
        {
            return await resourceInformationClient.EmployeeExtendedInfoGetListForImageAndThumbnailAsync(empno);
        }

        /// <summary>
        /// Named without the Async suffix although it is awaitable; callers still need to await it
        /// for faults to surface.
        /// </summary>
        public async Task EmployeeExtendedInfoSaveForImageAndThumbnail(DtoEmployeeImageAndThumbnail dtoEmployeeImageAndThumbnail)
        {
            await resourceInformationClient.EmployeeExtendedInfoSaveForImageAndThumbnailAsync(dtoEmployeeImageAndThumbnail);
        }

        public async Task<int> EmployeeGetCountForIsUniqueProductivityAsync()
        {
            return await resourceInformationClient.EmployeeGetCountForIsUniqueProductivityAsync();
        }

        public async Task<List<DtoEmployeeIsCutHistory>> EmployeeGetListHistoryIsCutAsync(
            int Emp_No)
        {
            return await resourceInformationClient.EmployeeGetListHistoryIsCutAsync(Emp_No);
        }

        public async Task<List<LogEmployeeInfoForEditModel>> GetHistoryRecordsOfEmployee(int empno)
        {
            return await resourceInformationClient.GetHistoryRecordsOfEmployeeAsync(empno);
        }

        public async Task<List<EmploymentHistoryModel>> EmployeeGetEmploymentHistoryAsync(int empno)
        {
            return await resourceInformationClient.EmployeeGetEmploymentHistoryAsync(empno);
        }

        /// <summary>
        /// Deletion is by file name alone and has no catch, so a failed delete throws to the
        /// caller.
        /// </summary>
        public async Task EmployeeFileDelete(string fileName)
        {
            await resourceInformationClient.EmployeeFileDeleteAsync(fileName);
        }

        public async Task<DtoEmployee> GetFullEmployeeByEmpNoAsync(int empno)
        {
            var result = await resourceInformationClient.GetFullEmployeeByEmpNoAsync(empno);
            return result;
        }

        public async Task<DtoEmployeeSummaryInformation> GetEmployeeByEmpNoAsync(int empNo)
        {
            var result = await resourceInformationClient.GetEmployeeByEmpNoAsync(empNo);
            return result;
        }

        public async Task<Models.EmployeeNextAndPreviousModel> EmployeeGetNextAndPreviousWithFilterAsync(int employeeNumber,
                                                                                                         int sortType,
                                                                                                         EmployeeNextAndPreviousFilterType filter)
        {
            // An undefined sort value falls back to sorting by reference code, so the cast below
            // always yields a defined member of the enumeration.
            if (!Enum.IsDefined(typeof(EmployeeSortEnumeration), sortType))
            {
                sortType = (int)EmployeeSortEnumeration.EmployeeReferenceCode;
            }

            // Remote faults are not caught here and propagate to the caller; the result is mapped
            // to the web model as returned.
            DtoEmployeeNextAndPrevious result =
                await resourceInformationClient.EmployeeGetNextAndPreviousWithFilterAsync(employeeNumber, (EmployeeSortEnumeration)sortType, filter);
            return mapper.Map<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>(result);
        }

        public async Task SaveEmployeeAsync(DtoEmployee employee, int employeeId, bool isEdit, int menuCode)
        {
            // A non-positive employeeId is passed to the edit call as null rather than as the raw
            // value; the add path never uses it.
            int? id = employeeId > 0 ? employeeId : (int?)null;

            if (isEdit)
                await resourceInformationClient.EmployeeEditAsync(employee, id);
            else
                await resourceInformationClient.EmployeeAddAsync(employee);

            // The log entry is written only after the add or edit call returns. Its EntityId comes
            // from employee.Emp_No, not from employeeId.
            DtoUserActivity userActivity = new DtoUserActivity
            {
                ActionType = isEdit ? "Update" : "Insert",
                EntityType = ActivityLogService.Employee,
                EntityId = employee.Emp_No,
                MenuCode = menuCode
            };

            userActivity = await userActivityService.SaveAsync(userActivity);
        }

        /// <summary>
        /// Returns the floating-type rows matching wherePredicate, or a fallback list when the
        /// remote read fails.
        /// </summary>
        public async Task<List<DtoEmployeeFloatingType>> GetFloatingTypeEmployeesAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForFloatingTypeAsync(wherePredicate);
            }
            catch (Exception x)
            {
                // TranslateFault reports the failure first; if it returns, the method falls back
                // to the shared fallback list instead of rethrowing.
                TranslateFault(x);
                // The fallback is a shared list from EmployeeFloatingTypeListStore, not a fresh
                // one per call, so a caller that edits it changes what later failed reads return.
                return EmployeeFloatingTypeListStore.EmployeeFloatingTypes;
            }
        }

        public async Task<List<DtoEmployeeIsUniqueProductivity>> GetForIsUniqueProductivityAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForIsUniqueProductivityAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                return UniqueProductivityListHolder.UniqueProductivities;
            }
        }

        public async Task<List<DtoEmployeeEstehSave>> GetForEstehSaveAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForEstehSaveMainAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                return EmployeeEstehSaveListHolder2.Value;
            }
        }

        public async Task<List<DtoEmployeeEndDate>> GetForEndDateAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForEndDateAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                return EmployeeEndDateListHolder.Value;
            }
        }

        public async Task<int> CountAsync(ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeCountAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                // A failed count yields -1, never a valid count, so callers can tell a failure
                // from an empty result of 0.
                return -1;
            }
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

        public async Task<List<DtoEmployeeIsCutHistory>> GetEmploymentIsCutHistory(int employeeId)
        {
            try
            {
                // Ids of zero or below return an empty list without a service call, so callers can
                // pass an unset id safely.
                if (employeeId > 0)
                {
                    return await resourceInformationClient.EmployeeGetEmploymentIsCutHistoryAsync(employeeId);
                }
                return new List<DtoEmployeeIsCutHistory>();

            }
            catch (Exception exception)
            {
                // Failures follow the same pattern as the other read methods: the fault is
                // translated, then an empty list is returned if control comes back.
                TranslateFault(exception);
                return Empty.List<DtoEmployeeIsCutHistory>();
            }
        }

        /// <summary>
        /// Filters choose the employees and the two dates bound the day range. Both are passed to
        /// the service unchanged, with no check that fromDate is not after toDate.
        /// </summary>
        public async Task<List<DtoWorkDataEmployeeWorkInfo>> GetEmployeeWorkInfo(ServicePredicateBuilder<DtoEmployee> filters, DateTime fromDate, DateTime toDate, DtoDataOrganizerConfiguration config)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetDayRelatedDataWithConfigAsync(filters, fromDate, toDate, config);
            }
            catch (Exception exception)
            {
                // On failure the caller receives an empty list, so a fault cannot be told apart
                // from a range with no work data.
                TranslateFault(exception);
                return Empty.List<DtoWorkDataEmployeeWorkInfo>();
            }
        }

        /// <summary>
        /// This uses the same filters, range and configuration as GetEmployeeWorkInfo, so the
        /// totals line up with the day-by-day data only when both are called with identical
        /// arguments.
        /// </summary>
        public async Task<DtoSumOfShiftType> GetEmployeeShiftTypeSum(ServicePredicateBuilder<DtoEmployee> filters, DateTime fromDate, DateTime toDate, DtoDataOrganizerConfiguration config)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetShiftTypeSumWithConfigAsync(filters, fromDate, toDate, config);
            }
            catch (Exception exception)
            {
                // On failure this returns the shared Empty.SumOfShift value instead of null.
                // Callers can read it without a null check.
                TranslateFault(exception);
                return Empty.SumOfShift;
            }
        }

        public async Task<List<LogEmployeeInfoForEditModel>> GetLogEmployeeInfo(int employeeId)
        {
            try
            {
                var logEmployeeInfoList = await resourceInformationClient.EmployeeGetLogEmployeeInfoAsync(employeeId);
                var model = new List<LogEmployeeInfoForEditModel>();
                var mapper = AutoMapperConfiguration.Mapper;
                // A null response from the service produces an empty list, the same as a service
                // that returns no rows.
                if(logEmployeeInfoList != null)
                {
                    // Rows are added in the order the service returns them. The model is never
                    // re-sorted, so RowNumber is copied as given.
                    foreach (var item in logEmployeeInfoList)
                    {
                        // InsertDate is converted to the Persian calendar here, so the model
                        // carries a PersianDateTime rather than the raw DateTime.
                        var pDate = new MD.PersianDateTime.PersianDateTime(item.InsertDate);
                        int[] birthDateList = { 0, 0, 0 };
                        // FatherBirthDate is read by fixed positions and must be at least 10
                        // characters long, with the year in characters 0-3, the month in 5-6 and
                        // the day in 8-9. For example, "1370/05/12" gives 1370, 5 and 12. A
                        // shorter or null string throws, and the catch below then replaces the
                        // whole log with an empty list rather than skipping one row. A part that
                        // is not numeric parses as 0.
                        int.TryParse(item.FatherBirthDate.Substring(0, 4), out int BirthDate1);
                        int.TryParse(item.FatherBirthDate.Substring(5, 2), out int BirthDate2);
                        int.TryParse(item.FatherBirthDate.Substring(8, 2), out int BirthDate3);
                        birthDateList = new[] { BirthDate1, BirthDate2, BirthDate3 };
                        // The parsed parts are treated as a Persian calendar date and turned into
                        // long-date text. This text is the only value shown for FatherBirthDate;
                        // it is not paired with a before-change value.
                        var dateInsert = new MD.PersianDateTime.PersianDateTime(BirthDate1, BirthDate2, BirthDate3).ToLongDateString();
                        // Most text fields are built as "(current) (before-change)". For example,
                        // FirstName "Ali" with FirstNameBeforeChange "Reza" shows as "(Ali)
                        // (Reza)". A null on either side leaves empty parentheses. Nullable flags
                        // and codes are turned into fixed Persian labels before being wrapped.
                        // FatherGender and MaritalStatus fall through to their last label for any
                        // value outside 1 to 3. InsuranceType shows its final "other" label for
                        // any value that is not one of the four listed enum values.
                        // WorkShiftScheduleTitle depends on the AutoMapper configuration mapping a
                        // schedule id to a DtoWorkShiftSchedule.
                        model.Add(new LogEmployeeInfoForEditModel
                        {
                            ID = item.ID,
                            RowNumber = item.RowNumber,
                            PersonnelCode = item.PersonnelCode,
                            FirstName = "(" + item.FirstName + ")" + " " + "(" + item.FirstNameBeforeChange + ")",
                            LastName = "(" + item.LastName + ")" + " " + "(" + item.LastNameBeforeChange + ")",
                            FatherName = "(" + item.FatherName + ")" + " " + "(" + item.FatherNameBeforeChange + ")",
                            FatherGender = item.FatherGender == 1 ? "پدر: هردو زنده هستند" : item.FatherGender == 2 ? "پدر: پدر زنده مادر متوفیه" : item.FatherGender == 3 ? "پدر: مادر زنده پدر متوفی" : "پدر: هردو متوفی",
                            FatherGenderBeforeChange = item.FatherGenderBeforeChange == 1 ? "پدر: هردو زنده هستند" : item.FatherGenderBeforeChange == 2 ? "پدر: پدر زنده مادر متوفیه" : item.FatherGenderBeforeChange == 3 ? "پدر: مادر زنده پدر متوفی" : "پدر: هردو متوفی",
                            MotherName = "(" + item.MotherName + ")" + " " + "(" + item.MotherNameBeforeChange + ")",
                            FatherBirthDate = dateInsert,
                            BirthDateBeforeChange = "(" + item.BirthDate + ")" + " " + "(" + item.BirthDateBeforeChange + ")",
                            MaritalStatus = item.MaritalStatus == 1 ? "وضعیت تاهل: متاهل" : item.MaritalStatus == 2 ? "وضعیت تاهل: مجرد" : item.MaritalStatus == 3 ? "وضعیت تاهل: فوت شده" : "وضعیت تاهل: نامشخص",
                            MaritalStatusBeforeChange = item.MaritalStatusBeforeChange == 1 ? "وضعیت تاهل: متاهل" : item.MaritalStatusBeforeChange == 2 ? "وضعیت تاهل: مجرد" : item.MaritalStatusBeforeChange == 3 ? "وضعیت تاهل: فوت شده" : "وضعیت تاهل: نامشخص",
                            FamilyMembersCount = "(" + item.FamilyMembersCount + ")" + " " + "(" + item.FamilyMembersCountBeforeChange + ")",
                            NumberOfChildrens = "(" + item.NumberOfChildrens + ")" + " " + "(" + item.NumberOfChildrensBeforeChange + ")",
                            IDcardNumber = "(" + item.IDcardNumber + ")" + " " + "(" + item.IDcardNumberBeforeChange + ")",
                            IDcardPrinted = "(" + (item.IDcardPrinted == null ? "ندارد" : item.IDcardPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardPrintedBeforeChange + ")" == "()" ? "" : "(" + (item.IDcardPrinted == null ? "ندارد" : item.IDcardPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardPrintedBeforeChange + ")",
                            IDcardBeenPrinted = "(" + (item.IDcardBeenPrinted == null ? "ندارد" : item.IDcardBeenPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardBeenPrintedBeforeChange + ")" == "()" ? "" : "(" + (item.IDcardBeenPrinted == null ? "ندارد" : item.IDcardBeenPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardBeenPrintedBeforeChange + ")",
                            IdentityNumber = "(" + item.IdentityNumber + ")" + " " + "(" + item.IdentityNumberBeforeChange + ")",
                            IdentityPlace = "(" + item.IdentityPlace + ")" + " " + "(" + item.IdentityPlaceBeforeChange + ")",
                            BirthPlace = "(" + item.BirthPlace + ")" + " " + "(" + item.BirthPlaceBeforeChange + ")",
                            CellPhone = "(" + item.CellPhone + ")" + " " + "(" + item.CellPhoneBeforeChange + ")",
                            Telephone = "(" + item.Telephone + ")" + " " + "(" + item.TelephoneBeforeChange + ")",
                            WelfareFacility = "(" + (item.WelfareFacility == null ? "" : item.WelfareFacility == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")" + " " + "(" + (item.WelfareFacilityBeforeChange == null ? "" : item.WelfareFacilityBeforeChange == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")" == "()" ? "" : "(" + (item.WelfareFacility == null ? "" : item.WelfareFacility == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")" + " " + "(" + (item.WelfareFacilityBeforeChange == null ? "" : item.WelfareFacilityBeforeChange == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")",
                            HaghKasri = "(" + (item.HaghKasri == null ? "" : item.HaghKasri == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")" + " " + "(" + (item.HaghKasriBeforeChange == null ? "" : item.HaghKasriBeforeChange == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghKasri == null ? "" : item.HaghKasri == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")" + " " + "(" + (item.HaghKasriBeforeChange == null ? "" : item.HaghKasriBeforeChange == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")",
                            HaghePoshak = "(" + (item.HaghePoshak == null ? "" : item.HaghePoshak == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")" + " " + "(" + (item.HaghePoshakBeforeChange == null ? "" : item.HaghePoshakBeforeChange == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghePoshak == null ? "" : item.HaghePoshak == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")" + " " + "(" + (item.HaghePoshakBeforeChange == null ? "" : item.HaghePoshakBeforeChange == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")",
                            HaghNoobat = "(" + (item.HaghNoobat == null ? "" : item.HaghNoobat == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")" + " " + "(" + (item.HaghNoobatBeforeChange == null ? "" : item.HaghNoobatBeforeChange == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghNoobat == null ? "" : item.HaghNoobat == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")" + " " + "(" + (item.HaghNoobatBeforeChange == null ? "" : item.HaghNoobatBeforeChange == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")",
                            HaghMaskan = "(" + (item.HaghMaskan == null ? "" : item.HaghMaskan == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")" + " " + "(" + (item.HaghMaskanBeforeChange == null ? "" : item.HaghMaskanBeforeChange == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghMaskan == null ? "" : item.HaghMaskan == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")" + " " + "(" + (item.HaghMaskanBeforeChange == null ? "" : item.HaghMaskanBeforeChange == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")",
                            HaghAksar = "(" + (item.HaghAksar == null ? "" : item.HaghAksar == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")" + " " + "(" + (item.HaghAksarBeforeChange == null ? "" : item.HaghAksarBeforeChange == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghAksar == null ? "" : item.HaghAksar == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")" + " " + "(" + (item.HaghAksarBeforeChange == null ? "" : item.HaghAksarBeforeChange == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")",
                            HaghBon = "(" + (item.HaghBon == null ? "" : item.HaghBon == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")" + " " + "(" + (item.HaghBonBeforeChange == null ? "" : item.HaghBonBeforeChange == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghBon == null ? "" : item.HaghBon == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")" + " " + "(" + (item.HaghBonBeforeChange == null ? "" : item.HaghBonBeforeChange == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")",
                            HaghJoziathKasri = "(" + (item.HaghJoziathKasri == null ? "" : item.HaghJoziathKasri == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathKasriBeforeChange == null ? "" : item.HaghJoziathKasriBeforeChange == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghJoziathKasri == null ? "" : item.HaghJoziathKasri == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathKasriBeforeChange == null ? "" : item.HaghJoziathKasriBeforeChange == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")",
                            HaghJoziathTatil = "(" + (item.HaghJoziathTatil == null ? "" : item.HaghJoziathTatil == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathTatilBeforeChange == null ? "" : item.HaghJoziathTatilBeforeChange == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghJoziathTatil == null ? "" : item.HaghJoziathTatil == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathTatilBeforeChange == null ? "" : item.HaghJoziathTatilBeforeChange == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")",
                            FreeBonCard = "(" + (item.FreeBonCard == null ? "" : item.FreeBonCard == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")" + " " + "(" + (item.FreeBonCardBeforeChange == null ? "" : item.FreeBonCardBeforeChange == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")" == "()" ? "" : "(" + (item.FreeBonCard == null ? "" : item.FreeBonCard == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")" + " " + "(" + (item.FreeBonCardBeforeChange == null ? "" : item.FreeBonCardBeforeChange == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")",
                            InsuranceNumber = "(" + item.InsuranceNumber + ")" + " " + "(" + item.InsuranceNumberBeforeChange + ")",
                            InsuranceType = "(" + (item.InsuranceType == null ? "" : item.InsuranceType == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceType == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceType == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceType == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")" + " " + "(" + (item.InsuranceTypeBeforeChange == null ? "" : item.InsuranceTypeBeforeChange == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceTypeBeforeChange == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceTypeBeforeChange == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceTypeBeforeChange == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")" == "()" ? "" : "(" + (item.InsuranceType == null ? "" : item.InsuranceType == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceType == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceType == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceType == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")" + " " + "(" + (item.InsuranceTypeBeforeChange == null ? "" : item.InsuranceTypeBeforeChange == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceTypeBeforeChange == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceTypeBeforeChange == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceTypeBeforeChange == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")",
                            DateOfEmployement = "(" + item.DateOfEmployement + ")" + " " + "(" + item.DateOfEmployementBeforeChange + ")",
                            DateOfEmployementCan = "(" + item.DateOfEmployementCan + ")" + " " + "(" + item.DateOfEmployementCanBeforeChange + ")",
                            InsuranceCase = "(" + item.InsuranceCase + ")" + " " + "(" + item.InsuranceCaseBeforeChange + ")",
                            InsuranceCaseCan = "(" + item.InsuranceCaseCan + ")" + " " + "(" + item.InsuranceCaseCanBeforeChange + ")",
                            PostCode = "(" + item.PostCode + ")" + " " + "(" + item.PostCodeBeforeChange + ")",
                            Address = "(" + item.Address + ")" + " " + "(" + item.AddressBeforeChange + ")",
                            Comment = "(" + item.Comment + ")" + " " + "(" + item.CommentBeforeChange + ")",
                            EmployeeName = item.EmployeeName,
                            WorkShiftScheduleTitle = "(" + mapper.Map<DtoWorkShiftSchedule>(item.WorkShiftScheduleId).WorkShiftScheduleTitle + ")" + " " + "(" + mapper.Map<DtoWorkShiftSchedule>(item.WorkShiftScheduleIdBeforeChange).WorkShiftScheduleTitle + ")",
                            InDate = "(" + item.InDate + ")" + " " + "(" + item.InDateBeforeChange + ")",
                            InsertDate = pDate,
                            InUserName = item.InUserName
                        });
                    }
                }


                // If the loop finishes, every fetched item has exactly one model entry. If any
                // item throws, nothing built so far is returned.
                return model;
            }
            catch (Exception exception)
            {
                // If TranslateFault returns normally, the caller gets an empty list, which looks
                // the same as an employee with no log entries.
                TranslateFault(exception);
                return Empty.List<LogEmployeeInfoForEditModel>();
            }
        }
    }
}
