using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

// The contract lines of the operations that wait: those in ResourceInformationService.Pending.cs
// and in the pieces that stay out whole, and those that no piece of this version implements; they
// stay out with them.
namespace Dalnoro.Service
{
    public partial interface IResourceInformationService
    {
        /// <summary>
        /// Each operation declares OperationResultInformation as its typed fault, so clients can
        /// catch FaultException&lt;OperationResultInformation&gt;. An operation left without this
        /// attribute would reach clients only as a general fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoTestAttendancePairing> TestMethod(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The username and password travel in the request body as plain strings next to the
        /// entity. How well they are protected depends on the binding's security. Renaming a
        /// parameter changes the message, because parameter names become element names.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoBranch BranchAdd(DtoBranch entity, string username, string password);

        /// <summary>
        /// Unlike BranchAdd, the edit sends no credentials, only the entity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoBranch BranchEdit(DtoBranch entity);

        /// <summary>
        /// Each closed generic type, such as ServicePredicateBuilder&lt;DtoBranch&gt;, is
        /// serialized as its own data contract. Changing the type argument changes what clients
        /// must send.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranch> BranchGetList(ServicePredicateBuilder<DtoBranch> conditions);

        /// <summary>
        /// Give this count the same predicate as BranchGetList, so a page total matches the rows
        /// returned.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int BranchGetCount(ServicePredicateBuilder<DtoBranch> conditions);

        /// <summary>
        /// The employee number is a long here, while most operations in this contract take an int
        /// employee number.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        string GetEmployeeBranchTitle(long empNo);

        /// <summary>
        /// Add and edit take and return the same DtoGrade type. The returned object is a new
        /// deserialized instance, not the one the client sent.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGrade GradeAdd(DtoGrade entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGrade GradeEdit(DtoGrade entity);

        /// <summary>
        /// ServiceGetList and ServiceGetSummaryInformationList take the same predicate type and
        /// differ only in the shape of each row returned.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoService> ServiceGetList(ServicePredicateBuilder<DtoService> conditions);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoServiceSummaryInformation> ServiceGetSummaryInformationList(ServicePredicateBuilder<DtoService> conditions);

        /// <summary>
        /// One count serves both service list shapes, as long as it is given the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int ServiceGetCount(ServicePredicateBuilder<DtoService> conditions);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoService ServiceAdd(DtoService entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoService ServiceEdit(DtoService entity);

        /// <summary>
        /// A void operation that is not one-way still waits for a reply. A failure therefore
        /// reaches the caller as a fault, and the call does not return before the service finishes.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ServiceDelete(int serviceNumber);

        /// <summary>
        /// The plain, extended and summary section lists all take a DtoSection predicate and differ
        /// only in row shape.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSection> SectionGetList(ServicePredicateBuilder<DtoSection> conditions);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSectionExtendedInformation> SectionExtendedInformationGetList(ServicePredicateBuilder<DtoSection> predicate);

        /// <summary>
        /// This single count serves all three section list shapes, because all of them take the
        /// same predicate type.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SectionGetCount(ServicePredicateBuilder<DtoSection> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSectionSummaryInformation> SectionSummaryInformationGetList(ServicePredicateBuilder<DtoSection> conditions);

        /// <summary>
        /// Add and edit return a DtoSection, which the client receives as a new instance separate
        /// from the one it sent.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSection SectionAdd(DtoSection entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSection SectionEdit(DtoSection entity);

        /// <summary>
        /// Source and destination are plain section numbers, and the order of the two arguments
        /// decides which section is merged into which.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SectionMerge(int sourceSectionNumber, int destinationSectionNumber);

        /// <summary>
        /// Section numbers and shift numbers travel as two separate lists. How they pair up is set
        /// by the implementation, not by this signature.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SectionSaveShifts(List<int> sectionNumber, List<short> shiftNumbers);

        /// <summary>
        /// EmployeeGetList and EmployeeGetCount take the same predicate type. Keep the two
        /// predicates equal when paging.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCount(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// The WithoutSecurity suffix marks lookups that skip the per-user filtering other employee
        /// reads apply. It is found again in ParamFileGetLogoWithoutSecurity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmployee EmployeeGetWithoutSecurity(long cardSerialNumber);

        /// <summary>
        /// This counts for a DtoEmployeeSummaryInformation predicate. Its list counterpart is
        /// EmployeeGetListSummaryInformationWithSummaryPredicate, not
        /// EmployeeGetListSummaryInformation.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Filters with a DtoEmployee predicate but returns summary rows. A summary-typed predicate
        /// needs the WithSummaryPredicate variant instead.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSpecialEmployeeSummeryInformation> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar = false);

        /// <summary>
        /// The count must be given the same predicate, year and flag as the list call above, or
        /// paged totals will not match the rows returned.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SpecialEmployeeGetListSummaryInformationCount(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar = false);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Returns only int employee numbers, a smaller reply than full summary rows for the same
        /// predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<int> EmployeeGetListEmployeeNumberWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Navigation depends on both the current employee number and the sort field, so the same
        /// employee can have different neighbours under different sorts.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField);

        /// <summary>
        /// Adds a filter type to EmployeeGetNextAndPrevious. Sort field and filter type together
        /// decide the neighbours returned.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmployeeNextAndPrevious EmployeeGetNextAndPreviousWithFilter(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType);

        /// <summary>
        /// Every interval in this contract is given as start date first and end date second.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The plain, WithoutOversAndEmpYearSpec and WithConfig forms share the predicate and date
        /// range. Only the operation name, or the extra configuration argument, tells them apart.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedData(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The configuration argument is the only difference from EmployeeGetDayRelatedData. It is
        /// serialized with every call.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        /// <summary>
        /// Takes the same four arguments as EmployeeGetDayRelatedDataWithConfig but returns one
        /// DtoSumOfShiftType instead of a list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSumOfShiftType EmployeeGetShiftTypeSumWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        /// <summary>
        /// Returns employee numbers as ints, while EmployeeGetWithoutSecurity takes a long card
        /// serial number.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Returns nothing, so a client that needs the stored employee must read it back with a
        /// list call.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeAdd(DtoEmployee entity);

