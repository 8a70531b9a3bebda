#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.EmployeeLists.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;

    public partial interface IResourceInformationService {

        /// <summary>
        /// Only the Task form of this operation is declared. It is still request-reply, not
        /// one-way, because it carries a ReplyAction. The returned task therefore completes only
        /// when the service answers, and a service fault faults the task instead of being lost.
        /// shiftChangeDate is an int, not a DateTime, so no kind or offset travels with it and the
        /// value reaches the service exactly as given. dayCount is not range-checked here either,
        /// so zero or a negative count is sent unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnel", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnelResponse")]
        System.Threading.Tasks.Task EmployeeChangeShiftForOnlySelfPersonnelAsync(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        /// <summary>
        /// The service dispatches on the Action string, not on the C# method name. Renaming this
        /// method leaves the wire contract unchanged, but editing the Action or ReplyAction string
        /// breaks dispatch. The method and its Async twin must keep identical strings so both map
        /// to the one service operation. Parameter names become message element names, so renaming
        /// date or groupNumbers also changes the wire format. Each group number is a short, which
        /// limits it to -32768..32767. A null list and an empty list are sent differently.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDateResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInGroupAtDate(System.DateTime date, System.Collections.Generic.List<short> groupNumbers);

        /// <summary>
        /// This is the Task twin of EmployeeGetListForEmployeeInGroupAtDate and sends the same
        /// message. Awaiting it keeps the calling thread free, while the synchronous form blocks it
        /// for the whole round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInGroupAtDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForEmployeeInGroupAtDateAsync(System.DateTime date, System.Collections.Generic.List<short> groupNumbers);

        /// <summary>
        /// The generic argument of ServicePredicateBuilder is part of the serialized type. A
        /// builder over a different DTO is a compile error here, not a runtime mismatch.
        /// shiftNumber and date are sent unchecked.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDateResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInShiftAtDate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, int shiftNumber, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInShiftAtDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForEmployeeInShiftAtDateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, int shiftNumber, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListNotSysActiveAppliedResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee> EmployeeGetListNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListNotSysActiveAppliedResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee>> EmployeeGetListNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// The count and the list for the same filter are separate requests. A caller that sizes a
        /// page from this count and then fetches with EmployeeGetListNotSysActiveApplied can see
        /// different totals if rows change in between.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountNotSysActiveAppliedResponse")]
        int EmployeeGetCountNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountNotSysActiveAppliedResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveAppliedResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationNotSysActiveAppliedResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This method returns the same DTO type as
        /// EmployeeGetListSummaryInformationNotSysActiveApplied. The difference is that its
        /// predicate is built over DtoEmployeeSummaryInformation instead of DtoEmployee. A caller
        /// chooses between the two by which DTO its filter is expressed on.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The list and EmployeeGetCountForSysActive share a predicate type but run as separate
        /// requests, so a count and a later list may not match.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForSysActiveResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> EmployeeGetListForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForSysActiveResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive>> EmployeeGetListForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForSysActiveResponse")]
        int EmployeeGetCountForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForSysActiveResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This save sends every item in full. EmployeeBulkSaveForSysActive, by contrast, sends
        /// only a predicate and field values. The whole list travels in one message, so a long list
        /// is limited by the binding's maximum message size rather than split into smaller calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForSysActiveResponse")]
        bool EmployeeSaveForSysActive(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForSysActiveResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForSysActiveAsync(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> itemsForSave);

        /// <summary>
        /// Every value in fieldAndValueForUpdate is typed object, so the serializer must know each
        /// value's runtime type to write it. A value of a type it does not know makes the call fail
        /// on the client during serialization, before anything is sent. The key is a plain string,
        /// so a misspelt field name still compiles; at most the service can reject it. A list of
        /// pairs also allows duplicate keys, and all of them are sent in list order. The rows to
        /// update are chosen by the predicate on the service side, not listed by the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForSysActiveResponse")]
        bool EmployeeBulkSaveForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForSysActiveResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListWithNoFilterResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee> EmployeeGetListWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListWithNoFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee>> EmployeeGetListWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// The count's predicate is over DtoEmployeeSummaryInformation, while
        /// EmployeeGetCountWithNoFilter takes one over DtoEmployee. A caller must pick the count
        /// whose predicate type matches the list it pairs with.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilterResponse")]
        int EmployeeGetCountWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithSummaryPredicateWithNoFilterResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The predicate is over DtoEmployee. It pairs with EmployeeGetListWithNoFilter as a
        /// separate request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithNoFilterResponse")]
        int EmployeeGetCountWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountWithNoFilterResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// Only employee numbers come back, which keeps the reply far smaller than the full DTO
        /// lists for the same predicate. The predicate here is over DtoEmployee.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilterResponse")]
        System.Collections.Generic.List<int> EmployeeGetListForEmployeeNumberWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeNumberWithNoFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetListForEmployeeNumberWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This returns the same List&lt;int&gt; shape as
        /// EmployeeGetListForEmployeeNumberWithNoFilter. The predicate, however, is over
        /// DtoEmployeeSummaryInformation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterResponse")]
        System.Collections.Generic.List<int> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The predicate is over DtoEmployee, while
        /// EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter takes one over
        /// DtoEmployeeSummaryInformation. Both return the same summary DTO.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilterResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithNoFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The list and its count, EmployeeGetCountForIsCut, take the same predicate type but are
        /// separate requests with no shared snapshot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsCut", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsCutResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsCut", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsCutResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeIsCut>> EmployeeGetListForIsCutAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsCut", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsCutResponse")]
        int EmployeeGetCountForIsCut(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsCut", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsCutResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForIsCutAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This save takes a single entity, unlike the SysActive and Device saves, which take
        /// lists. Saving n rows costs n round trips, each returning its own bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsCut", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsCutResponse")]
        bool EmployeeSaveForIsCut(SharedConcepts.Dto.DtoEmployeeIsCut entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsCut", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsCutResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForIsCutAsync(SharedConcepts.Dto.DtoEmployeeIsCut entity);

        /// <summary>
        /// As with the IsCut pair, the list and EmployeeGetCountForReemployment are independent
        /// round trips and can disagree if data changes between them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForReemployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForReemploymentResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForReemployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForReemploymentResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeReemployment>> EmployeeGetListForReemploymentAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForReemployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForReemploymentResponse")]
        int EmployeeGetCountForReemployment(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForReemployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForReemploymentResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForReemploymentAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// Like EmployeeSaveForIsCut, this saves one entity per call and reports through the
        /// returned bool. A service failure arrives as a fault instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForReemployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForReemploymentResponse")]
        bool EmployeeSaveForReemployment(SharedConcepts.Dto.DtoEmployeeReemployment entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForReemployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForReemploymentResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForReemploymentAsync(SharedConcepts.Dto.DtoEmployeeReemployment entity);

        /// <summary>
        /// The three enumeration parameters are serialized by member name. A value with no named
        /// member, such as an integer cast to the enum, fails to serialize on the client. The
        /// predicate here is over DtoEmployeeSummaryInformation, not DtoEmployee.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDeviceForTemplate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDeviceForTemplateResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> EmployeeGetListForDeviceForTemplate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDeviceForTemplate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDeviceForTemplateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice>> EmployeeGetListForDeviceForTemplateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        /// <summary>
        /// This count takes the same four arguments as EmployeeGetListForDeviceForTemplate. The two
        /// are separate round trips, so nothing here ties them to one snapshot. A count taken
        /// before a list can disagree with it if data changes in between.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDeviceForTemplate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDeviceForTemplateResponse")]
        int EmployeeGetCountForDeviceForTemplate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDeviceForTemplate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDeviceForTemplateResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForDeviceForTemplateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard);

        /// <summary>
        /// The predicate is over DtoEmployeeSummaryInformation. It pairs with
        /// EmployeeGetCountForDevice, which is a separate request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDeviceResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForDeviceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice>> EmployeeGetListForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDeviceResponse")]
        int EmployeeGetCountForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForDeviceResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The full items are sent in one message. Compare EmployeeBulkSaveForDevice, which sends a
        /// predicate plus field values instead of rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForDeviceResponse")]
        bool EmployeeSaveForDevice(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForDeviceResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForDeviceAsync(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> itemsForSave);

        /// <summary>
        /// The same rules as EmployeeBulkSaveForSysActive apply here. Each object value needs a
        /// runtime type the serializer knows, or the call fails before sending. String keys are not
        /// checked at compile time, and duplicate keys are all sent in order. The difference is
        /// that the predicate is built over DtoEmployeeSummaryInformation rather than DtoEmployee,
        /// so a builder made for the SysActive bulk save cannot be reused here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForDeviceResponse")]
        bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForDeviceResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        /// <summary>
        /// A single employeeNumber selects the data. The whole DtoEmployeeFileList returns in one
        /// reply, bounded by the binding's message size limit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetFilesAndEmailInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetFilesAndEmailInfoResponse")]
        SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetFilesAndEmailInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetFilesAndEmailInfoResponse")]
        System.Threading.Tasks.Task<SharedConcepts.Dto.DtoEmployeeFileList> EmployeeFileGetFilesAndEmailInfoAsync(int employeeNumber);

        /// <summary>
        /// The reply arrives as a single buffered message. Whatever DtoEmployeeFileInfo carries is
        /// therefore capped by the binding's maximum received message size. fileName is sent
        /// exactly as given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetEmployeeFile", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetEmployeeFileResponse")]
        SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetEmployeeFile", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileGetEmployeeFileResponse")]
        System.Threading.Tasks.Task<SharedConcepts.Dto.DtoEmployeeFileInfo> EmployeeFileGetEmployeeFileAsync(string fileName);

        /// <summary>
        /// This operation returns void but carries a ReplyAction, so it is not one-way. The
        /// synchronous call blocks until the service replies, and a failure on the service surfaces
        /// to the caller as a fault. Success is known only from the absence of a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileSendFileByEmail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileSendFileByEmailResponse")]
        void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileSendFileByEmail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeFileSendFileByEmailResponse")]
        System.Threading.Tasks.Task EmployeeFileSendFileByEmailAsync(string fileName, string messageSubject, string messageBody);

        /// <summary>
        /// Like EmployeeFileSendFileByEmail, this is a void request-reply operation. The caller
        /// waits for the reply, and the only failure signal is a fault. fileName is sent as given;
        /// null and an empty string are distinct on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDeleteFile", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDeleteFileResponse")]
        void EmployeeDeleteFile(string fileName);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDeleteFile", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDeleteFileResponse")]
        System.Threading.Tasks.Task EmployeeDeleteFileAsync(string fileName);

        /// <summary>
        /// The Action string follows the method name even though this name does not start with
        /// Employee. Dispatch uses the string, so renaming the method alone has no effect on the
        /// wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LogEmployeeForEditInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LogEmployeeForEditInfoResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LogEmployeeForEditInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LogEmployeeForEditInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeInfoForEdit>> LogEmployeeForEditInfoAsync(int employeeNumber);

        /// <summary>
        /// field is an enumeration and serializes by member name, so a value with no named member
        /// fails on the client. date carries its DateTimeKind on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetStatisticsResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeStatistics> EmployeeGetStatistics(SharedConcepts.DalnoroDefinitions.EmployeeStatisticsFieldEnumeration field, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetStatisticsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeStatistics>> EmployeeGetStatisticsAsync(SharedConcepts.DalnoroDefinitions.EmployeeStatisticsFieldEnumeration field, System.DateTime date);

        /// <summary>
        /// Section numbers are int, while group numbers in EmployeeGetListForEmployeeInGroupAtDate
        /// are short. A list built for one cannot be passed to the other without conversion. The
        /// result type is DtoLogEmployeeSummaryInformation, not DtoEmployeeSummaryInformation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInSection", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInSectionResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployeeInSection(System.DateTime date, System.Collections.Generic.List<int> sectionNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInSection", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployeeInSectionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForEmployeeInSectionAsync(System.DateTime date, System.Collections.Generic.List<int> sectionNumbers);

        /// <summary>
        /// Only a date is sent, with no predicate. Its DateTimeKind travels with it, so a Local
        /// value includes the client's offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmploymentResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployment(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmployment", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmploymentResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForEmploymentAsync(System.DateTime date);

        /// <summary>
        /// Nothing in the contract requires startDate to be before endDate. Both dates are sent as
        /// given, and each carries its DateTimeKind. A Local value goes out with the client's UTC
        /// offset, so the same wall-clock time can compare differently on the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInIntervalResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInInterval(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo>> EmployeeGetListForNotEmployeeInIntervalAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// This is the single-date form of EmployeeGetListForNotEmployeeInInterval. It returns the
        /// same DtoIsCutPersonelInfo type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInDateResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInDate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForNotEmployeeInDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo>> EmployeeGetListForNotEmployeeInDateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date);

        /// <summary>
        /// Unlike the AtDate variant, this takes only a predicate over DtoViewLogEmployee and no
        /// date.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee> EmployeeGetListForLogEmployee(ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        /// <summary>
        /// Here date comes before the predicate. EmployeeGetListForEmployeeInShiftAtDate uses the
        /// opposite order, so positional calls must follow each signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeAtDateResponse")]
        System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee> EmployeeGetListForLogEmployeeAtDate(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeAtDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAtDateAsync(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        /// <summary>
        /// Dalnoro.SharedConcepts and SharedConcepts name the same namespace here, because the
        /// interface sits inside the Dalnoro namespace. The date is sent first, with its
        /// DateTimeKind.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationAtDate(System.DateTime date, ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationAtDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForLogEmployeeSummaryInformationAtDateAsync(System.DateTime date, ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> predicate);

        /// <summary>
        /// The predicate is over DtoViewLogEmployee even though the result is
        /// DtoLogEmployeeSummaryInformation. In
        /// EmployeeGetListForLogEmployeeSummaryInformationAtDate, by contrast, the predicate type
        /// matches the result type. A builder made for one of these two methods does not fit the
        /// other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateAsync(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate);
    }
}
