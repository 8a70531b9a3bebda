/*
 * Exposes the employee, employee-group, group, shift and branch-card operations of
 * IResourceInformationService as methods on the ResourceInformationServiceClient proxy. Every
 * synchronous method passes its arguments unchanged to the channel that ClientBase provides and
 * returns the channel's result. The proxy adds no validation, caching or translation of its own.
 * Each Async counterpart runs the same blocking channel call inside Task.Run, which moves the wait
 * onto a thread-pool thread instead of using an asynchronous channel operation. All calls share
 * this instance's one channel, so its state (open, closed or faulted) governs every method here.
 */
namespace Dalnoro.ServiceProxy.ResourceInformationService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService
    {
        /// <summary>
        /// Forwards the employee number straight to the service with no range or existence check on
        /// the client. An unknown number is therefore handled entirely by the service, and its
        /// reply or fault comes back unchanged from here.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmploymentHistory> EmployeeGetEmploymentHistory(int employeeNumber)
        {
            // Channel is the ClientBase channel for this proxy instance. Once the proxy has
            // faulted, calls through it throw instead of reconnecting, so a faulted instance has
            // to be replaced rather than reused.
            return this.Channel.EmployeeGetEmploymentHistory(employeeNumber);
        }

        /// <summary>
        /// Task.Run is what makes this awaitable. The synchronous channel call blocks a thread-pool
        /// thread until the reply arrives. Any exception it throws, including communication faults,
        /// is stored in the returned task and rethrown where the caller awaits it, not at the call
        /// site.
        /// </summary>
        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmploymentHistory>> EmployeeGetEmploymentHistoryAsync(int employeeNumber)
        {
            // The lambda captures this, so the proxy has to stay open until the task completes.
            // Closing or aborting it while the call is still running makes the pending call fail.
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeGetEmploymentHistory(employeeNumber));
        }

        /// <summary>
        /// Same shape as EmployeeGetEmploymentHistory but returns the cut-history DTOs. A caller
        /// that needs both histories for one employee makes two separate round trips with the same
        /// number.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsCutHistory> EmployeeGetEmploymentIsCutHistory(int employeeNumber)
        {
            return this.Channel.EmployeeGetEmploymentIsCutHistory(employeeNumber);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsCutHistory>> EmployeeGetEmploymentIsCutHistoryAsync(int employeeNumber)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeGetEmploymentIsCutHistory(employeeNumber));
        }

        /// <summary>
        /// The predicate is typed over DtoEmployeeExtendedInfo, unlike the count and image methods
        /// below, which take a DtoEmployee predicate. Generic classes are invariant, so a builder
        /// made for one cannot be passed to the other, and list and count callers must build their
        /// filters separately.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> EmployeeExtendedInfoGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> predicate)
        {
            return this.Channel.EmployeeExtendedInfoGetList(predicate);
        }

        /// <summary>
        /// The predicate object is captured by reference in the lambda and is serialized only when
        /// the channel call runs on the pool thread. Changing the builder after this method
        /// returns, but before the task finishes, can therefore alter what is sent.
        /// </summary>
        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo>> EmployeeExtendedInfoGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoGetList(predicate));
        }

        /// <summary>
        /// Counts with a DtoEmployee predicate. Paging code that pairs this count with
        /// EmployeeExtendedInfoGetList has to express the same filter in two builder types,
        /// otherwise the count and the listed rows can disagree.
        /// </summary>
        public int EmployeeExtendedInfoGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return this.Channel.EmployeeExtendedInfoGetCount(predicate);
        }

        public Task<int> EmployeeExtendedInfoGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoGetCount(predicate));
        }

        /// <summary>
        /// This method and the image-only and thumbnail-only readers below all take the same
        /// DtoEmployee predicate type but return different DTO types. One employee builder can
        /// drive any of them, and the caller picks by which DTO it consumes.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return this.Channel.EmployeeExtendedInfoGetListForImageAndThumbnail(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoGetListForImageAndThumbnail(predicate));
        }

        /// <summary>
        /// Sends the whole list in one request and returns nothing, so no saved copies come back.
        /// Success is signalled only by the absence of an exception. An empty or null list is
        /// forwarded as is, and its handling is up to the service.
        /// </summary>
        public void EmployeeExtendedInfoSaveForImageAndThumbnail(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> entities)
        {
            this.Channel.EmployeeExtendedInfoSaveForImageAndThumbnail(entities);
        }

        /// <summary>
        /// Task.Run receives an Action here, so the returned Task carries no value and completes
        /// when the channel call returns or faults.
        /// </summary>
        public Task EmployeeExtendedInfoSaveForImageAndThumbnailAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> entities)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoSaveForImageAndThumbnail(entities));
        }

        /// <summary>
        /// Returns DtoEmployeeImage entries for the employees the predicate selects. It is a
        /// separate round trip from the thumbnail and combined readers even when the same builder
        /// is used.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return this.Channel.EmployeeExtendedInfoGetListForImage(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage>> EmployeeExtendedInfoGetListForImageAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoGetListForImage(predicate));
        }

        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return this.Channel.EmployeeExtendedInfoGetListForThumbnail(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail>> EmployeeExtendedInfoGetListForThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoGetListForThumbnail(predicate));
        }

        /// <summary>
        /// Reads DtoEmployeeSignatureImg entries, the same type that
        /// EmployeeExtendedInfoSaveForSignatureImg accepts. The list returned here can be edited
        /// and passed back to that save method without conversion.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return this.Channel.EmployeeExtendedInfoGetListForSignatureImg(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg>> EmployeeExtendedInfoGetListForSignatureImgAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoGetListForSignatureImg(predicate));
        }

        /// <summary>
        /// Void like the image-and-thumbnail save, so the caller keeps only the objects it sent. A
        /// later EmployeeExtendedInfoGetListForSignatureImg call is the way to see what the service
        /// stored.
        /// </summary>
        public void EmployeeExtendedInfoSaveForSignatureImg(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities)
        {
            this.Channel.EmployeeExtendedInfoSaveForSignatureImg(entities);
        }

        public Task EmployeeExtendedInfoSaveForSignatureImgAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeExtendedInfoSaveForSignatureImg(entities));
        }

        /// <summary>
        /// Returns a list built from the service's reply. That list is a new object graph, not
        /// yearSpecsForSave itself, so any values the service assigns on save appear only in the
        /// returned entries.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> EmployeeSaveForEmpYearSpec(List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> yearSpecsForSave)
        {
            return this.Channel.EmployeeSaveForEmpYearSpec(yearSpecsForSave);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec>> EmployeeSaveForEmpYearSpecAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> yearSpecsForSave)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeSaveForEmpYearSpec(yearSpecsForSave));
        }

        /// <summary>
        /// Forwards the predicate, specCode and yearPersian in the order received. The two numbers
        /// are both int, so swapping them at a call site compiles and reaches the service
        /// unchecked.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSummaryInformation> EmployeeGetListForEmpYearSpecSummaryInformations(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int yearPersian)
        {
            return this.Channel.EmployeeGetListForEmpYearSpecSummaryInformations(predicate, specCode, yearPersian);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecSummaryInformationsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int yearPersian)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeGetListForEmpYearSpecSummaryInformations(predicate, specCode, yearPersian));
        }

        /// <summary>
        /// Both arguments are int and are forwarded positionally. An employee number and a year
        /// passed in the wrong order still compile and are sent as given.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> EmployeeGetAllEmpYearSpec(int emp_No, int persianYear)
        {
            return this.Channel.EmployeeGetAllEmpYearSpec(emp_No, persianYear);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec>> EmployeeGetAllEmpYearSpecAsync(int emp_No, int persianYear)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeGetAllEmpYearSpec(emp_No, persianYear));
        }

        /// <summary>
        /// Sends a predicate plus four ints (spec code, year, month, value) in one call instead of
        /// a list of entities. The service decides from the predicate which employees are affected.
        /// The bool is the service's reply as is, and nothing here retries or undoes anything when
        /// it is false.
        /// </summary>
        public bool EmployeeBulkSaveForEmpYearSpec(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value)
        {
            return this.Channel.EmployeeBulkSaveForEmpYearSpec(predicate, specCode, persianYear, persianMonth, value);
        }

        public Task<bool> EmployeeBulkSaveForEmpYearSpecAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeBulkSaveForEmpYearSpec(predicate, specCode, persianYear, persianMonth, value));
        }

        /// <summary>
        /// The six arguments are forwarded positionally, with the old year and month before the new
        /// ones. All five numbers are int, so a reversed pair compiles silently and is sent
        /// reversed.
        /// </summary>
        public void EmployeeCopyEmpYearSpecToNewMonth(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth)
        {
            this.Channel.EmployeeCopyEmpYearSpecToNewMonth(predicate, specCode, oldYear, oldMonth, newYear, newMonth);
        }

        public Task EmployeeCopyEmpYearSpecToNewMonthAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeCopyEmpYearSpecToNewMonth(predicate, specCode, oldYear, oldMonth, newYear, newMonth));
        }

        /// <summary>
        /// startDate and endDate go to the service as given; the client does not check that
        /// startDate is not after endDate. checkSecurity is passed through, so this proxy never
        /// enforces any access rule itself.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> EmpShiftGetList(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity)
        {
            return this.Channel.EmpShiftGetList(employeeNumbers, startDate, endDate, checkSecurity);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat>> EmpShiftGetListAsync(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpShiftGetList(employeeNumbers, startDate, endDate, checkSecurity));
        }

        /// <summary>
        /// Returns a list from the save. Callers receive the service's version of the entries as
        /// new objects, while their own allEmpShiftEntries instances are not updated in place.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> EmpShiftSave(List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> allEmpShiftEntries)
        {
            return this.Channel.EmpShiftSave(allEmpShiftEntries);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat>> EmpShiftSaveAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> allEmpShiftEntries)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpShiftSave(allEmpShiftEntries));
        }

        /// <summary>
        /// Takes a predicate for the target employees plus a DtoEmpShiftCopyFilter and returns
        /// employee summary information. Both inputs go in a single request.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmpShiftCopyForAnother(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, Dalnoro.SharedConcepts.Dto.DtoEmpShiftCopyFilter copyFilter)
        {
            return this.Channel.EmpShiftCopyForAnother(predicate, copyFilter);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmpShiftCopyForAnotherAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, Dalnoro.SharedConcepts.Dto.DtoEmpShiftCopyFilter copyFilter)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpShiftCopyForAnother(predicate, copyFilter));
        }

        /// <summary>
        /// Sends a single DtoEmpShiftMoveToNextYear, so every option for the move travels inside
        /// that one DTO rather than as separate parameters.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmpShiftMoveToNextYear(Dalnoro.SharedConcepts.Dto.DtoEmpShiftMoveToNextYear moveFilter)
        {
            return this.Channel.EmpShiftMoveToNextYear(moveFilter);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmpShiftMoveToNextYearAsync(Dalnoro.SharedConcepts.Dto.DtoEmpShiftMoveToNextYear moveFilter)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpShiftMoveToNextYear(moveFilter));
        }

        /// <summary>
        /// Takes one DtoEmpGrp but returns a list of them. The result type allows several records
        /// for a single change, so callers should not rely on exactly one element.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpChangeGroupOfEmployee(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity)
        {
            return this.Channel.EmpGrpChangeGroupOfEmployee(entity);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpChangeGroupOfEmployeeAsync(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpChangeGroupOfEmployee(entity));
        }

        /// <summary>
        /// The parameter is an int id, while the group methods below take a short groupNumber.
        /// short converts implicitly to int, so a group number passed here by mistake still
        /// compiles.
        /// </summary>
        public void EmpGrpDelete(int id)
        {
            this.Channel.EmpGrpDelete(id);
        }

        public Task EmpGrpDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpDelete(id));
        }

        /// <summary>
        /// EmpGrpsGetList, EmpGrpsGetListExtendedInfo and EmpGrpsGetCount all take a DtoEmpGrp
        /// predicate. One builder can serve a list and its matching count, unlike the employee
        /// extended-info pair above.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpsGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate)
        {
            return this.Channel.EmpGrpsGetList(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpsGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpsGetList(predicate));
        }

        public List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpExtendedInformation> EmpGrpsGetListExtendedInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate)
        {
            return this.Channel.EmpGrpsGetListExtendedInfo(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpExtendedInformation>> EmpGrpsGetListExtendedInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpsGetListExtendedInfo(predicate));
        }

        /// <summary>
        /// Returns only a number. It is a separate request from the list methods, so rows can
        /// change between a count and the list fetched after it.
        /// </summary>
        public int EmpGrpsGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate)
        {
            return this.Channel.EmpGrpsGetCount(predicate);
        }

        public Task<int> EmpGrpsGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpsGetCount(predicate));
        }

        /// <summary>
        /// Same argument shape as EmpShiftGetList. One list of employee numbers and one date range
        /// can fetch both shifts and groups for the same employees and period in two calls.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeGroup> EmpGrpsGetInInterval(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity)
        {
            return this.Channel.EmpGrpsGetInInterval(employeeNumbers, startDate, endDate, checkSecurity);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeGroup>> EmpGrpsGetInIntervalAsync(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpsGetInInterval(employeeNumbers, startDate, endDate, checkSecurity));
        }

        /// <summary>
        /// The employee number and the list of changes travel together in one request. The void
        /// return means reading the resulting groups takes another call, such as
        /// EmpGrpsGetInInterval.
        /// </summary>
        public void EmpGrpChangeInInterval(int employeNumber, List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpChangeData> changeData)
        {
            this.Channel.EmpGrpChangeInInterval(employeNumber, changeData);
        }

        public Task EmpGrpChangeInIntervalAsync(int employeNumber, List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpChangeData> changeData)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpChangeInInterval(employeNumber, changeData));
        }

        /// <summary>
        /// Sends an employee predicate and a date range. No client-side check is made on the order
        /// of the dates or on an empty selection.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoChangeGroupsStatistics> EmpGrpChangeGroupStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return this.Channel.EmpGrpChangeGroupStatistics(predicate, startDate, endDate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoChangeGroupsStatistics>> EmpGrpChangeGroupStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmpGrpChangeGroupStatistics(predicate, startDate, endDate));
        }

        /// <summary>
        /// grpNos is a List&lt;short&gt;, the type GroupGetListForGroupNumber returns, so that
        /// method's result can be passed here directly as the group filter.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDaysInGroup> EmployeeDaysInGroupStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, List<short> grpNos, System.DateTime startDate, System.DateTime endDate)
        {
            return this.Channel.EmployeeDaysInGroupStatistics(predicate, grpNos, startDate, endDate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDaysInGroup>> EmployeeDaysInGroupStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, List<short> grpNos, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.EmployeeDaysInGroupStatistics(predicate, grpNos, startDate, endDate));
        }

        /// <summary>
        /// Uses the same DtoGroup predicate type as GroupGetList, GroupGetCount and
        /// GroupGetListForCycleProgram. One builder can drive all four.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return this.Channel.GroupSummaryInformationGetList(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupSummaryInformationGetList(predicate));
        }

        public List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return this.Channel.GroupGetList(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupGetList(predicate));
        }

        /// <summary>
        /// Takes no arguments, so nothing about the user is sent explicitly from this method. Any
        /// scoping of the result is applied by the service.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup()
        {
            return this.Channel.GroupGetCurrentUserEmployeesGroup();
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupGetCurrentUserEmployeesGroupAsync()
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupGetCurrentUserEmployeesGroup());
        }

        /// <summary>
        /// Returns a short value in its own round trip, and nothing on the client reserves it.
        /// Another client can obtain the same value before a later GroupAdd unless the service
        /// prevents that.
        /// </summary>
        public short GroupGetNextGroupNumber()
        {
            return this.Channel.GroupGetNextGroupNumber();
        }

        public Task<short> GroupGetNextGroupNumberAsync()
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupGetNextGroupNumber());
        }

        public int GroupGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return this.Channel.GroupGetCount(predicate);
        }

        public Task<int> GroupGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupGetCount(predicate));
        }

        /// <summary>
        /// Returns only the short group numbers for the matched groups instead of full DTOs, which
        /// suits feeding EmployeeDaysInGroupStatistics.
        /// </summary>
        public List<short> GroupGetListForGroupNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return this.Channel.GroupGetListForGroupNumber(predicate);
        }

        public Task<List<short>> GroupGetListForGroupNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupGetListForGroupNumber(predicate));
        }

        /// <summary>
        /// The returned DtoGroup is deserialized from the reply and is a different object from
        /// entity. Values the service assigns are visible only on the return value.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoGroup GroupAdd(Dalnoro.SharedConcepts.Dto.DtoGroup entity)
        {
            return this.Channel.GroupAdd(entity);
        }

        public Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupAdd(entity));
        }

        public Dalnoro.SharedConcepts.Dto.DtoGroup GroupEdit(Dalnoro.SharedConcepts.Dto.DtoGroup entity)
        {
            return this.Channel.GroupEdit(entity);
        }

        public Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupEdit(entity));
        }

        /// <summary>
        /// Takes the short group number. Compare EmpGrpDelete, whose int id parameter would also
        /// accept this value through implicit conversion.
        /// </summary>
        public void GroupDelete(short groupNumber)
        {
            this.Channel.GroupDelete(groupNumber);
        }

        public Task GroupDeleteAsync(short groupNumber)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupDelete(groupNumber));
        }

        /// <summary>
        /// The bool reflects the service's state at the moment of this call only. It does not hold
        /// the number for a following GroupAdd.
        /// </summary>
        public bool GroupCheckIdExistent(short id)
        {
            return this.Channel.GroupCheckIdExistent(id);
        }

        public Task<bool> GroupCheckIdExistentAsync(short id)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupCheckIdExistent(id));
        }

        /// <summary>
        /// Edits one DtoGroupCycleProgram and returns the service's copy.
        /// GroupGetListForCycleProgram reads the same type, so a read, edit and send cycle needs no
        /// conversion.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram GroupEditCycleProgram(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity)
        {
            return this.Channel.GroupEditCycleProgram(entity);
        }

        public Task<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupEditCycleProgramAsync(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupEditCycleProgram(entity));
        }

        public List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupGetListForCycleProgram(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return this.Channel.GroupGetListForCycleProgram(predicate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram>> GroupGetListForCycleProgramAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GroupGetListForCycleProgram(predicate));
        }

        /// <summary>
        /// Sends a group number and any number of DtoDateInterval entries in one request, and gets
        /// back a single combined DtoWorkDataGroupWorkProgram.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals)
        {
            return this.Channel.GrpShiftGetGroupWorkProgram(groupNumber, intervals);
        }

        public Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram> GrpShiftGetGroupWorkProgramAsync(short groupNumber, List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftGetGroupWorkProgram(groupNumber, intervals));
        }

        /// <summary>
        /// Void, unlike GrpShiftEdit, which returns the edited entries. After an add, the caller
        /// must read the shifts again to see what was stored.
        /// </summary>
        public void GrpShiftAdd(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            this.Channel.GrpShiftAdd(allGrpShiftEntries);
        }

        public Task GrpShiftAddAsync(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftAdd(allGrpShiftEntries));
        }

        public List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftEdit(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            return this.Channel.GrpShiftEdit(allGrpShiftEntries);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftEditAsync(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftEdit(allGrpShiftEntries));
        }

        /// <summary>
        /// Reports its outcome as an OperationResultStatus instead of a bool. Callers have to
        /// inspect that value, because a non-exception return does not by itself mean success.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear)
        {
            return this.Channel.GrpShiftContinueInNewYear(groupNumber, targetYear);
        }

        public Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> GrpShiftContinueInNewYearAsync(short groupNumber, int targetYear)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftContinueInNewYear(groupNumber, targetYear));
        }

        /// <summary>
        /// Works per branch and returns a list of short values, the same type used for group
        /// numbers in this file. The result is passed back unchanged.
        /// </summary>
        public List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear)
        {
            return this.Channel.GrpShiftContinueInNewYearForBranch(branchCode, targetYear);
        }

        public Task<List<short>> GrpShiftContinueInNewYearForBranchAsync(int branchCode, int targetYear)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftContinueInNewYearForBranch(branchCode, targetYear));
        }

        /// <summary>
        /// Selects the range by DateTime start and end, while
        /// GrpShiftGetListWithPersianYearForSpecificGroup selects by a year plus a start and end
        /// month. Both return the same DTO type.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, System.DateTime startDate, System.DateTime endDate)
        {
            return this.Channel.GrpShiftGetListWithIntervalForSpecificGroup(groupNumber, startDate, endDate);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithIntervalForSpecificGroupAsync(short groupNumber, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftGetListWithIntervalForSpecificGroup(groupNumber, startDate, endDate));
        }

        /// <summary>
        /// The year and both months are int and are forwarded positionally. A start month after the
        /// end month is sent as is, without any client check.
        /// </summary>
        public List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth)
        {
            return this.Channel.GrpShiftGetListWithPersianYearForSpecificGroup(groupNumber, persianYear, persianStartMonth, persianEndMonth);
        }

        public Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithPersianYearForSpecificGroupAsync(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.GrpShiftGetListWithPersianYearForSpecificGroup(groupNumber, persianYear, persianStartMonth, persianEndMonth));
        }

        /// <summary>
        /// Edits a single DtoBranchCard and returns the service's copy, while the two flag editors
        /// below send lists and return nothing.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoBranchCard BranchCardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity)
        {
            return this.Channel.BranchCardEdit(entity);
        }

        public Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.BranchCardEdit(entity));
        }

        /// <summary>
        /// The whole list goes in one request. With a void return, only an exception signals that
        /// the update did not go through.
        /// </summary>
        public void BranchCardEditSysActive(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities)
        {
            this.Channel.BranchCardEditSysActive(entities);
        }

        public Task BranchCardEditSysActiveAsync(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities)
        {
            return System.Threading.Tasks.Task.Run(() => this.Channel.BranchCardEditSysActive(entities));
        }

        /// <summary>
        /// Runs the channel call on the calling thread, which stays blocked until the service
        /// replies or the call faults. The DtoBranchCardRepActive list is sent in a single request.
        /// </summary>
        public void BranchCardEditRepActive(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities)
        {
            this.Channel.BranchCardEditRepActive(entities);
        }
    }
}
