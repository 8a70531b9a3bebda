#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.7.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SectionSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation>> SectionSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SectionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoSection SectionAdd(DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SectionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionAddAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SectionEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoSection SectionEdit(DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SectionEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionEditAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/SectionCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SectionCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/SectionCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<bool> SectionCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionMerge", ReplyAction="http://tempuri.org/IResourceInformationService/SectionMergeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SectionMerge(int sourceSectionNumber, int destinationSectionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionMerge", ReplyAction="http://tempuri.org/IResourceInformationService/SectionMergeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task SectionMergeAsync(int sourceSectionNumber, int destinationSectionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetEmployeeCount", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetEmployeeCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoSectionEmployeeCount> SectionGetEmployeeCount(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetEmployeeCount", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetEmployeeCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoSectionEmployeeCount>> SectionGetEmployeeCountAsync(ServicePredicateBuilder<DtoSection> predicateSection, ServicePredicateBuilder<DtoEmployee> predicateEmployee);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetListForEmployeeSectionHistory", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetListForEmployeeSectionHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetListForEmployeeSectionHistory", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetListForEmployeeSectionHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoSectionSummaryInformation> SectionGetListForEmployeeSectionHistoryAsync(int employeeNumber, DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionSaveShifts", ReplyAction="http://tempuri.org/IResourceInformationService/SectionSaveShiftsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SectionSaveShifts(List<int> sectionNumber, List<short> shiftNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionSaveShifts", ReplyAction="http://tempuri.org/IResourceInformationService/SectionSaveShiftsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task SectionSaveShiftsAsync(List<int> sectionNumber, List<short> shiftNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoSpecialGroup> SpecialGroupGetList(ServicePredicateBuilder<DtoSpecialGroup> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoSpecialGroup>> SpecialGroupGetListAsync(ServicePredicateBuilder<DtoSpecialGroup> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoSpecialGroupValue> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoSpecialGroupValue>> SpecialGroupValueGetListAsync(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SpecialGroupValueGetCount(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupValueGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> SpecialGroupValueGetCountAsync(ServicePredicateBuilder<DtoSpecialGroupValue> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupDeleteValue", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupDeleteValueResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SpecialGroupDeleteValue(int serial);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupDeleteValue", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupDeleteValueResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task SpecialGroupDeleteValueAsync(int serial);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupsEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupsEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupsEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupsEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoSpecialGroup> SpecialGroupsEditAsync(DtoSpecialGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupsEditForList", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupsEditForListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupsEditForList", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupsEditForListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoSpecialGroup>> SpecialGroupsEditForListAsync(List<DtoSpecialGroup> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupValueSave", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupValueSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupValueSave", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupValueSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoSpecialGroupValue> SpecialGroupValueSaveAsync(DtoSpecialGroupValue entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupMergeValue", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupMergeValueResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialGroupMergeValue", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialGroupMergeValueResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task SpecialGroupMergeValueAsync(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoEmpType>> EmpTypeGetListAsync(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoEmpTypeSummaryInformation>> EmpTypeSummaryInformationGetListAsync(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> EmpTypeGetCountAsync(ServicePredicateBuilder<DtoEmpType> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeAdd", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoEmpType EmpTypeAdd(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeAdd", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoEmpType> EmpTypeAddAsync(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoEmpType EmpTypeEdit(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoEmpType> EmpTypeEditAsync(DtoEmpType entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeDelete", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmpTypeDelete(int empTypeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeDelete", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmpTypeDeleteAsync(int empTypeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmpTypeGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> EmpTypeGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmpTypeCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpTypeCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/EmpTypeCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<bool> EmpTypeCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoReportSubtitle> ReportSubtitleGetList(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoReportSubtitle>> ReportSubtitleGetListAsync(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ReportSubtitleGetCount(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> ReportSubtitleGetCountAsync(ServicePredicateBuilder<DtoReportSubtitle> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoReportSubtitle> ReportSubtitleAddAsync(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoReportSubtitle> ReportSubtitleEditAsync(DtoReportSubtitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ReportSubtitleDelete(int empTypeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReportSubtitleDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ReportSubtitleDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task ReportSubtitleDeleteAsync(int empTypeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MonthSpecGetList", ReplyAction="http://tempuri.org/IResourceInformationService/MonthSpecGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoMonthSpecTitle> MonthSpecGetList(ServicePredicateBuilder<DtoMonthSpecTitle> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MonthSpecGetList", ReplyAction="http://tempuri.org/IResourceInformationService/MonthSpecGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoMonthSpecTitle>> MonthSpecGetListAsync(ServicePredicateBuilder<DtoMonthSpecTitle> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MonthSpecEdit", ReplyAction="http://tempuri.org/IResourceInformationService/MonthSpecEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoMonthSpecTitle MonthSpecEdit(DtoMonthSpecTitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MonthSpecEdit", ReplyAction="http://tempuri.org/IResourceInformationService/MonthSpecEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoMonthSpecTitle> MonthSpecEditAsync(DtoMonthSpecTitle entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MonthSpecEditForList", ReplyAction="http://tempuri.org/IResourceInformationService/MonthSpecEditForListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoMonthSpecTitle> MonthSpecEditForList(List<DtoMonthSpecTitle> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MonthSpecEditForList", ReplyAction="http://tempuri.org/IResourceInformationService/MonthSpecEditForListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoMonthSpecTitle>> MonthSpecEditForListAsync(List<DtoMonthSpecTitle> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoEmployee>> EmployeeGetListAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCount(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> EmployeeGetCountAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetWithoutSecurity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetWithoutSecurityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoEmployee EmployeeGetWithoutSecurity(long cardSerialNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetWithoutSecurity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetWithoutSecurityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoEmployee> EmployeeGetWithoutSecurityAsync(long cardSerialNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> EmployeeGetCountWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformation", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoSpecialEmployeeSummeryInformation> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate,int persianYear, bool JustNoWorkCalendar);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformation", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoSpecialEmployeeSummeryInformation>> SpecialEmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCount", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SpecialEmployeeGetListSummaryInformationCount(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCount", ReplyAction="http://tempuri.org/IResourceInformationService/SpecialEmployeeGetListSummaryInformationCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> SpecialEmployeeGetListSummaryInformationCountAsync(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<int> EmployeeGetListEmployeeNumberWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPrevious", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPreviousResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPrevious", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPreviousResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoEmployeeNextAndPrevious> EmployeeGetNextAndPreviousAsync(int currentEmployeeNumber, EmployeeSortEnumeration sortField);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPreviousWithFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPreviousWithFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoEmployeeNextAndPrevious EmployeeGetNextAndPreviousWithFilter(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPreviousWithFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetNextAndPreviousWithFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoEmployeeNextAndPrevious> EmployeeGetNextAndPreviousWithFilterAsync(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetWorkProgram", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetWorkProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetWorkProgram", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetWorkProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetWorkProgramAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedData", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedData(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedData", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithConfig", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithConfigResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithConfig", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetDayRelatedDataWithConfigResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetShiftTypeSumWithConfig", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetShiftTypeSumWithConfigResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DtoSumOfShiftType EmployeeGetShiftTypeSumWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetShiftTypeSumWithConfig", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetShiftTypeSumWithConfigResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<DtoSumOfShiftType> EmployeeGetShiftTypeSumWithConfigAsync(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumber", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumber", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<int>> EmployeeGetListForEmployeeNumberAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeAdd", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeAdd(DtoEmployee entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeAdd", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmployeeAddAsync(DtoEmployee entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeEdit(DtoEmployee entity, int? logId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmployeeEditAsync(DtoEmployee entity, int? logId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForOversLimitationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeOversLimitation> EmployeeGetListForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate);
    }
}