        /// <summary>
        /// logId is nullable, so an edit can be sent without a log reference.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeEdit(DtoEmployee entity, int? logId);

        /// <summary>
        /// The OversLimitation, FixKar, Peldavia, FloatingInformation, FloatingType,
        /// MazadAndKasrEsth, ProductivityAndKasrEsth, Jobran, SysActive and IsUniqueProductivity
        /// groups each have the same four parts: a list, a count, a save of edited rows and a bulk
        /// save over a predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeOversLimitation> EmployeeGetListForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Give this count the predicate used for EmployeeGetListForOversLimitation.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Besides this bool, a failure can also arrive as the declared fault, so callers must
        /// handle both outcomes.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForOversLimitation(List<DtoEmployeeOversLimitation> itemsForSave);

        /// <summary>
        /// Bulk saves apply field/value pairs to every employee matched by the predicate. The
        /// values go out as object, so their runtime types must be ones the serializer knows about.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// The FixKar list, count, save and bulk save all use DtoEmployee predicates and
        /// DtoEmployeeFixKar rows.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeFixKar> EmployeeGetListForFixKar(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForFixKar(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForFixKar(List<DtoEmployeeFixKar> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as EmployeeBulkSaveForOversLimitation. Field names are plain
        /// strings, so a renamed DTO member is not caught when the client compiles.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForFixKar(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// The Peldavia list, count and save use DtoEmployeePeldavia rows, and the history read
        /// returns its own DtoEmployeePeldaviaHistory type.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeePeldavia> EmployeeGetListForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// History is read by int employee number alone, with no predicate to narrow it.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeePeldaviaHistory> EmployeeGetPeldaviaHistory(int employeeNumber);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForPeldavia(List<DtoEmployeePeldavia> itemsForSave);

        /// <summary>
        /// Field/value pairs again. Each object value is serialized by its runtime type.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// FloatingInformation and FloatingType below are separate groups, each with its own DTO
        /// and its own four operations.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForFloatingInformation(List<DtoEmployeeFloatingInformation> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForFloatingType(List<DtoEmployeeFloatingType> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// MazadAndKasrEsth and ProductivityAndKasrEsth each follow the same list, count, save and
        /// bulk save pattern with their own DTO.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeMazadAndKasrEsth> EmployeeGetListForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForMazadAndKasrEsth(List<DtoEmployeeMazadAndKasrEsth> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeProductivityAndKasrEsth> EmployeeGetListForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForProductivityAndKasrEsth(List<DtoEmployeeProductivityAndKasrEsth> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// The EstehSaveMain list, count and save follow the usual pattern. Only its bulk save
        /// differs, taking one int value.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeEstehSave> EmployeeGetListForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForEstehSaveMain(List<DtoEmployeeEstehSave> itemsForSave);

        /// <summary>
        /// Unlike the other bulk saves, this one takes a single int value instead of field/value
        /// pairs.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue);

        /// <summary>
        /// The Jobran list, count, save and bulk save follow the same pattern with
        /// DtoEmployeeJobran rows.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeJobran> EmployeeGetListForJobran(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForJobran(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForJobran(List<DtoEmployeeJobran> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForJobran(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// The EndDate list is declared here, while its count, save and bulk save come near the end
        /// of the contract. Declaration order has no effect on the wire.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeEndDate> EmployeeGetListForEndDate(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeIsUniqueProductivity> EmployeeGetListForIsUniqueProductivity(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// This count's name carries a BulkSave suffix that its list operation does not have.
        /// Callers must use the name as it stands.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForIsUniqueProductivityBulkSave(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Saves DtoEmployeeIsUniqueProductivity rows, the type returned by
        /// EmployeeGetListForIsUniqueProductivity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForIsUniqueProductivity(List<DtoEmployeeIsUniqueProductivity> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForIsUniqueProductivity(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// Takes the same predicate type and returns the same rows as
        /// EmployeeGetListSummaryInformation. Only the name suffix selects the different behaviour.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// The summary-predicate form of the previous operation.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The SysActive list, count, save and bulk save follow the same pattern as the other
        /// employee field groups.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSysActive> EmployeeGetListForSysActive(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForSysActive(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForSysActive(List<DtoEmployeeSysActive> itemsForSave);

        /// <summary>
        /// Same field/value pair shape as the other bulk saves.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForSysActive(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// The WithNoFilter family has list, count, number-only and summary forms for both
        /// DtoEmployee and summary predicates. Choose the count whose predicate type matches the
        /// list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployee> EmployeeGetListWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<int> EmployeeGetListForEmployeeNumberWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<int> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// IsCut has a list and a count, but its save takes one entity and there is no bulk save
        /// beside it.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForIsCut(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// This save takes one entity, unlike most SaveFor operations, which take a list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForIsCut(DtoEmployeeIsCut entity);

        /// <summary>
        /// Reemployment also saves one entity at a time.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForReemployment(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForReemployment(DtoEmployeeReemployment entity);

        /// <summary>
        /// The template variant narrows by producer and enrolment type and standard. Its count
        /// takes the same three values and must be given the same ones.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeDevice> EmployeeGetListForDeviceForTemplate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForDeviceForTemplate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard);

        /// <summary>
        /// The Device operations take a summary predicate, while most employee field groups take a
        /// DtoEmployee predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForDevice(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Saves edited DtoEmployeeDevice rows, the same type the device lists return.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForDevice(List<DtoEmployeeDevice> itemsForSave);

        /// <summary>
        /// The bulk save's predicate is summary-typed too, matching the device list and count.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// Reads by int employee number, while the file operations below take only a file name.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber);

        /// <summary>
        /// Files are addressed by file name alone, both when reading and when deleting.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName);

        /// <summary>
        /// Subject and body are plain strings. The recipient is not an argument of this operation.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeDeleteFile(string fileName);

        /// <summary>
        /// The field is an enum, and the serializer sends enums by member name. A value outside the
        /// declared members therefore cannot be sent.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeStatistics> EmployeeGetStatistics(EmployeeStatisticsFieldEnumeration field, DateTime date);

