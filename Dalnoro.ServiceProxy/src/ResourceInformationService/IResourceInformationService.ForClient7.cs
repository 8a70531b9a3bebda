#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.SectionsAndEmployees.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial interface IResourceInformationService {

        /// <summary>
        /// The dispatcher matches the Action and ReplyAction strings literally, including the
        /// repeated contract segment. Any change here has to be made in the service contract too,
        /// or the call faults before it reaches the operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSummaryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation>> SectionSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);

        /// <summary>
        /// The argument is serialized by value and is not updated in place. Callers must use the
        /// returned DtoSection to see values the service filled in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionAddResponse")]
        DtoSection SectionAdd(DtoSection entity);

        /// <summary>
        /// Shares its Action and ReplyAction with SectionAdd, so WCF treats the two methods as one
        /// operation with a blocking and a task-based form. If the two attributes ever differ, the
        /// async form is sent under an Action the service does not dispatch, and the call fails
        /// with an action-not-supported fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionAddAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionEditResponse")]
        DtoSection SectionEdit(DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionEditAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        /// <summary>
        /// Same shape as EmpTypeCheckIdExistent: an int in, a bool out, with no entity in the
        /// reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionCheckIdExistentResponse")]
        bool SectionCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionCheckIdExistentResponse")]
        Task<bool> SectionCheckIdExistentAsync(int id);

        /// <summary>
        /// The two section numbers are plain ints in a fixed order: source first, destination
        /// second. Swapping the arguments compiles without complaint but merges in the opposite
        /// direction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionMerge", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionMergeResponse")]
        void SectionMerge(int sourceSectionNumber, int destinationSectionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionMerge", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionMergeResponse")]
        Task SectionMergeAsync(int sourceSectionNumber, int destinationSectionNumber);

        /// <summary>
        /// Takes two predicates of different types, sections first and employees second. Both are
        /// serialized into the one request, and their order is fixed by the signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetEmployeeCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetEmployeeCountResponse")]
        List<DtoSectionEmployeeCount> SectionGetEmployeeCount(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetEmployeeCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetEmployeeCountResponse")]
        Task<List<DtoSectionEmployeeCount>> SectionGetEmployeeCountAsync(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee);

        /// <summary>
        /// Takes an employee number and a DateTime. The time zone rule for DateTime applies to
        /// date: a Local value is sent with its offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetListForEmployeeSectionHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetListForEmployeeSectionHistoryResponse")]
        DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetListForEmployeeSectionHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetListForEmployeeSectionHistoryResponse")]
        Task<DtoSectionSummaryInformation> SectionGetListForEmployeeSectionHistoryAsync(int employeeNumber, DateTime date);

        /// <summary>
        /// Takes two independent lists in one message. The shown contract does not pair entries by
        /// position, so do not assume sectionNumber[i] belongs with shiftNumbers[i]. An empty list
        /// is still sent as an element, not omitted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSaveShifts", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSaveShiftsResponse")]
        void SectionSaveShifts(List<int> sectionNumber, List<short> shiftNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSaveShifts", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSaveShiftsResponse")]
        Task SectionSaveShiftsAsync(List<int> sectionNumber, List<short> shiftNumbers);

        /// <summary>
        /// The predicate builder is serialized with the request. Its generic argument must match
        /// the DTO type named here, or the call does not compile.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupGetListResponse")]
        List<DtoSpecialGroup> SpecialGroupGetList(ServicePredicateBuilder<DtoSpecialGroup> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupGetListResponse")]
        Task<List<DtoSpecialGroup>> SpecialGroupGetListAsync(ServicePredicateBuilder<DtoSpecialGroup> conditions);

        /// <summary>
        /// SpecialGroupValueGetCount takes the same predicate type, so one builder can produce both
        /// the list and its total.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetListResponse")]
        List<DtoSpecialGroupValue> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetListResponse")]
        Task<List<DtoSpecialGroupValue>> SpecialGroupValueGetListAsync(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        /// <summary>
        /// Counts against the same predicate type as SpecialGroupValueGetList. Pass the same
        /// builder to keep the two consistent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetCountResponse")]
        int SpecialGroupValueGetCount(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueGetCountResponse")]
        Task<int> SpecialGroupValueGetCountAsync(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        /// <summary>
        /// Request-reply like the other void operations. A failure in the delete reaches the caller
        /// as a fault, not silently.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupDeleteValue", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupDeleteValueResponse")]
        void SpecialGroupDeleteValue(int serial);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupDeleteValue", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupDeleteValueResponse")]
        Task SpecialGroupDeleteValueAsync(int serial);

        /// <summary>
        /// Returns the edited entity. The argument is sent as a copy, so only the return value
        /// reflects what the service stored.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEditResponse")]
        DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEditResponse")]
        Task<DtoSpecialGroup> SpecialGroupsEditAsync(DtoSpecialGroup entity);

        /// <summary>
        /// Sends the whole list in one message and receives a list back. A large list is bounded by
        /// the binding's message size quota, not by anything in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEditForList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEditForListResponse")]
        List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEditForList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupsEditForListResponse")]
        Task<List<DtoSpecialGroup>> SpecialGroupsEditForListAsync(List<DtoSpecialGroup> entities);

        /// <summary>
        /// Use the returned value; the instance passed in is not updated by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueSaveResponse")]
        DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupValueSaveResponse")]
        Task<DtoSpecialGroupValue> SpecialGroupValueSaveAsync(DtoSpecialGroupValue entity);

        /// <summary>
        /// Same ordering rule as SectionMerge: source value id first, destination second. Both are
        /// ints, so the compiler cannot catch a swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupMergeValue", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupMergeValueResponse")]
        void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupMergeValue", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialGroupMergeValueResponse")]
        Task SpecialGroupMergeValueAsync(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId);

        /// <summary>
        /// EmpTypeGetCount and EmpTypeSummaryInformationGetList take the same DtoEmpType predicate,
        /// so one builder can serve all three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetListResponse")]
        List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetListResponse")]
        Task<List<DtoEmpType>> EmpTypeGetListAsync(ServicePredicateBuilder<DtoEmpType> conditions);

        /// <summary>
        /// Returns summary objects but filters on DtoEmpType, the same predicate type as
        /// EmpTypeGetList and EmpTypeGetCount.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeSummaryInformationGetListResponse")]
        List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeSummaryInformationGetListResponse")]
        Task<List<DtoEmpTypeSummaryInformation>> EmpTypeSummaryInformationGetListAsync(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetCountResponse")]
        int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetCountResponse")]
        Task<int> EmpTypeGetCountAsync(ServicePredicateBuilder<DtoEmpType> conditions);

        /// <summary>
        /// As with SectionAdd, read assigned values from the returned entity, because the instance
        /// passed in is sent as a copy.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeAddResponse")]
        DtoEmpType EmpTypeAdd(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeAddResponse")]
        Task<DtoEmpType> EmpTypeAddAsync(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeEditResponse")]
        DtoEmpType EmpTypeEdit(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeEditResponse")]
        Task<DtoEmpType> EmpTypeEditAsync(DtoEmpType entity);

        /// <summary>
        /// Void but request-reply, since IsOneWay is not set and a ReplyAction is given. The caller
        /// waits for the reply, and a service failure surfaces as a fault on this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeDeleteResponse")]
        void EmpTypeDelete(int empTypeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeDeleteResponse")]
        Task EmpTypeDeleteAsync(int empTypeNumber);

        /// <summary>
        /// A separate request-reply call. The number it returns is not carried into EmpTypeAdd by
        /// this contract; the caller passes it along inside the entity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetNextIdResponse")]
        int EmpTypeGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeGetNextIdResponse")]
        Task<int> EmpTypeGetNextIdAsync();

        /// <summary>
        /// Takes an int id and returns only whether it exists. No entity data comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeCheckIdExistentResponse")]
        bool EmpTypeCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpTypeCheckIdExistentResponse")]
        Task<bool> EmpTypeCheckIdExistentAsync(int id);

        /// <summary>
        /// Shares its predicate type with ReportSubtitleGetCount, so one builder can serve both the
        /// rows and the total.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetListResponse")]
        List<DtoReportSubtitle> ReportSubtitleGetList(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetListResponse")]
        Task<List<DtoReportSubtitle>> ReportSubtitleGetListAsync(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetCountResponse")]
        int ReportSubtitleGetCount(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleGetCountResponse")]
        Task<int> ReportSubtitleGetCountAsync(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleAddResponse")]
        DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleAddResponse")]
        Task<DtoReportSubtitle> ReportSubtitleAddAsync(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleEditResponse")]
        DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleEditResponse")]
        Task<DtoReportSubtitle> ReportSubtitleEditAsync(DtoReportSubtitle entity);

        /// <summary>
        /// WCF uses parameter names as the element names in the request body. This parameter must
        /// keep the name empTypeNumber for as long as the service side uses that name; renaming it
        /// only here makes the service read the default value 0.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleDeleteResponse")]
        void ReportSubtitleDelete(int empTypeNumber);

        /// <summary>
        /// Same rule as the blocking form: the parameter name empTypeNumber is part of the message
        /// and must match the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReportSubtitleDeleteResponse")]
        Task ReportSubtitleDeleteAsync(int empTypeNumber);

        /// <summary>
        /// The predicate and the returned items are both DtoMonthSpecTitle, even though the
        /// operation name says MonthSpec.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecGetListResponse")]
        List<DtoMonthSpecTitle> MonthSpecGetList(ServicePredicateBuilder<DtoMonthSpecTitle> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecGetListResponse")]
        Task<List<DtoMonthSpecTitle>> MonthSpecGetListAsync(ServicePredicateBuilder<DtoMonthSpecTitle> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEditResponse")]
        DtoMonthSpecTitle MonthSpecEdit(DtoMonthSpecTitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEditResponse")]
        Task<DtoMonthSpecTitle> MonthSpecEditAsync(DtoMonthSpecTitle entity);

        /// <summary>
        /// Same list-in, list-out shape as SpecialGroupsEditForList. The returned list is a fresh
        /// deserialized copy and not the instances that were passed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEditForList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEditForListResponse")]
        List<DtoMonthSpecTitle> MonthSpecEditForList(List<DtoMonthSpecTitle> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEditForList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MonthSpecEditForListResponse")]
        Task<List<DtoMonthSpecTitle>> MonthSpecEditForListAsync(List<DtoMonthSpecTitle> entities);

        /// <summary>
        /// Shares its predicate type with EmployeeGetCount, so the same builder instance can be
        /// sent to both calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListResponse")]
        List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListResponse")]
        Task<List<DtoEmployee>> EmployeeGetListAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Counts against a DtoEmployee predicate. Pass the same builder that was given to
        /// EmployeeGetList or EmployeeGetListSummaryInformation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountResponse")]
        int EmployeeGetCount(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountResponse")]
        Task<int> EmployeeGetCountAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Keyed by a long card serial number rather than the int ids used elsewhere in this
        /// contract. Do not narrow it to int, or values above int.MaxValue cannot be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWithoutSecurity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWithoutSecurityResponse")]
        DtoEmployee EmployeeGetWithoutSecurity(long cardSerialNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWithoutSecurity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWithoutSecurityResponse")]
        Task<DtoEmployee> EmployeeGetWithoutSecurityAsync(long cardSerialNumber);

        /// <summary>
        /// Takes a predicate over DtoEmployeeSummaryInformation. For a count that agrees with a
        /// list, pair it with EmployeeGetListSummaryInformationWithSummaryPredicate, not with
        /// EmployeeGetListSummaryInformation, which filters on DtoEmployee.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicateResponse")]
        int EmployeeGetCountWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicateResponse")]
        Task<int> EmployeeGetCountWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Filters on DtoEmployee while returning summary objects. Its matching count is
        /// EmployeeGetCount, which takes the same predicate type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationResponse")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationResponse")]
        Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// The parameter names persianYear and JustNoWorkCalendar, capital J included, become
        /// request element names. They must match the service exactly, or the service receives 0
        /// and false instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformationResponse")]
        List<DtoSpecialEmployeeSummeryInformation> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate,int persianYear, bool JustNoWorkCalendar);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformationResponse")]
        Task<List<DtoSpecialEmployeeSummeryInformation>> SpecialEmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar);

        /// <summary>
        /// Takes exactly the arguments of SpecialEmployeeGetListSummaryInformation. Pass identical
        /// values to both, or the count and the list describe different sets.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCountResponse")]
        int SpecialEmployeeGetListSummaryInformationCount(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCountResponse")]
        Task<int> SpecialEmployeeGetListSummaryInformationCountAsync(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar);

        /// <summary>
        /// Uses the same predicate type as EmployeeGetCountWithSummaryPredicate, so one builder can
        /// drive both the count and the page of rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateResponse")]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateResponse")]
        Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Returns only employee numbers for a summary predicate. EmployeeGetListForEmployeeNumber
        /// returns the same shape but filters on DtoEmployee, so pick the one whose predicate type
        /// you hold.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateResponse")]
        List<int> EmployeeGetListEmployeeNumberWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateResponse")]
        Task<List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The enum argument is serialized as a data contract value. Adding or renaming an
        /// EmployeeSortEnumeration member on one side only makes deserialization fail for that
        /// value on the other side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPrevious", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPreviousResponse")]
        DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPrevious", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPreviousResponse")]
        Task<DtoEmployeeNextAndPrevious> EmployeeGetNextAndPreviousAsync(int currentEmployeeNumber, EmployeeSortEnumeration sortField);

        /// <summary>
        /// Same enum rule applies to both sortField and filterType. Both sides must know every
        /// member that is sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPreviousWithFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPreviousWithFilterResponse")]
        DtoEmployeeNextAndPrevious EmployeeGetNextAndPreviousWithFilter(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPreviousWithFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextAndPreviousWithFilterResponse")]
        Task<DtoEmployeeNextAndPrevious> EmployeeGetNextAndPreviousWithFilterAsync(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType);

        /// <summary>
        /// startDate and endDate are DateTime values. The DataContractSerializer writes Local
        /// values with their offset and Utc values with a Z. A Local value can therefore arrive
        /// shifted on a machine in another time zone, while Unspecified values arrive unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWorkProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWorkProgramResponse")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWorkProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetWorkProgramResponse")]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetWorkProgramAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Same signature as EmployeeGetWorkProgram and the two variants below, so a caller can
        /// switch between them without changing arguments. The DateTime zone rule above applies to
        /// both dates.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedData", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataResponse")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedData(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedData", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataResponse")]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Takes the same arguments as EmployeeGetDayRelatedData, so the two calls can be swapped
        /// without changing how the predicate and range are built.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecResponse")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecResponse")]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Adds a DtoDataOrganizerConfiguration to the EmployeeGetDayRelatedData arguments. The
        /// configuration travels with the request as a serialized copy each time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithConfig", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithConfigResponse")]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithConfig", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetDayRelatedDataWithConfigResponse")]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        /// <summary>
        /// Returns one DtoSumOfShiftType for the whole predicate and date range, not one entry per
        /// employee. The arguments match EmployeeGetDayRelatedDataWithConfig, so one set of inputs
        /// serves both calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetShiftTypeSumWithConfig", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetShiftTypeSumWithConfigResponse")]
        DtoSumOfShiftType EmployeeGetShiftTypeSumWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetShiftTypeSumWithConfig", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetShiftTypeSumWithConfigResponse")]
        Task<DtoSumOfShiftType> EmployeeGetShiftTypeSumWithConfigAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        /// <summary>
        /// Returns employee numbers only, filtered on DtoEmployee. This keeps the reply small
        /// compared with EmployeeGetList for the same predicate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumberResponse")]
        List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumberResponse")]
        Task<List<int>> EmployeeGetListForEmployeeNumberAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        /// <summary>
        /// Returns void, unlike SectionAdd and EmpTypeAdd. The entity is serialized by value, so
        /// anything the service assigns to it during the add never comes back to the caller's
        /// instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeAddResponse")]
        void EmployeeAdd(DtoEmployee entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeAddResponse")]
        Task EmployeeAddAsync(DtoEmployee entity);

        /// <summary>
        /// logId is nullable. Null is a valid value and travels as a nil element rather than as 0,
        /// so the service can tell the two apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeEditResponse")]
        void EmployeeEdit(DtoEmployee entity, int? logId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeEditResponse")]
        Task EmployeeEditAsync(DtoEmployee entity, int? logId);

        /// <summary>
        /// Request-reply with a DtoEmployee predicate, like the other employee list operations. It
        /// returns DtoEmployeeOversLimitation rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForOversLimitationResponse")]
        List<DtoEmployeeOversLimitation> EmployeeGetListForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate);
    }
}
