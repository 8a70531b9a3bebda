/*
 * Forwards section, special group, employee type, report subtitle, month spec and employee
 * operations from callers to the WCF channel that ClientBase supplies, adding no logic of its own.
 * Each synchronous method hands its arguments unchanged to the matching channel operation and
 * returns the reply, so it blocks the calling thread for the whole round trip. Each Async method
 * puts that same blocking channel call inside Task.Run, which moves the wait onto a thread-pool
 * thread rather than using an asynchronous channel operation. An exception from the channel is
 * stored in the returned task and rethrown when it is awaited. All methods go through the one
 * channel of this client instance, so its open, faulted or closed state governs every call made
 * through it.
 */
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    /// <summary>
    /// The client class
    /// </summary>
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<Dalnoro.ServiceProxy.ResourceInformationService.IResourceInformationService>, Dalnoro.ServiceProxy.ResourceInformationService.IResourceInformationService {
        /// <summary>
        /// Runs the blocking SectionSummaryInformationGetList call on a thread-pool thread and
        /// completes with the list the reply carries. The conditions object is sent as it is,
        /// serialized into the request, and no filtering is applied in this client.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation>> SectionSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions) {
            // base.Channel is read inside the lambda, so the channel is fetched when the task runs
            // rather than when this method is called.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionSummaryInformationGetList(conditions));
        }
		/// <summary>
		/// The DtoSection returned is deserialized from the reply, so it is a separate object from
		/// the entity passed in. Any values the service fills in are seen only through the return
		/// value.
		/// </summary>
		public DtoSection SectionAdd(DtoSection entity)
		{
			return Channel.SectionAdd(entity);
		}

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionAddAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity)
		{
			// The lambda captures the entity reference, so changes the caller makes to it after
			// calling but before the task runs can end up in the request. Finish editing the
			// entity before calling.
			return System.Threading.Tasks.Task.Run(() => Channel.SectionAdd(entity));
		}
		/// <summary>
		/// Like SectionAdd, the result is a new object built from the reply, and the argument is
		/// not updated in place.
		/// </summary>
		public DtoSection SectionEdit(DtoSection entity)
		{
			return Channel.SectionEdit(entity);
		}

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionEditAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity)
		{
			return System.Threading.Tasks.Task.Run(() => Channel.SectionEdit(entity));
		}

        /// <summary>
        /// Returns the service's answer unchanged. Nothing is cached here, so each call is a fresh
        /// round trip and two calls can disagree if the data changes in between.
        /// </summary>
        public bool SectionCheckIdExistent(int id)
        {
	        return Channel.SectionCheckIdExistent(id);
        }

        public Task<bool> SectionCheckIdExistentAsync(int id)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SectionCheckIdExistent(id));
        }

        /// <summary>
        /// Argument order sets the direction of the merge. SectionMerge(3, 7) sends 3 as the source
        /// and 7 as the destination, and swapping them asks for the opposite merge. No value comes
        /// back, so success shows only as the absence of an exception.
        /// </summary>
        public void SectionMerge(int sourceSectionNumber, int destinationSectionNumber)
        {
	        Channel.SectionMerge(sourceSectionNumber, destinationSectionNumber);
        }

        public Task SectionMergeAsync(int sourceSectionNumber, int destinationSectionNumber)
        {
	        // The returned Task has no result. A failed merge is seen only by awaiting or
	        // inspecting the task.
	        return System.Threading.Tasks.Task.Run(() => Channel.SectionMerge(sourceSectionNumber, destinationSectionNumber));
        }

        /// <summary>
        /// Two independent predicates, one over sections and one over employees, travel in the same
        /// request. They are not combined or checked against each other here.
        /// </summary>
        public List<DtoSectionEmployeeCount> SectionGetEmployeeCount(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee)
        {
            return Channel.SectionGetEmployeeCount(predicateSection, predicateEmployee);
        }

        public Task<List<DtoSectionEmployeeCount>> SectionGetEmployeeCountAsync(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SectionGetEmployeeCount(predicateSection, predicateEmployee));
        }

        /// <summary>
        /// The date is sent with whatever DateTimeKind it carries, and no conversion to local time
        /// or UTC happens in this client.
        /// </summary>
        public DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date)
        {
            return Channel.SectionGetListForEmployeeSectionHistory(employeeNumber, date);
        }

        public Task<DtoSectionSummaryInformation> SectionGetListForEmployeeSectionHistoryAsync(int employeeNumber, DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.SectionGetListForEmployeeSectionHistory(employeeNumber, date));
        }

        /// <summary>
        /// Both lists are sent as given. Nothing here checks them for null or requires their
        /// lengths to match.
        /// </summary>
        public void SectionSaveShifts(List<int> sectionNumber, List<short> shiftNumbers)
        {
	        Channel.SectionSaveShifts(sectionNumber, shiftNumbers);
        }

        public Task SectionSaveShiftsAsync(List<int> sectionNumber, List<short> shiftNumbers)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.SectionSaveShifts(sectionNumber, shiftNumbers));
        }

        /// <summary>
        /// This list call and the count call below take the same predicate type. A pager can send
        /// one predicate to both, but they are separate requests, so the count and the list can
        /// come from different states of the data.
        /// </summary>
        public List<DtoSpecialGroup> SpecialGroupGetList(ServicePredicateBuilder<DtoSpecialGroup> conditions)
        {
            return Channel.SpecialGroupGetList(conditions);
        }

        public Task<List<DtoSpecialGroup>> SpecialGroupGetListAsync(ServicePredicateBuilder<DtoSpecialGroup> conditions)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupGetList(conditions));
        }

        public List<DtoSpecialGroupValue> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            return Channel.SpecialGroupValueGetList(predicate);
        }

        public Task<List<DtoSpecialGroupValue>> SpecialGroupValueGetListAsync(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupValueGetList(predicate));
        }

        /// <summary>
        /// Returns only the number of matching values, which avoids transferring the full list when
        /// a total is all that is needed.
        /// </summary>
        public int SpecialGroupValueGetCount(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            return Channel.SpecialGroupValueGetCount(predicate);
        }
        
        public Task<int> SpecialGroupValueGetCountAsync(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupValueGetCount(predicate));
        }

        /// <summary>
        /// The value is identified by its int serial alone, and the void result means a failure
        /// surfaces only as an exception.
        /// </summary>
        public void SpecialGroupDeleteValue(int serial)
        {
            Channel.SpecialGroupDeleteValue(serial);
        }

        public Task SpecialGroupDeleteValueAsync(int serial)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupDeleteValue(serial));
        }

        public DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity)
        {
	        return Channel.SpecialGroupsEdit(entity);
        }
        
        public Task<DtoSpecialGroup> SpecialGroupsEditAsync(DtoSpecialGroup entity)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupsEdit(entity));
        }

        /// <summary>
        /// The whole list goes in a single request, and the returned list is built from the reply
        /// rather than being the list passed in.
        /// </summary>
        public List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities)
        {
            return Channel.SpecialGroupsEditForList(entities);
        }
        
        public Task<List<DtoSpecialGroup>> SpecialGroupsEditForListAsync(List<DtoSpecialGroup> entities)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupsEditForList(entities));
        }

        public DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity)
        {
            return Channel.SpecialGroupValueSave(entity);

        }

        public Task<DtoSpecialGroupValue> SpecialGroupValueSaveAsync(DtoSpecialGroupValue entity)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupValueSave(entity));
        }

        /// <summary>
        /// The order of the ids sets the direction of the merge. SpecialGroupMergeValue(10, 4)
        /// sends 10 as the source and 4 as the destination.
        /// </summary>
        public void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId)
        {
            Channel.SpecialGroupMergeValue(sourceSpecialGroupValueId, destinationSpecialGroupValueId);
        }

        public Task SpecialGroupMergeValueAsync(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SpecialGroupMergeValue(sourceSpecialGroupValueId, destinationSpecialGroupValueId));
        }

        /// <summary>
        /// The employee type calls below follow the same pattern as the section calls: list and
        /// count take a predicate, add and edit return the reply's object, and delete returns
        /// nothing.
        /// </summary>
        public List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> conditions)
        {
	        return Channel.EmpTypeGetList(conditions);
        }

        public Task<List<DtoEmpType>> EmpTypeGetListAsync(ServicePredicateBuilder<DtoEmpType> conditions)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeGetList(conditions));
        }

        public List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(ServicePredicateBuilder<DtoEmpType> conditions)
        {
            return Channel.EmpTypeSummaryInformationGetList(conditions);
        }

        public Task<List<DtoEmpTypeSummaryInformation>> EmpTypeSummaryInformationGetListAsync(ServicePredicateBuilder<DtoEmpType> conditions)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeSummaryInformationGetList(conditions));
        }

        /// <summary>
        /// Counts with the same predicate type as EmpTypeGetList. It is a separate request, so the
        /// result may not match a list fetched earlier.
        /// </summary>
        public int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> conditions)
        {
	        return Channel.EmpTypeGetCount(conditions);
        }

        public Task<int> EmpTypeGetCountAsync(ServicePredicateBuilder<DtoEmpType> conditions)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeGetCount(conditions));
        }

        /// <summary>
        /// Returns a new DtoEmpType from the reply, and the entity argument is not updated.
        /// </summary>
        public DtoEmpType EmpTypeAdd(DtoEmpType entity)
        {
	        return Channel.EmpTypeAdd(entity);
        }

        public Task<DtoEmpType> EmpTypeAddAsync(DtoEmpType entity)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeAdd(entity));
        }

        public DtoEmpType EmpTypeEdit(DtoEmpType entity)
        {
	        return Channel.EmpTypeEdit(entity);
        }

        public Task<DtoEmpType> EmpTypeEditAsync(DtoEmpType entity)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeEdit(entity));
        }

        /// <summary>
        /// The type is identified only by empTypeNumber, and the void result means a failure is
        /// seen only as an exception.
        /// </summary>
        public void EmpTypeDelete(int empTypeNumber)
        {
	        Channel.EmpTypeDelete(empTypeNumber);
        }

        public Task EmpTypeDeleteAsync(int empTypeNumber)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeDelete(empTypeNumber));
        }

        /// <summary>
        /// Getting the next id and adding an entity with it are two separate requests, and this
        /// client holds nothing between them.
        /// </summary>
        public int EmpTypeGetNextId()
        {
	        return Channel.EmpTypeGetNextId();
        }

        public Task<int> EmpTypeGetNextIdAsync()
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeGetNextId());
        }

        /// <summary>
        /// Gives a yes or no answer for the id without fetching the entity.
        /// </summary>
        public bool EmpTypeCheckIdExistent(int id)
        {
	        return Channel.EmpTypeCheckIdExistent(id);
        }

        public Task<bool> EmpTypeCheckIdExistentAsync(int id)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmpTypeCheckIdExistent(id));
        }

        /// <summary>
        /// The report subtitle calls mirror the employee type set: predicate list and count, add
        /// and edit that return the reply's object, and a delete by int.
        /// </summary>
        public List<DtoReportSubtitle> ReportSubtitleGetList(ServicePredicateBuilder<DtoReportSubtitle> predicate)
        {
	        return Channel.ReportSubtitleGetList(predicate);
        }

        public Task<List<DtoReportSubtitle>> ReportSubtitleGetListAsync(ServicePredicateBuilder<DtoReportSubtitle> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.ReportSubtitleGetList(predicate));
        }

        public int ReportSubtitleGetCount(ServicePredicateBuilder<DtoReportSubtitle> predicate)
        {
	        return Channel.ReportSubtitleGetCount(predicate);
        }

        public Task<int> ReportSubtitleGetCountAsync(ServicePredicateBuilder<DtoReportSubtitle> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.ReportSubtitleGetCount(predicate));
        }

        public DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity)
        {
	        return Channel.ReportSubtitleAdd(entity);
        }

        public Task<DtoReportSubtitle> ReportSubtitleAddAsync(DtoReportSubtitle entity)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.ReportSubtitleAdd(entity));
        }

        public DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity)
        {
	        return Channel.ReportSubtitleEdit(entity);
        }

        public Task<DtoReportSubtitle> ReportSubtitleEditAsync(DtoReportSubtitle entity)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.ReportSubtitleEdit(entity));
        }

        /// <summary>
        /// The int passed as empTypeNumber is forwarded unchanged as the identifier for the
        /// ReportSubtitleDelete operation.
        /// </summary>
        public void ReportSubtitleDelete(int empTypeNumber)
        {
	        Channel.ReportSubtitleDelete(empTypeNumber);
        }

        public Task ReportSubtitleDeleteAsync(int empTypeNumber)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.ReportSubtitleDelete(empTypeNumber));
        }

        /// <summary>
        /// The month spec calls offer a predicate list plus single and list edits, and each edit
        /// result comes from the reply.
        /// </summary>
        public List<DtoMonthSpecTitle> MonthSpecGetList(ServicePredicateBuilder<DtoMonthSpecTitle> conditions)
        {
            return Channel.MonthSpecGetList(conditions);
        }

        public Task<List<DtoMonthSpecTitle>> MonthSpecGetListAsync(ServicePredicateBuilder<DtoMonthSpecTitle> conditions)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.MonthSpecGetList(conditions));
        }

        public DtoMonthSpecTitle MonthSpecEdit(DtoMonthSpecTitle entity)
        {
            return Channel.MonthSpecEdit(entity);
        }

        public Task<DtoMonthSpecTitle> MonthSpecEditAsync(DtoMonthSpecTitle entity)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.MonthSpecEdit(entity));
        }

        /// <summary>
        /// Sends every entity in one request, so one round trip covers the whole batch.
        /// </summary>
        public List<DtoMonthSpecTitle> MonthSpecEditForList(List<DtoMonthSpecTitle> entities)
        {
            return Channel.MonthSpecEditForList(entities);
        }

        public Task<List<DtoMonthSpecTitle>> MonthSpecEditForListAsync(List<DtoMonthSpecTitle> entities)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.MonthSpecEditForList(entities));
        }

        /// <summary>
        /// The employee calls below filter with a predicate over either DtoEmployee or
        /// DtoEmployeeSummaryInformation, and the parameter type decides which one each call
        /// accepts.
        /// </summary>
        public List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Channel.EmployeeGetList(predicate);
        }

        public Task<List<DtoEmployee>> EmployeeGetListAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetList(predicate));
        }

        public int EmployeeGetCount(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Channel.EmployeeGetCount(predicate);
        }

        public Task<int> EmployeeGetCountAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetCount(predicate));
        }

        /// <summary>
        /// Looks an employee up by a long card serial number instead of by predicate or employee
        /// number.
        /// </summary>
        public DtoEmployee EmployeeGetWithoutSecurity(long cardSerialNumber)
        {
            return Channel.EmployeeGetWithoutSecurity(cardSerialNumber);
        }

        public Task<DtoEmployee> EmployeeGetWithoutSecurityAsync(long cardSerialNumber)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetWithoutSecurity(cardSerialNumber));
        }

        /// <summary>
        /// The predicate is typed on DtoEmployeeSummaryInformation, so it must be built against
        /// summary fields. A DtoEmployee predicate does not compile here.
        /// </summary>
        public int EmployeeGetCountWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
	        return Channel.EmployeeGetCountWithSummaryPredicate(predicate);
        }

        public Task<int> EmployeeGetCountWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetCountWithSummaryPredicate(predicate));
        }

        /// <summary>
        /// Filters on DtoEmployee but returns summary records, unlike
        /// EmployeeGetListSummaryInformationWithSummaryPredicate, which filters on the summary type
        /// itself.
        /// </summary>
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Channel.EmployeeGetListSummaryInformation(predicate);
        }

        public Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetListSummaryInformation(predicate));
        }


        /// <summary>
        /// persianYear and JustNoWorkCalendar are forwarded as given. Nothing here validates or
        /// converts the year.
        /// </summary>
        public List<DtoSpecialEmployeeSummeryInformation> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate,int persianYear, bool JustNoWorkCalendar)
        {
            return Channel.SpecialEmployeeGetListSummaryInformation(predicate, persianYear, JustNoWorkCalendar);
        }

        public Task<List<DtoSpecialEmployeeSummeryInformation>> SpecialEmployeeGetListSummaryInformationAsync(
	        ServicePredicateBuilder<DtoEmployee> predicate,
	        int persianYear, bool JustNoWorkCalendar)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SpecialEmployeeGetListSummaryInformation(predicate, persianYear, JustNoWorkCalendar));
        }


        /// <summary>
        /// Takes the same three arguments as the list call above. Passing identical values to both
        /// keeps the count tied to the same filter.
        /// </summary>
        public int SpecialEmployeeGetListSummaryInformationCount(ServicePredicateBuilder<DtoEmployee> predicate,
            int persianYear, bool JustNoWorkCalendar)
        {
            return Channel.SpecialEmployeeGetListSummaryInformationCount(predicate, persianYear, JustNoWorkCalendar);
        }

        public Task<int> SpecialEmployeeGetListSummaryInformationCountAsync(
	        ServicePredicateBuilder<DtoEmployee> predicate,
	        int persianYear, bool JustNoWorkCalendar)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.SpecialEmployeeGetListSummaryInformationCount(predicate, persianYear, JustNoWorkCalendar));
        }


        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            return Channel.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
        }

        public Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate));
        }

        /// <summary>
        /// Returns only employee numbers, which carries less data than the summary list for the
        /// same predicate.
        /// </summary>
        public List<int> EmployeeGetListEmployeeNumberWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            return Channel.EmployeeGetListEmployeeNumberWithSummaryPredicate(predicate);
        }

        public Task<List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetListEmployeeNumberWithSummaryPredicate(predicate));
        }

        /// <summary>
        /// Both the current employee number and the sort field are sent, so the same employee can
        /// get different neighbours under different sort orders.
        /// </summary>
        public DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField)
        {
            return Channel.EmployeeGetNextAndPrevious(currentEmployeeNumber, sortField);
        }

        public Task<DtoEmployeeNextAndPrevious> EmployeeGetNextAndPreviousAsync(int currentEmployeeNumber, EmployeeSortEnumeration sortField)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetNextAndPrevious(currentEmployeeNumber, sortField));
        }

        /// <summary>
        /// Adds a filter type to the neighbour lookup, and all three values are forwarded
        /// unchanged.
        /// </summary>
        public DtoEmployeeNextAndPrevious EmployeeGetNextAndPreviousWithFilter(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType)
        {
	        return Channel.EmployeeGetNextAndPreviousWithFilter(currentEmployeeNumber, sortField, filterType);
        }

        public Task<DtoEmployeeNextAndPrevious> EmployeeGetNextAndPreviousWithFilterAsync(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetNextAndPreviousWithFilter(currentEmployeeNumber, sortField, filterType));
        }

        /// <summary>
        /// The range is sent as two dates. No check that startDate precedes endDate is made here.
        /// </summary>
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            return Channel.EmployeeGetWorkProgram(predicate, startDate, endDate);
        }
        
        public Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetWorkProgramAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetWorkProgram(predicate, startDate, endDate));
        }

        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedData(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            return Channel.EmployeeGetDayRelatedData(predicate, startDate, endDate);
        }

        public Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetDayRelatedData(predicate, startDate, endDate));
        }


        /// <summary>
        /// Takes the same arguments as EmployeeGetDayRelatedData but calls a separate operation on
        /// the channel.
        /// </summary>
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            return Channel.EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(predicate, startDate, endDate);
        }

        public Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecAsync(
	        ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(predicate, startDate, endDate));
        }


        /// <summary>
        /// The configuration object is serialized into the request with the predicate and the
        /// dates, and this client applies none of its settings.
        /// </summary>
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(
		ServicePredicateBuilder<DtoEmployee> predicate, 
		DateTime startDate, 
		DateTime endDate, 
		DtoDataOrganizerConfiguration config)
        {
            return Channel.EmployeeGetDayRelatedDataWithConfig(predicate, startDate, endDate,config);
        }

        public Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetDayRelatedDataWithConfig(predicate, startDate, endDate, config));
        }

        /// <summary>
        /// Returns a single DtoSumOfShiftType for the whole predicate and range rather than a
        /// per-employee list.
        /// </summary>
        public DtoSumOfShiftType EmployeeGetShiftTypeSumWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config)
        {
            return Channel.EmployeeGetShiftTypeSumWithConfig(predicate, startDate, endDate, config);
        }

        public Task<DtoSumOfShiftType> EmployeeGetShiftTypeSumWithConfigAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetShiftTypeSumWithConfig(predicate, startDate, endDate, config));
        }

        public List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Channel.EmployeeGetListForEmployeeNumber(predicate);
        }

        public Task<List<int>> EmployeeGetListForEmployeeNumberAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetListForEmployeeNumber(predicate));
        }

        /// <summary>
        /// Unlike SectionAdd, this returns nothing, so values the service assigns to the new
        /// employee are not passed back through this call.
        /// </summary>
        public void EmployeeAdd(DtoEmployee entity)
        {
            Channel.EmployeeAdd(entity);
        }

        public Task EmployeeAddAsync(DtoEmployee entity)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeAdd(entity));
        }

        /// <summary>
        /// A null logId is forwarded as null, and any non-null value is sent unchanged with the
        /// entity.
        /// </summary>
        public void EmployeeEdit(DtoEmployee entity, int? logId)
        {
            Channel.EmployeeEdit(entity,logId);
        }

        public Task EmployeeEditAsync(DtoEmployee entity, int? logId)
        {
	        return System.Threading.Tasks.Task.Run(() => Channel.EmployeeEdit(entity, logId));
        }

        /// <summary>
        /// Blocks the calling thread for the full round trip and returns the list deserialized from
        /// the reply.
        /// </summary>
        public List<DtoEmployeeOversLimitation> EmployeeGetListForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Channel.EmployeeGetListForOversLimitation(predicate);
        }
    }
}