        /// <summary>
        /// The date comes before the section list, and sections are plain int numbers.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployeeInSection(DateTime date, List<int> sectionNumbers);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployment(DateTime date);

        /// <summary>
        /// The interval form and the single-date form return the same row type,
        /// DtoIsCutPersonelInfo.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInInterval(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInDate(ServicePredicateBuilder<DtoEmployee> predicate, DateTime date);

        /// <summary>
        /// The log employee reads take DtoViewLogEmployee predicates, except the summary AtDate
        /// form, which takes a DtoLogEmployeeSummaryInformation predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoViewLogEmployee> EmployeeGetListForLogEmployee(ServicePredicateBuilder<DtoViewLogEmployee> predicate);

        /// <summary>
        /// Here the date comes before the predicate, the reverse of most operations in this
        /// contract.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoViewLogEmployee> EmployeeGetListForLogEmployeeAtDate(DateTime date, ServicePredicateBuilder<DtoViewLogEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationAtDate(DateTime date, ServicePredicateBuilder<DtoLogEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Returns summary rows but filters with the full DtoViewLogEmployee predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(DateTime date, ServicePredicateBuilder<DtoViewLogEmployee> predicate);

        /// <summary>
        /// The employment and IsCut history reads take an int employee number alone.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmploymentHistory> EmployeeGetEmploymentHistory(int employeeNumber);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeIsCutHistory> EmployeeGetEmploymentIsCutHistory(int employeeNumber);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeExtendedInfo> EmployeeExtendedInfoGetList(ServicePredicateBuilder<DtoEmployeeExtendedInfo> predicate);

        /// <summary>
        /// This count takes an employee predicate, while the matching list takes a
        /// DtoEmployeeExtendedInfo predicate. The two filters are built against different types.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeExtendedInfoGetCount(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// The image-and-thumbnail, image, thumbnail and signature reads all take a DtoEmployee
        /// predicate. A broad predicate returns every matched image in a single reply.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// The image payloads are byte content inside the DTOs. Large batches can exceed the
        /// binding's message size and reader quotas.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeExtendedInfoSaveForImageAndThumbnail(List<DtoEmployeeImageAndThumbnail> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Signature images travel as byte content like the other images and are bound by the same
        /// message size limits.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeExtendedInfoSaveForSignatureImg(List<DtoEmployeeSignatureImg> entities);

        /// <summary>
        /// The save returns a list of DtoEmpYearSpec instead of void, so callers get the rows back
        /// as the service sends them.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpYearSpec> EmployeeSaveForEmpYearSpec(List<DtoEmpYearSpec> yearSpecsForSave);

        /// <summary>
        /// specCode and yearPersian narrow the rows, and the year is a Persian calendar year.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpYearSummaryInformation> EmployeeGetListForEmpYearSpecSummaryInformations(ServicePredicateBuilder<DtoEmployee> predicate, int specCode, int yearPersian);

        /// <summary>
        /// Reads every spec of one int employee number for one Persian year.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpYearSpec> EmployeeGetAllEmpYearSpec(int emp_No, int persianYear);

        /// <summary>
        /// Year and month are Persian calendar values, not a DateTime.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value);

        /// <summary>
        /// This copies the spec value for the matched employees from the old year and month to the
        /// new ones. The old pair comes first.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeCopyEmpYearSpecToNewMonth(ServicePredicateBuilder<DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth);

        /// <summary>
        /// As with other optional parameters, checkSecurity = true is not seen by proxy clients,
        /// who must pass it explicitly.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpShiftStandardFormat> EmpShiftGetList(List<int> employeeNumbers, DateTime startDate, DateTime endDate, bool checkSecurity = true);

        /// <summary>
        /// The save returns a list of DtoEmpShiftStandardFormat instead of void.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpShiftStandardFormat> EmpShiftSave(List<DtoEmpShiftStandardFormat> allEmpShiftEntries);

        /// <summary>
        /// Copy settings travel in DtoEmpShiftCopyFilter, and the reply lists employee summaries.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmpShiftCopyForAnother(ServicePredicateBuilder<DtoEmployee> predicate, DtoEmpShiftCopyFilter copyFilter);

        /// <summary>
        /// Takes only the move filter and no predicate, so the affected employees are described
        /// inside DtoEmpShiftMoveToNextYear.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmpShiftMoveToNextYear(DtoEmpShiftMoveToNextYear moveFilter);

        /// <summary>
        /// Takes one DtoEmpGrp but returns a list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpGrp> EmpGrpChangeGroupOfEmployee(DtoEmpGrp entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmpGrpDelete(int id);

        /// <summary>
        /// The plain and extended group-membership lists share the DtoEmpGrp predicate, and
        /// EmpGrpsGetCount counts for both.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpGrp> EmpGrpsGetList(ServicePredicateBuilder<DtoEmpGrp> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpGrpExtendedInformation> EmpGrpsGetListExtendedInfo(ServicePredicateBuilder<DtoEmpGrp> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmpGrpsGetCount(ServicePredicateBuilder<DtoEmpGrp> predicate);

        /// <summary>
        /// checkSecurity defaults to true here too, and only for callers compiled against this
        /// interface.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeGroup> EmpGrpsGetInInterval(List<int> employeeNumbers, DateTime startDate, DateTime endDate, bool checkSecurity = true);

        /// <summary>
        /// The changes arrive as a list for the single employee number given first.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmpGrpChangeInInterval(int employeNumber, List<DtoEmpGrpChangeData> changeData);

        /// <summary>
        /// Statistics for the employees matched by the predicate over the interval.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoChangeGroupsStatistics> EmpGrpChangeGroupStatistics(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Group numbers are shorts, matching the Int16 group numbers of the GrpShift operations.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeDaysInGroup> EmployeeDaysInGroupStatistics(ServicePredicateBuilder<DtoEmployee> predicate, List<short> grpNos, DateTime startDate, DateTime endDate);

        /// <summary>
        /// GroupSummaryInformationGetList and GroupGetCount further down take the same DtoGroup
        /// predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate);

