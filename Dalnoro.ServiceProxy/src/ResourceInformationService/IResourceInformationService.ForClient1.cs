#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System.ServiceModel;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.Dto.DtoCustomer;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.WorkflowDefinitions;
    using Dalnoro.SharedConcepts.WorkflowDto;

    public partial interface IResourceInformationService {

        /// <summary>
        /// Each operation is declared twice, once blocking and once returning a Task. WCF merges a
        /// method X and a method XAsync into one operation because they share a name. For that
        /// merge, both attributes must carry identical Action and ReplyAction strings. If only one
        /// copy is edited, WCF throws an InvalidOperationException when the contract is loaded. The
        /// service uses the Action string to pick the method it runs, so the string must match the
        /// service's contract character for character. A void operation like this one is still
        /// request-reply, because IsOneWay is left at false. The caller waits for the reply, and a
        /// fault from the service comes back as an exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSaveLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSaveLogoResponse")]
        void ParamFileSaveLogo(Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo entity);

        /// <summary>
        /// The Task-returning twin sends the same request message as the blocking form. Its Task
        /// completes when the reply arrives, and a fault is raised when the Task is awaited. The
        /// parameter must keep the name entity, because WCF writes parameter names as element names
        /// in the message body. Renaming it on one side changes the message the other side expects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSaveLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSaveLogoResponse")]
        System.Threading.Tasks.Task ParamFileSaveLogoAsync(Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo entity);

        /// <summary>
        /// All branchCodes travel in one request, and all results come back in one reply. Nothing
        /// in this contract promises one result per code or results in the same order as the codes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogo(System.Collections.Generic.List<int> branchCodes);

        /// <summary>
        /// The async twin keeps the single List&lt;int&gt; parameter under the same name and
        /// returns the same list type wrapped in a Task.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoAsync(System.Collections.Generic.List<int> branchCodes);

        /// <summary>
        /// This operation has the same parameter and result types as ParamFileGetLogo. The two are
        /// told apart on the wire only by their Action strings. WCF refuses a contract in which two
        /// different operations share an Action, so these strings must stay distinct from
        /// ParamFileGetLogo's.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogoWithoutSecurity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogoWithoutSecurityResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogoWithoutSecurity(System.Collections.Generic.List<int> branchCodes);

        /// <summary>
        /// The async twin repeats the WithoutSecurity Action, not the ParamFileGetLogo one. Pasting
        /// the neighbouring attribute here would break both the pairing and the uniqueness of
        /// Actions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogoWithoutSecurity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLogoWithoutSecurityResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoWithoutSecurityAsync(System.Collections.Generic.List<int> branchCodes);

        /// <summary>
        /// The holding logo comes back as a raw byte array in the reply body. Its size counts
        /// against the binding's maximum message size and array-length quotas. A logo larger than
        /// those limits fails when the client reads the reply, not on the service side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetHoldingLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetHoldingLogoResponse")]
        byte[] ParamFileGetHoldingLogo();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetHoldingLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetHoldingLogoResponse")]
        System.Threading.Tasks.Task<byte[]> ParamFileGetHoldingLogoAsync();

        /// <summary>
        /// The same quotas apply in the other direction. The whole array is written into the
        /// request, so the service's receive limits decide how large a logo can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateHoldingLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateHoldingLogoResponse")]
        void ParamFileUpdateHoldingLogo(byte[] logo);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateHoldingLogo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateHoldingLogoResponse")]
        System.Threading.Tasks.Task ParamFileUpdateHoldingLogoAsync(byte[] logo);

        /// <summary>
        /// This returns DtoDalnoroConfig, the same type that the logging configuration operations
        /// below read and write.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetDalnoroConfig", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetDalnoroConfigResponse")]
        Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetDalnoroConfig", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetDalnoroConfigResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetDalnoroConfigAsync();

        /// <summary>
        /// This operation reads into DtoDalnoroConfig, the type that ParamFileGetDalnoroConfig also
        /// returns. It does not use a separate logging type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLoggingConfiguration", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLoggingConfigurationResponse")]
        Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetLoggingConfiguration();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLoggingConfiguration", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetLoggingConfigurationResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetLoggingConfigurationAsync();

        /// <summary>
        /// The config is serialized into the request. Any change the service makes to it is not
        /// seen by the caller, because the reply carries no value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateLoggingConfiguration", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateLoggingConfigurationResponse")]
        void ParamFileUpdateLoggingConfiguration(Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig config);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateLoggingConfiguration", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileUpdateLoggingConfigurationResponse")]
        System.Threading.Tasks.Task ParamFileUpdateLoggingConfigurationAsync(Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig config);

        /// <summary>
        /// This takes no arguments, and the whole statistics list comes back in one reply. The
        /// binding's message size quota therefore bounds how many rows can be returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLoggingStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLoggingStatisticsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLoggingStatistics> GetLoggingStatistics();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLoggingStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLoggingStatisticsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLoggingStatistics>> GetLoggingStatisticsAsync();

        /// <summary>
        /// The DateTime is written with its Kind. A Utc value gets a Z suffix, a Local value gets
        /// the client's offset, and an Unspecified value gets neither. The Kind of the value passed
        /// therefore decides how the service reads the instant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GeneralChangeKardexStartDateForAllBranches", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GeneralChangeKardexStartDateForAllBranchesResponse")]
        void GeneralChangeKardexStartDateForAllBranches(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GeneralChangeKardexStartDateForAllBranches", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GeneralChangeKardexStartDateForAllBranchesResponse")]
        System.Threading.Tasks.Task GeneralChangeKardexStartDateForAllBranchesAsync(System.DateTime date);

        /// <summary>
        /// This takes no arguments and returns a single DTO.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetSoftwareInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetSoftwareInformationResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation GetSoftwareInformation();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetSoftwareInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetSoftwareInformationResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation> GetSoftwareInformationAsync();

        /// <summary>
        /// Nothing is returned, so returning normally is the only success signal. A rejected
        /// subscription code can reach the caller only as a fault, raised here as an exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CheckSubscriptionCode", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CheckSubscriptionCodeResponse")]
        void CheckSubscriptionCode(string subscriptionCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CheckSubscriptionCode", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CheckSubscriptionCodeResponse")]
        System.Threading.Tasks.Task CheckSubscriptionCodeAsync(string subscriptionCode);

        /// <summary>
        /// Although void and argument-less, this call is request-reply. The caller blocks until the
        /// service answers or the send timeout of the binding expires.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCache", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCacheResponse")]
        void ResetCache();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCache", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCacheResponse")]
        System.Threading.Tasks.Task ResetCacheAsync();

        /// <summary>
        /// oldkey and newKey are nullable and may be sent as null. Their spellings, including the
        /// lower-case k in oldkey, become element names in the message body. Renaming either one
        /// here changes the message, so both sides must change together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCacheById", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCacheByIdResponse")]
        void ResetCacheById(Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration cacheType, System.Nullable<long> oldkey, System.Nullable<long> newKey);

        /// <summary>
        /// The async twin must keep the same three parameters, with the same names and in the same
        /// order, as ResetCacheById.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCacheById", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ResetCacheByIdResponse")]
        System.Threading.Tasks.Task ResetCacheByIdAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration cacheType, System.Nullable<long> oldkey, System.Nullable<long> newKey);

        /// <summary>
        /// A batch of messages goes in one request, and a list of send results comes back. This
        /// contract alone does not promise one result per message or results in the same order as
        /// the messages.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMessage", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMessageResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult> SendMessage(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMessage", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMessageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult>> SendMessageAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        /// <summary>
        /// The feedback DTO is only sent. No id or other value comes back, so a failure reaches the
        /// caller only as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SaveFeedback", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SaveFeedbackResponse")]
        void SaveFeedback(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SaveFeedback", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SaveFeedbackResponse")]
        System.Threading.Tasks.Task SaveFeedbackAsync(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData);

        /// <summary>
        /// The saved entity is a new object deserialized from the reply. The instance passed in is
        /// serialized and never updated, so a caller that needs values set by the service must use
        /// the return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeSaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoPartTime PartTimeSave(Dalnoro.SharedConcepts.Dto.DtoPartTime entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeSaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPartTime> PartTimeSaveAsync(Dalnoro.SharedConcepts.Dto.DtoPartTime entity);

        /// <summary>
        /// This takes only the id and returns nothing. A caller learns of a failed delete only
        /// through a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeDeleteResponse")]
        void PartTimeDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeDeleteResponse")]
        System.Threading.Tasks.Task PartTimeDeleteAsync(int id);

        /// <summary>
        /// PartTimeGetList and PartTimeGetCount take the same predicate type, so one built
        /// predicate can be sent to both. The predicate is serialized into the request, so its type
        /// must stay serializable by WCF.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTime> PartTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTime>> PartTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        /// <summary>
        /// The count is returned as an int, so it cannot report more than int.MaxValue matches.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetCountResponse")]
        int PartTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeGetCountResponse")]
        System.Threading.Tasks.Task<int> PartTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        /// <summary>
        /// The predicate here is built over DtoEmployee, not over the row type that comes back,
        /// DtoPartTimeKarkard. persianYear and persianMonth are plain ints, and this contract
        /// checks no range on them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeKarkerd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeKarkerdResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkard> PartTimeKarkerd(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int persianYear, int persianMonth);

        /// <summary>
        /// The async twin keeps the three parameters in the same order: predicate, persianYear,
        /// persianMonth.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeKarkerd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PartTimeKarkerdResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkard>> PartTimeKarkerdAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int persianYear, int persianMonth);

        /// <summary>
        /// The Radeh list and count operations take the same predicate type over DtoRadeh.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRadeh>> RadehGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        /// <summary>
        /// The count is an int and takes the same predicate type as RadehGetList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetCountResponse")]
        int RadehGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehGetCountResponse")]
        System.Threading.Tasks.Task<int> RadehGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        /// <summary>
        /// The stored DtoRadeh comes back in the reply. The argument passed in is not updated by
        /// the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoRadeh RadehAdd(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehAddAsync(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        /// <summary>
        /// RadehEdit returns the edited entity. LocationEdit, ReceptionEdit and AttendanceEdit
        /// return only a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoRadeh RadehEdit(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehEditAsync(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        /// <summary>
        /// The key is sent under the name gateNumber, and that name, not id, is the element name on
        /// the wire. It must stay in step with the service's parameter name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehDeleteResponse")]
        void RadehDelete(int gateNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/RadehDeleteResponse")]
        System.Threading.Tasks.Task RadehDeleteAsync(int gateNumber);

        /// <summary>
        /// The three ForEmployeeInDate operations take the same three arguments in the same order.
        /// date is nullable and may be sent as null. employeeNumber is a plain int and is always
        /// sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListForEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListForEmployeeInDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetListForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListForEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListForEmployeeInDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        /// <summary>
        /// The arguments are the same as in NotificationGetListForEmployeeInDate. The reply carries
        /// DtoNotificationSummaryInfo rows instead of full DtoNotification objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        /// <summary>
        /// This counts over the same predicate, employee number and nullable date as the two list
        /// operations above. It returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCountForEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCountForEmployeeInDateResponse")]
        int NotificationGetCountForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCountForEmployeeInDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCountForEmployeeInDateResponse")]
        System.Threading.Tasks.Task<int> NotificationGetCountForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        /// <summary>
        /// The unscoped notification operations take only the predicate, with no employee number
        /// and no date.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        /// <summary>
        /// The summary form of NotificationGetList takes the same predicate and returns
        /// DtoNotificationSummaryInfo rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetListSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        /// <summary>
        /// This is the count for the unscoped predicate, with the same argument as
        /// NotificationGetList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCountResponse")]
        int NotificationGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationGetCountResponse")]
        System.Threading.Tasks.Task<int> NotificationGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        /// <summary>
        /// hasAttachment travels as its own argument beside the entity, not as a member of it. The
        /// saved DtoNotification comes back in the reply, and the instance passed in is left
        /// unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationSaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoNotification NotificationSave(Dalnoro.SharedConcepts.Dto.DtoNotification entity, bool hasAttachment);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationSaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationSaveAsync(Dalnoro.SharedConcepts.Dto.DtoNotification entity, bool hasAttachment);

        /// <summary>
        /// This deletes by notificationId and returns nothing, so failure is visible only as a
        /// fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationDeleteResponse")]
        void NotificationDelete(int notificationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/NotificationDeleteResponse")]
        System.Threading.Tasks.Task NotificationDeleteAsync(int notificationId);

        /// <summary>
        /// EzReason has only read operations in this contract: a list and a count, both over a
        /// DtoEzReason predicate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason>> EzReasonGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        /// <summary>
        /// The count takes the same predicate type as EzReasonGetList and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetCountResponse")]
        int EzReasonGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EzReasonGetCountResponse")]
        System.Threading.Tasks.Task<int> EzReasonGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        /// <summary>
        /// The filter and the sort list are separate arguments. The sorts are sent as a list, so
        /// the order of its entries is the order the service receives them in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetAction", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetActionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetAction(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetAction", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetActionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        /// <summary>
        /// ServOpinionsSave returns nothing. SurveyServAdd and SurveyServEdit, by contrast, return
        /// the stored entity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServOpinionsSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServOpinionsSaveResponse")]
        void ServOpinionsSave(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServOpinionsSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServOpinionsSaveResponse")]
        System.Threading.Tasks.Task ServOpinionsSaveAsync(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        /// <summary>
        /// isActive is a plain bool, not a nullable one, so every call selects one of the two
        /// values. SurveyServGetCount takes the same flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServGetList(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ>> SurveyServGetListAsync(bool isActive);

        /// <summary>
        /// This takes no arguments, unlike the other SurveyServ reads, which require isActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyStatisticsServGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyStatisticsServGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics> SurveyStatisticsServGetList();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyStatisticsServGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyStatisticsServGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics>> SurveyStatisticsServGetListAsync();

        /// <summary>
        /// The count takes the same isActive flag as SurveyServGetList and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetCountResponse")]
        int SurveyServGetCount(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServGetCountResponse")]
        System.Threading.Tasks.Task<int> SurveyServGetCountAsync(bool isActive);

        /// <summary>
        /// The stored DtoSurveyServ comes back in the reply. The argument passed in is not updated.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServAdd(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServAddAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        /// <summary>
        /// SurveyServEdit returns the edited entity from the reply, not a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServEdit(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServEditAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        /// <summary>
        /// This deletes by id and returns nothing, so failure is visible only as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServDeleteResponse")]
        void SurveyServDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SurveyServDeleteResponse")]
        System.Threading.Tasks.Task SurveyServDeleteAsync(int id);

        /// <summary>
        /// The list operations for Location, Reception, Attendance and Person take a filter, a
        /// CurrentPageInfo and a list of SortInfo entries. The matching count operations take only
        /// the filter. Because neither paging nor sorting is sent with a count, the count cannot
        /// depend on them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationGetList(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation>> LocationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        /// <summary>
        /// Only the filter is sent here. Pass the same LocationFilter as the list call to count the
        /// rows that call pages through.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetCountResponse")]
        int LocationGetCount(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationGetCountResponse")]
        System.Threading.Tasks.Task<int> LocationGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        /// <summary>
        /// LocationAdd returns the stored DtoLocation built from the reply. The instance passed in
        /// stays as it was.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoLocation LocationAdd(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationAddAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        /// <summary>
        /// LocationEdit reports only a bool. The caller's own instance is not changed by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationEditResponse")]
        bool LocationEdit(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationEditResponse")]
        System.Threading.Tasks.Task<bool> LocationEditAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        /// <summary>
        /// LocationDelete returns a bool, so an outcome can be reported without a fault, unlike the
        /// void deletes above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationDeleteResponse")]
        bool LocationDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/LocationDeleteResponse")]
        System.Threading.Tasks.Task<bool> LocationDeleteAsync(int id);

        /// <summary>
        /// The whole list of DtoEmpLoc entries goes in one request, and nothing is returned. The
        /// binding's message size quota bounds how many entries can be sent at once.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/InsertEmpLoc", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/InsertEmpLocResponse")]
        void InsertEmpLoc(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/InsertEmpLoc", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/InsertEmpLocResponse")]
        System.Threading.Tasks.Task InsertEmpLocAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        /// <summary>
        /// The ids go as one List&lt;int&gt;, and the reply is a single flat list of DtoEmpLoc.
        /// Nothing in this contract groups the results by id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLocationAuthorizedEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLocationAuthorizedEmployeeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> GetLocationAuthorizedEmployee(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLocationAuthorizedEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetLocationAuthorizedEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc>> GetLocationAuthorizedEmployeeAsync(System.Collections.Generic.List<int> ids);

        /// <summary>
        /// Reception follows the same shape as Location: a filter, page info and sorts for the
        /// list, and the filter alone for the count.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoReception> ReceptionGetList(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ReceptionSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoReception>> ReceptionGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ReceptionSortEnumeration>> sorts);

        /// <summary>
        /// Only the filter is sent, so the count is unaffected by the page and sort passed to
        /// ReceptionGetList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetCountResponse")]
        int ReceptionGetCount(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionGetCountResponse")]
        System.Threading.Tasks.Task<int> ReceptionGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter);

        /// <summary>
        /// The stored DtoReception comes back in the reply. The argument passed in is not updated.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoReception ReceptionAdd(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoReception> ReceptionAddAsync(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        /// <summary>
        /// ReceptionEdit returns a bool, not the edited entity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionEditResponse")]
        bool ReceptionEdit(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionEditResponse")]
        System.Threading.Tasks.Task<bool> ReceptionEditAsync(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        /// <summary>
        /// ReceptionDelete returns a bool and takes the id as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionDeleteResponse")]
        bool ReceptionDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ReceptionDeleteResponse")]
        System.Threading.Tasks.Task<bool> ReceptionDeleteAsync(int id);

        /// <summary>
        /// Attendance uses the same list shape: an AttendanceFilter, a CurrentPageInfo and a list
        /// of SortInfo over AttendanceSortEnumeration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendance> AttendanceGetList(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.AttendanceSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendance>> AttendanceGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.AttendanceSortEnumeration>> sorts);

        /// <summary>
        /// Only the filter is sent, so the count does not depend on page or sort.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetCountResponse")]
        int AttendanceGetCount(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceGetCountResponse")]
        System.Threading.Tasks.Task<int> AttendanceGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter);

        /// <summary>
        /// The stored DtoAttendance comes back in the reply. The argument passed in is not updated.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoAttendance AttendanceAdd(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoAttendance> AttendanceAddAsync(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        /// <summary>
        /// AttendanceEdit returns a bool, not the edited entity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceEditResponse")]
        bool AttendanceEdit(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceEditResponse")]
        System.Threading.Tasks.Task<bool> AttendanceEditAsync(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        /// <summary>
        /// AttendanceDelete returns a bool and takes the id as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceDeleteResponse")]
        bool AttendanceDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/AttendanceDeleteResponse")]
        System.Threading.Tasks.Task<bool> AttendanceDeleteAsync(int id);

        /// <summary>
        /// Person uses the same list shape as Location, Reception and Attendance, with PersonFilter
        /// and PersonSortEnumeration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPerson> PersonGetList(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.PersonSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPerson>> PersonGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.PersonSortEnumeration>> sorts);
    }
}
