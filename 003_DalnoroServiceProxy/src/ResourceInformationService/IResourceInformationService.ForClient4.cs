#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.4.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnel", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnelResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task EmployeeChangeShiftForOnlySelfPersonnelAsync(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInGroupAtDate(System.DateTime date, System.Collections.Generic.List<short> groupNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForEmployeeInGroupAtDateAsync(System.DateTime date, System.Collections.Generic.List<short> groupNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInShiftAtDate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, int shiftNumber, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForEmployeeInShiftAtDateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, int shiftNumber, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee> EmployeeGetListNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee>> EmployeeGetListNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> EmployeeGetListForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive>> EmployeeGetListForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForSysActive(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForSysActiveAsync(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee> EmployeeGetListWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee>> EmployeeGetListWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<int> EmployeeGetListForEmployeeNumberWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetListForEmployeeNumberWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<int> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsCut", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsCutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsCut", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsCutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeIsCut>> EmployeeGetListForIsCutAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsCut", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsCutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForIsCut(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsCut", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsCutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForIsCutAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsCut", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsCutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForIsCut(SharedConcepts.Dto.DtoEmployeeIsCut entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsCut", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsCutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForIsCutAsync(SharedConcepts.Dto.DtoEmployeeIsCut entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForReemployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForReemploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForReemployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForReemploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeReemployment>> EmployeeGetListForReemploymentAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForReemployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForReemploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForReemployment(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForReemployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForReemploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForReemploymentAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForReemployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForReemploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForReemployment(SharedConcepts.Dto.DtoEmployeeReemployment entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForReemployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForReemploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForReemploymentAsync(SharedConcepts.Dto.DtoEmployeeReemployment entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForDeviceForTemplate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForDeviceForTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> EmployeeGetListForDeviceForTemplate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForDeviceForTemplate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForDeviceForTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice>> EmployeeGetListForDeviceForTemplateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDeviceForTemplate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDeviceForTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForDeviceForTemplate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDeviceForTemplate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDeviceForTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForDeviceForTemplateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice>> EmployeeGetListForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForDevice(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForDeviceAsync(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeFileGetFilesAndEmailInfo", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeFileGetFilesAndEmailInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeFileGetFilesAndEmailInfo", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeFileGetFilesAndEmailInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SharedConcepts.Dto.DtoEmployeeFileList> EmployeeFileGetFilesAndEmailInfoAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeFileGetEmployeeFile", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeFileGetEmployeeFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeFileGetEmployeeFile", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeFileGetEmployeeFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SharedConcepts.Dto.DtoEmployeeFileInfo> EmployeeFileGetEmployeeFileAsync(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeFileSendFileByEmail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeFileSendFileByEmailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeFileSendFileByEmail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeFileSendFileByEmailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task EmployeeFileSendFileByEmailAsync(string fileName, string messageSubject, string messageBody);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeDeleteFile", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeDeleteFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeDeleteFile(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeDeleteFile", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeDeleteFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task EmployeeDeleteFileAsync(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LogEmployeeForEditInfo", ReplyAction="http://tempuri.org/IResourceInformationService/LogEmployeeForEditInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LogEmployeeForEditInfo", ReplyAction="http://tempuri.org/IResourceInformationService/LogEmployeeForEditInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeInfoForEdit>> LogEmployeeForEditInfoAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeStatistics> EmployeeGetStatistics(SharedConcepts.DalnoroDefinitions.EmployeeStatisticsFieldEnumeration field, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeStatistics>> EmployeeGetStatisticsAsync(SharedConcepts.DalnoroDefinitions.EmployeeStatisticsFieldEnumeration field, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInSection", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInSectionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployeeInSection(System.DateTime date, System.Collections.Generic.List<int> sectionNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInSection", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployeeInSectionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForEmployeeInSectionAsync(System.DateTime date, System.Collections.Generic.List<int> sectionNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployment(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmployment", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmploymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForEmploymentAsync(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInInterval(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo>> EmployeeGetListForNotEmployeeInIntervalAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInDate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForNotEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo>> EmployeeGetListForNotEmployeeInDateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee> EmployeeGetListForLogEmployee(ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee> EmployeeGetListForLogEmployeeAtDate(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAtDateAsync(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationAtDate(System.DateTime date, ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForLogEmployeeSummaryInformationAtDateAsync(System.DateTime date, ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateAsync(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);
    }
}