        /// <summary>
        /// Takes no arguments, so the result depends on the calling user and not on a predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup();

        /// <summary>
        /// GrpShiftAdd returns nothing, while GrpShiftEdit returns the edited entries.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void GrpShiftAdd(List<DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrpShiftStandardFormat> GrpShiftEdit(List<DtoGrpShiftStandardFormat> allGrpShiftEntries);

        /// <summary>
        /// The per-group call returns a status, while the branch-wide call returns a list of group
        /// numbers.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        OperationResultStatus GrpShiftContinueInNewYear(Int16 groupNumber, int targetYear);

        /// <summary>
        /// Branch code and target year are plain ints. The reply lists Int16 group numbers.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<Int16> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear);

        /// <summary>
        /// The group number is Int16, so values above 32767 cannot be sent.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(Int16 groupNumber, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The months are Persian months within persianYear, given as start and end bounds.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(Int16 groupNumber, int persianYear, int persianStartMonth, int persianEndMonth); 

        /// <summary>
        /// Takes and returns one card. BranchCardEditForList does the same for many.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoBranchCard BranchCardEdit(DtoBranchCard entity);

        /// <summary>
        /// The SysActive and RepActive edits each use their own DTO list, and both return nothing.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void BranchCardEditSysActive(List<DtoBranchCardSysActive> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void BranchCardEditRepActive(List<DtoBranchCardRepActive> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchCard> BranchCardEditForList(List<DtoBranchCard> entities);

        /// <summary>
        /// Pair with BranchCardGetCount using the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchCard> BranchCardGetList(ServicePredicateBuilder<DtoBranchCard> predicate);

        /// <summary>
        /// A null permitType or isActive is a valid argument, distinct from any concrete value.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int BranchCardGetCount(ServicePredicateBuilder<DtoBranchCard> predicate); 

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCard> CardGetList(ServicePredicateBuilder<DtoCard> predicate);

        /// <summary>
        /// Card types are edited as a list and returned as a list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCardType> CardTypeEdit(List<DtoCardType> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCardType> CardTypeGetList(ServicePredicateBuilder<DtoCardType> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int CardTypeGetCount(ServicePredicateBuilder<DtoCardType> predicate);

        /// <summary>
        /// Returns a DtoShift, while the other HpShift operations use DtoHpShift.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShift HpShiftGetShift(int shiftId);

        /// <summary>
        /// Pair with HpShiftGetCount using the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoHpShift> HpShiftGetList(ServicePredicateBuilder<DtoHpShift> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int HpShiftGetCount(ServicePredicateBuilder<DtoHpShift> predicate);

        /// <summary>
        /// ShiftGetList and ShiftSummaryInformationGetList share the DtoShift predicate, and
        /// ShiftGetCount further down counts for both.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShift> ShiftGetList(ServicePredicateBuilder<DtoShift> predicate); 

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShiftSummaryInformation> ShiftSummaryInformationGetList(ServicePredicateBuilder<DtoShift> predicate);

        /// <summary>
        /// Adds a list of int section numbers to the shift predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(ServicePredicateBuilder<DtoShift> predicate, List<int> sectionNumber);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUserAccessGroup UserAccessGroupAdd(DtoUserAccessGroup entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUserAccessGroup UserAccessGroupEdit(DtoUserAccessGroup entity);

        /// <summary>
        /// Source comes first and destination second, as in SectionMerge.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId);

        /// <summary>
        /// Deletes by int id.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void UserAccessGroupDelete(int id);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserAccessGroup> UserAccessGroupGetList(ServicePredicateBuilder<DtoUserAccessGroup> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserAccessGroupGetCount(ServicePredicateBuilder<DtoUserAccessGroup> predicate);

        /// <summary>
        /// UserActivitySave returns the saved entity, while the detail read below takes an int id.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUserActivity UserActivitySave(DtoUserActivity entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserActivity> UserActivityGetList(ServicePredicateBuilder<DtoUserActivity> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserActivityGetCount(ServicePredicateBuilder<DtoUserActivity> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUserActivityDetail UserActivityGetDetail(int id);

        /// <summary>
        /// Saves and returns a list of profiles.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserProfile> UserProfileSave(List<DtoUserProfile> userProfiles);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserProfile> UserProfileGetList(ServicePredicateBuilder<DtoUserProfile> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserProfileGetCount(ServicePredicateBuilder<DtoUserProfile> predicate);

        /// <summary>
        /// The application enum is checked along with both the user id and the username.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool VerifyUserAndApplication(Guid userId, string username, ApplicationEnum applicationEnum);

        /// <summary>
        /// The int return value is whatever count the implementation reports. The password argument
        /// is applied to the users it creates.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserCreateBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);

        /// <summary>
        /// Takes no arguments, so the count is not narrowed by any predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserCountOfUserNotDefined();

        /// <summary>
        /// The plain, summary and extended user lists share the DtoUser predicate, and UserGetCount
        /// counts for all of them.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUser> UserGetList(ServicePredicateBuilder<DtoUser> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserGetCount(ServicePredicateBuilder<DtoUser> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserSummaryInformation> UserSummaryInformationGetList(ServicePredicateBuilder<DtoUser> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserExtendedInformation> UserExtendedInformationGetList(ServicePredicateBuilder<DtoUser> predicate);

        /// <summary>
        /// Add and edit return a DtoUser, received as a new instance separate from the one sent.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUser UserAdd(DtoUser entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUser UserEdit(DtoUser entity);

        /// <summary>
        /// Users are addressed by Guid here, but by username in the verify, password and lookup
        /// operations.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void UserDelete(Guid userId);

        /// <summary>
        /// The single isActive value applies to every id in the list. A null list and an empty list
        /// are distinct values on the wire.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void UserChangeActivation(List<Guid> userIds, bool isActive);

        /// <summary>
        /// Three forms of the same check exist: a bool, a status, and the user itself. Callers
        /// choose by return type, as the names differ only in suffix.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);

        /// <summary>
        /// The status form of the same username and password check.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUser UserVerifyInUsernamePasswordMode(string username, string password);

        /// <summary>
        /// The Active Directory forms take only a username and come in the same three return
        /// shapes.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUser UserVerifyInActiveDirectoryMode(string username);

        /// <summary>
        /// This takes no old password, unlike ChangePasswordByUser below.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void UserChangePassword(string username, string password);

        /// <summary>
        /// Old and new passwords travel in the body as plain strings, so their protection depends
        /// on the binding's security.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoUser UserGetByUsername(string username);

        /// <summary>
        /// The expire date list and save both use DtoUserExpireDate rows.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserExpireDate> UserGetListForExpireDate(ServicePredicateBuilder<DtoUser> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserSaveForExpireDate(List<DtoUserExpireDate> itemsForSave);

        /// <summary>
        /// The access setting list, count, save and bulk save follow the employee field group
        /// pattern, but over DtoUser.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoUserAccessInfo> UserGetListForUserAccessSetting(ServicePredicateBuilder<DtoUser> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int UserGetCountForUserAccessSetting(ServicePredicateBuilder<DtoUser> predicate);

        /// <summary>
        /// The save takes DtoUserAccessForSet, while the list returns DtoUserAccessInfo.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserSaveForUserAccessSetting(List<DtoUserAccessForSet> itemsForSave);

        /// <summary>
        /// Application settings are sent as a short array and applied to every user matched by the
        /// predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserBulkSaveForUserAccessSetting(ServicePredicateBuilder<DtoUser> predicate, short[] applicationSettings);

        /// <summary>
        /// Uses the same DtoUserAccessForSet type as UserSaveForUserAccessSetting. Only the
        /// operation name tells them apart.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserSaveForUserApplicationAccess(List<DtoUserAccessForSet> itemsForSave);

        /// <summary>
        /// Same short array shape as UserBulkSaveForUserAccessSetting.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool UserBulkSaveForUserApplicationAccess(ServicePredicateBuilder<DtoUser> predicate, short[] applicationSettings);

        /// <summary>
        /// The dictionary is sent as a list of key/value pairs in the message, so clients without
        /// shared types see an array rather than a dictionary.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        Dictionary<string, int> UserAccessStatistics(ServicePredicateBuilder<DtoUser> predicate);

        /// <summary>
        /// Sessions are added and updated as DtoSession but removed by a string id.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SessionAdd(DtoSession session);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SessionRemove(string sessionId);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SessionUpdate(DtoSession session);

        /// <summary>
        /// SessionFilter is one type shared by bulk removal and listing, so the same filter lists
        /// exactly the sessions a bulk remove would target.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SessionBulkRemove(SessionFilter filter);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSession> SessionsGetList(SessionFilter filter);

        /// <summary>
        /// Out-of-work deletion takes the same arguments and returns the same result type as
        /// OversDeleteInInterval.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoOverDeleteInIntervalResult OversOutOfworkDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isStatisticsOnly);

        /// <summary>
        /// Deletes by a list of int ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void OversOutOfworkDeleteById(List<int> ids);

        /// <summary>
        /// Pair with OversGetCount using the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOver> OversGetList(ServicePredicateBuilder<DtoOver> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int OversGetCount(ServicePredicateBuilder<DtoOver> predicate);

        /// <summary>
        /// The interval list and count take the same summary predicate and dates. Keep all three
        /// equal when paging.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOver> OversGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int OversGetCountForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Each pair holds two ints, one count per employee matched by the predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The grouping field enum decides how the summary rows are grouped.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOverSummaryInfo> OversCalculateSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate,
            GeoupingFieldForOverSumEnumeration groupingField);

        /// <summary>
        /// Returns one DtoMorMamSaveResult for the whole list, not one result per entity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoMorMamSaveResult MorMamAddList(List<DtoMor_Mam> entities);

        /// <summary>
        /// Returns the entities as a list after the save.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMor_Mam> MorMamAddManualIncreamentAndDecreamentList(List<DtoMor_Mam> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoMor_Mam MorMamSave(DtoMor_Mam entity);

        /// <summary>
        /// Deletes by long reference number, the same long type that MorMamCheckOverlap takes and
        /// returns.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void MorMamDelete(long refNumber);

        /// <summary>
        /// As with other defaults in this contract, checkAttendance = false applies only to callers
        /// compiled against this interface.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoMorMamSaveResult MorMamAddBulkWithPredicate(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, CardNumberEnumeration cardNumberEnum, bool checkAttendance = false);

        /// <summary>
        /// isStatisticsOnly works the same way as in OversDeleteInInterval.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoMorMamDeleteInIntervalResult MorMamDeleteInInterval(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly);

        /// <summary>
        /// MorMamGetList pairs with MorMamGetCount, and the DailyMorMam list pairs with its own
        /// count.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMor_Mam> MorMamGetList(ServicePredicateBuilder<DtoMor_Mam> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMor_Mam> MorMamGetListForDailyMorMam(ServicePredicateBuilder<DtoMor_Mam> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int MorMamGetCount(ServicePredicateBuilder<DtoMor_Mam> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int MorMamGetCountForDailyMorMam(ServicePredicateBuilder<DtoMor_Mam> predicate);

        /// <summary>
        /// Filters by summary predicate and interval. The WithCardFilter form adds a list of card
        /// numbers.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cardNumbers);

        /// <summary>
        /// The return value is a nullable long. Null and a reference number are the two kinds of
        /// outcome a caller must handle.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        long? MorMamCheckOverlap(int employeeNumber, DateTime startDate, DateTime endDate, long refNumber);

        /// <summary>
        /// Returns an int for one employee, card number and interval.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int MorMamCalculateDailyTime(int employeeNumber, CardNumberEnumeration morMamCardNumber, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The year is a Persian year.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int persianYear);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPersonelInMorMam> MorMamGetPersonelInMorMam(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards);

        /// <summary>
        /// Both kardex bounds are nullable, so either one may be sent as null.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void MorMamMakeKardexZero(ServicePredicateBuilder<DtoEmployee> predicate, DateTime date, int? lowerRemainingKardex, int? higherRemainingKardex);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int MorMamBulkDeleteByIncType(DateTime datePersian, IncTypeEnumeration incType);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMorMamWithAttendance> MorMamGetWithAttendance(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards);

        /// <summary>
        /// The remaining arguments are applied together over the employees matched by the
        /// predicate. onlyForNonExpiredEmployees has no default and must always be sent.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void MorMamBulkSaveManualIncreamentAndDecreament(ServicePredicateBuilder<DtoEmployee> predicate,
            int requested, DateTime registerDateTime, string babat, MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees);

        /// <summary>
        /// Takes only a predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void MorMamSaveMazadMor(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoRemainKardexDisplyParamaters> MorMamEstehDayTime(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int MorMamAddManualIncreament(DtoMorMamAddManualIncreament dtoMorMamAddManual);

        /// <summary>
        /// n is a record count taken for the listed gate ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoAttendanceMonitoring> DataFileGetLastForGate(int n, List<int> gateIds);

        /// <summary>
        /// Deletion takes full DtoDataFile entities and returns a list of them.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoDataFile> DataFileDeleteRecords(List<DtoDataFile> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void DataFileSaveStatusAndDuration(List<DtoDataFileAndStatus> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void DataFileSaveRecordsForApplications(List<DtoDataFile> entities);

        /// <summary>
        /// Returns a DtoSaveDataFileResult, unlike DataFileSaveRecordsForApplications, which
        /// returns nothing.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(List<DtoDataFile> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoAttendanceInformation> DataFileSaveAttendance(List<DtoAttendanceInformation> entities);

        /// <summary>
        /// A single DateTime selects the day.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoDataFile> DataFileGetListForOneDay(DateTime date);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoDataFile> DataFileGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployee> predicate,
            DateTime startDate, DateTime endDate);

        /// <summary>
        /// Reads by int device number.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoDataFile> DataFileGetListForDevice(int deviceNumber);

        /// <summary>
        /// changeType is one ReportLogDataFileTypeEnumeration value per call, while DtoLogDataFiles
        /// builds its title from a collection of such values.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogDataFile> DataFileGetChanges(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, ReportLogDataFileTypeEnumeration changeType);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoDataFile> DataFileGetList(ServicePredicateBuilder<DtoDataFile> predicate);

        /// <summary>
        /// The tolerance is an Int32 used when searching around the given date.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoDataFile DataFileFindNeareastDataFile(Int32 employeeNumber, DateTime date, Int32 telorance);

        /// <summary>
        /// Start and end times are Int32 values separate from the DateTime date. Current and new
        /// status are card number enum values.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int DataFilePutStatus(ServicePredicateBuilder<DtoEmployee> predicate, DateTime date, Int32 startTime, Int32 endTime,
            CardNumberEnumeration currentStatus, CardNumberEnumeration newStatus, int duration);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoParamFile ParamFileSave(DtoParamFile entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ParamFileSavePayrollInfo(DtoPayrollInfo entity); 

        /// <summary>
        /// The second pair of dates is optional and nullable. As with other defaults here, null
        /// applies only to callers compiled against this interface.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ParamFileEditRamezanDates(Int32 branchCode, int yearPersian, DateTime startDateOfRamezan, DateTime endDateOfRamezan, DateTime? startDateOfRamezanPersian2 = null, DateTime? endDateOfRamezanPersian2 = null);

        /// <summary>
        /// This reads the parameter file for a year and month, falling back to the nearest
        /// available one, as the name states.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth);

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoParmFileExitsingInformation> ParamFileGetExistingYearAndMonth();

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ParamFileSaveLogo(DtoBranchConfigLogo entity);

        /// <summary>
        /// Same arguments and result as ParamFileGetLogoWithoutSecurity. Only the operation name
        /// selects the behaviour.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchConfigLogo> ParamFileGetLogoWithoutSecurity(List<int> branchCodes);

        /// <summary>
        /// The holding logo is a raw byte array. Text encodings carry it as base64, which makes it
        /// about a third larger.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        byte[] ParamFileGetHoldingLogo();

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ParamFileUpdateHoldingLogo(byte[] logo);

        /// <summary>
        /// ParamFileGetDalnoroConfig and ParamFileGetLoggingConfiguration return the same
        /// DtoDalnoroConfig type.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoDalnoroConfig ParamFileGetDalnoroConfig();

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoDalnoroConfig ParamFileGetLoggingConfiguration();

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ParamFileUpdateLoggingConfiguration(DtoDalnoroConfig config); 

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLoggingStatistics> GetLoggingStatistics();

        /// <summary>
        /// One date is applied to all branches. There is no branch argument.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void GeneralChangeKardexStartDateForAllBranches(DateTime date);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSoftwareInformation GetSoftwareInformation();

        /// <summary>
        /// With a void return, the outcome reaches the caller only as normal completion or as a
        /// fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void CheckSubscriptionCode(string subscriptionCode);

        /// <summary>
        /// Takes no arguments. ResetCacheById below narrows the reset by cache type and keys.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ResetCache();

        /// <summary>
        /// Both keys are nullable long values, so a reset can be requested without an old key, a
        /// new key, or either.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ResetCacheById(CacheTypeEnumeration cacheType, long? oldkey, long? newKey);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShortMessageSendResult> SendMessage(List<DtoShortMessage> messages);

        /// <summary>
        /// The DTO type is written with its full namespace here.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SaveFeedback(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData);

        /// <summary>
        /// The save returns the part-time entity, and the delete takes an int id.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoPartTime PartTimeSave(DtoPartTime entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void PartTimeDelete(int id);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPartTime> PartTimeGetList(ServicePredicateBuilder<DtoPartTime> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int PartTimeGetCount(ServicePredicateBuilder<DtoPartTime> predicate);

        /// <summary>
        /// Year and month are Persian integers.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPartTimeKarkard> PartTimeKarkerd(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, int persianMonth);

        /// <summary>
        /// The Radeh list and count share the predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoRadeh> RadehGetList(ServicePredicateBuilder<DtoRadeh> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int RadehGetCount(ServicePredicateBuilder<DtoRadeh> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoRadeh RadehAdd(DtoRadeh entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoRadeh RadehEdit(DtoRadeh entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void RadehDelete(int gateNumber);

        /// <summary>
        /// The date is nullable, so these three notification reads accept a null date. The employee
        /// number is an argument separate from the predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoNotification> NotificationGetListForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date);

        /// <summary>
        /// Give this count the same predicate, employee number and date as the two lists above.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int NotificationGetCountForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date);

        /// <summary>
        /// These reads take no employee number. Pair NotificationGetCount with them.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoNotification> NotificationGetList(ServicePredicateBuilder<DtoNotification> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(ServicePredicateBuilder<DtoNotification> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int NotificationGetCount(ServicePredicateBuilder<DtoNotification> predicate);

        /// <summary>
        /// hasAttachment is sent apart from the entity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoNotification NotificationSave(DtoNotification entity, bool hasAttachment);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void NotificationDelete(int notificationId);

        /// <summary>
        /// EzReasonGetList pairs with EzReasonGetCount further down.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> predicate);

        /// <summary>
        /// Guest cars are counted through a GuestCarFilter instead of ServicePredicateBuilder.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int GuestCarGetCount(GuestCarFilter filter);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGuestCar GuestCarAdd(DtoGuestCar entity);

        /// <summary>
        /// Edit and delete return a bool, while add returns the entity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool GuestCarEdit(DtoGuestCar entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool GuestCarDelete(int id);

        /// <summary>
        /// Page info and the sort list travel with the filter. IncludedItemGetCount takes only the
        /// filter, so its total ignores paging.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoIncludedItem> IncludedItemGetList(IncludedItemFilter filter, CurrentPageInfo pageInfo, List<SortInfo<IncludedItemSortEnumeration>> sorts);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int IncludedItemGetCount(IncludedItemFilter filter);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoIncludedItem IncludedItemAdd(DtoIncludedItem entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool IncludedItemEdit(DtoIncludedItem entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool IncludedItemDelete(int id);

        /// <summary>
        /// The recipient address is a single plain string.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SendMail(string toAddress, string subject, string body);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SendSms(List<DtoShortMessageContent> shortMessageContents);

        /// <summary>
        /// As with other optional parameters, GetUnread = true is not part of the wire contract,
        /// and clients must supply it.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMessage> MessageGetList(ServicePredicateBuilder<DtoMessage> predicate, bool GetUnread = true);

        /// <summary>
        /// The count takes no GetUnread flag, unlike MessageGetList.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int MessageGetCount(ServicePredicateBuilder<DtoMessage> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoMessage MessageAdd(DtoMessage entity);

        /// <summary>
        /// Messages are addressed by long id.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void MarkMessageAsRead(long messageId);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void MessageDelete(long messageId);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(ServicePredicateBuilder<DtoGroup> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int GroupGetCount(ServicePredicateBuilder<DtoGroup> predicate);

        /// <summary>
        /// Group numbers come back as shorts.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<short> GroupGetListForGroupNumber(ServicePredicateBuilder<DtoGroup> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGroup GroupAdd(DtoGroup entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGroup GroupEdit(DtoGroup entity);

        /// <summary>
        /// Deletes by short group number.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void GroupDelete(short groupNumber);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGroupCycleProgram GroupEditCycleProgram(DtoGroupCycleProgram entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroupCycleProgram> GroupGetListForCycleProgram(ServicePredicateBuilder<DtoGroup> predicate);

        /// <summary>
        /// The intervals are a list of DtoDateInterval for one Int16 group.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(Int16 groupNumber, List<DtoDateInterval> intervals);

        /// <summary>
        /// The date is given as Persian year, month and day integers.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarEdit(List<DtoCalendarStandardFormat> allCalendarEntries);

        /// <summary>
        /// The listed items, date, day status and update type are applied in one call.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void CalendarChangeStatusOfSpecificDay(List<int> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType);

        /// <summary>
        /// The bulk edit takes and returns a list. The single edit takes and returns one entity.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoHospitalProductivity> HospitalProductivityBulkEdit(List<DtoHospitalProductivity> allEntities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoHospitalProductivity HospitalProductivityEdit(DtoHospitalProductivity entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoHospitalProductivitySummaryInformation> HospitalProductivitySummaryInformationGetList(ServicePredicateBuilder<DtoHospitalProductivity> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int HospitalProductivityGetCount(ServicePredicateBuilder<DtoHospitalProductivity> predicate);

        /// <summary>
        /// The year is a Persian year given as Int32. The ForBranch form adds a branch code.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvity(Int32 yearPersian);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvityForBranch(Int32 yearPersian, Int32 branchCode);

        /// <summary>
        /// Sample add and edit use DtoSampleStandardFormat, while SampleGetList filters with a
        /// DtoSample predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSampleStandardFormat SampleAdd(DtoSampleStandardFormat entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSampleStandardFormat SampleEdit(DtoSampleStandardFormat entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate);

        /// <summary>
        /// Takes a workflow action filter and a sort list, not a ServicePredicateBuilder.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoWorkflowAction> GetAction(WorkflowActionFilter filter, List<ActionSort> sorts); 

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ServOpinionsSave(DtoServOpinion entity);

        /// <summary>
        /// isActive is a plain bool, so one call reads either active or inactive items, never both.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSurveyServ> SurveyServGetList(bool isActive);

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSurveyServStatistics> SurveyStatisticsServGetList();

        /// <summary>
        /// Give this count the same isActive value as SurveyServGetList.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SurveyServGetCount(bool isActive);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSurveyServ SurveyServAdd(DtoSurveyServ entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSurveyServ SurveyServEdit(DtoSurveyServ entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SurveyServDelete(int id);

        /// <summary>
        /// Location and the visitor sections below page with CurrentPageInfo and typed sort lists,
        /// rather than with ServicePredicateBuilder.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLocation> LocationGetList(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts);

        /// <summary>
        /// Location add returns the entity, while edit returns a bool.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoLocation LocationAdd(DtoLocation entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool LocationEdit(DtoLocation entity);

        /// <summary>
        /// EmpType add and edit return the entity, and delete takes an int type number.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmpType EmpTypeAdd(DtoEmpType entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoEmpType EmpTypeEdit(DtoEmpType entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmpTypeDelete(int empTypeNumber);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ReportSubtitleDelete(int empTypeNumber);

        /// <summary>
        /// Lists month specs. MonthSpecEditForList saves many, and MonthSpecEdit at the end saves
        /// one.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMonthSpecTitle> MonthSpecGetList(ServicePredicateBuilder<DtoMonthSpecTitle> conditions);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoMonthSpecTitle> MonthSpecEditForList(List<DtoMonthSpecTitle> entities); 

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SampleDelete(int sampleCode);

        /// <summary>
        /// Bulk saves return a list of DtoOverSaveResult.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave);

        /// <summary>
        /// The four time values are nullable ints, and any of them may be sent as null.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOverSaveResult> OversSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoOverDeleteInIntervalResult OversDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isStatisticsOnly);

        /// <summary>
        /// Deletes by a list of int ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void OversDeleteById(List<int> ids);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOverSaveResult> OversOutOfworkSaveBulk(List<DtoOver> overDataForSave);

        /// <summary>
        /// Unlike OversSaveBulkWithPredicate, the out-of-work value is a required int.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, int outOfWork);

        /// <summary>
        /// Count for EmployeeGetListForEndDate. Give it the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeSaveForEndDate(List<DtoEmployeeEndDate> itemsForSave);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// Pair with EmployeeGetCountForMazadMor using the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeMazadMor> EmployeeGetListForMazadMor(ServicePredicateBuilder<DtoEmployee> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountForMazadMor(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// shiftChangeDate is an int, not a DateTime, so callers pass the encoded date form the
        /// implementation expects.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeChangeShiftOfPersonel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        /// <summary>
        /// This has the same signature as EmployeeChangeShiftOfPersonel. Only the operation name
        /// selects the behaviour.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        /// <summary>
        /// The personnel number is a long.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeCheckPersNumberExistent(long pers_No);

        /// <summary>
        /// The date comes before the group list, and group numbers are shorts.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInGroupAtDate(DateTime date, List<short> groupNumbers);

        /// <summary>
        /// The shift number is an int here, while other shift operations use Int16.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInShiftAtDate(ServicePredicateBuilder<DtoEmployee> predicate, int shiftNumber, DateTime date);

        /// <summary>
        /// The NotSysActiveApplied and WithNoFilter variants below mirror the plain list and count
        /// operations. A client must pair each list with its matching count, or paging totals will
        /// differ.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmployee> EmployeeGetListNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Count counterpart of EmployeeGetListNotSysActiveApplied.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetCountNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// The reception list pages with the filter, page info and sorts.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoReception> ReceptionGetList(ReceptionFilter filter, CurrentPageInfo pageInfo, List<SortInfo<ReceptionSortEnumeration>> sorts);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoReception ReceptionAdd(DtoReception entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool ReceptionEdit(DtoReception entity);

        /// <summary>
        /// Attendance add returns the entity, while edit returns a bool.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoAttendance AttendanceAdd(DtoAttendance entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool AttendanceEdit(DtoAttendance entity);

        /// <summary>
        /// PersonGetCount takes only the filter, so its total covers all pages.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPerson> PersonGetList(PersonFilter filter, CurrentPageInfo pageInfo, List<SortInfo<PersonSortEnumeration>> sorts);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int PersonGetCount(PersonFilter filter);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoPerson PersonAdd(DtoPerson entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool PersonEdit(DtoPerson entity);

        /// <summary>
        /// The id is a string here, while the other visitor sections use int ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool PersonDelete(string id);

        /// <summary>
        /// ShiftGetCount serves ShiftGetList and ShiftSummaryInformationGetList.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int ShiftGetCount(ServicePredicateBuilder<DtoShift> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime);

        /// <summary>
        /// Shift numbers come back as Int16 values.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<Int16> ShiftGetListForShiftNumber(ServicePredicateBuilder<DtoShift> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShift ShiftAdd(DtoShift entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShift ShiftEdit(DtoShift entity);

        /// <summary>
        /// deactiveShift is passed together with the renumbering, so a caller decides in the same
        /// call what happens to the old number.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ShiftChangeNumber(Int16 oldShiftNumber, Int16 newShiftNumber, bool deactiveShift);

        /// <summary>
        /// Deleting a shift returns a dependency object rather than void, so the caller receives
        /// what the shift is still used by.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShiftDependancy ShiftDelete(Int16 shiftNumber);

        /// <summary>
        /// The workbook comes back as a single byte array in the reply, so its size is bounded by
        /// the binding's maximum received message size.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        byte[] GetTimeSheetExcel(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config, DtoCalculationSummaryStatusExcelInfo excelInfo);

        /// <summary>
        /// Calendar reads take a list of branch codes plus either a DateTime interval, a Persian
        /// year and month, or a Persian year.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes, int persianYear, int persianMonth);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear);

        /// <summary>
        /// Takes two predicates: one for the sections to report and one for the employees to count
        /// in them.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSectionEmployeeCount> SectionGetEmployeeCount(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee);

        /// <summary>
        /// Returns a single section for one employee at one date.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSpecialGroup> SpecialGroupGetList(ServicePredicateBuilder<DtoSpecialGroup> conditions);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSpecialGroupValue> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        /// <summary>
        /// Pair with SpecialGroupValueGetList using the same predicate.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SpecialGroupValueGetCount(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity);

        /// <summary>
        /// Deletes a value by its int serial.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SpecialGroupDeleteValue(int serial);

        /// <summary>
        /// The source comes first and the destination second, as in SectionMerge and
        /// UserAccessGroupMerge.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId); 

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(ServicePredicateBuilder<DtoEmpType> conditions);

        /// <summary>
        /// Filters with a DtoSample predicate but returns DtoSampleStandardFormat rows.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoSampleStandardFormat> SampleGetList(ServicePredicateBuilder<DtoSample> predicate);

        /// <summary>
        /// Single-item edit. MonthSpecEditForList takes a list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoMonthSpecTitle MonthSpecEdit(DtoMonthSpecTitle entity);
    }
}
