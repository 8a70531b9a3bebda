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

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileSaveLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileSaveLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ParamFileSaveLogo(Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileSaveLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileSaveLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ParamFileSaveLogoAsync(Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogo(System.Collections.Generic.List<int> branchCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoAsync(System.Collections.Generic.List<int> branchCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetLogoWithoutSecurity", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetLogoWithoutSecurityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogoWithoutSecurity(System.Collections.Generic.List<int> branchCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetLogoWithoutSecurity", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetLogoWithoutSecurityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoWithoutSecurityAsync(System.Collections.Generic.List<int> branchCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetHoldingLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetHoldingLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        byte[] ParamFileGetHoldingLogo();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetHoldingLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetHoldingLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<byte[]> ParamFileGetHoldingLogoAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileUpdateHoldingLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileUpdateHoldingLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ParamFileUpdateHoldingLogo(byte[] logo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileUpdateHoldingLogo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileUpdateHoldingLogoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ParamFileUpdateHoldingLogoAsync(byte[] logo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetDalnoroConfig", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetDalnoroConfigResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetDalnoroConfig", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetDalnoroConfigResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetDalnoroConfigAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetLoggingConfiguration", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetLoggingConfigurationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetLoggingConfiguration();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetLoggingConfiguration", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetLoggingConfigurationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetLoggingConfigurationAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileUpdateLoggingConfiguration", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileUpdateLoggingConfigurationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ParamFileUpdateLoggingConfiguration(Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileUpdateLoggingConfiguration", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileUpdateLoggingConfigurationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ParamFileUpdateLoggingConfigurationAsync(Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetLoggingStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/GetLoggingStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLoggingStatistics> GetLoggingStatistics();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetLoggingStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/GetLoggingStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLoggingStatistics>> GetLoggingStatisticsAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GeneralChangeKardexStartDateForAllBranches", ReplyAction="http://tempuri.org/IResourceInformationService/GeneralChangeKardexStartDateForAllBranchesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void GeneralChangeKardexStartDateForAllBranches(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GeneralChangeKardexStartDateForAllBranches", ReplyAction="http://tempuri.org/IResourceInformationService/GeneralChangeKardexStartDateForAllBranchesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task GeneralChangeKardexStartDateForAllBranchesAsync(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetSoftwareInformation", ReplyAction="http://tempuri.org/IResourceInformationService/GetSoftwareInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation GetSoftwareInformation();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetSoftwareInformation", ReplyAction="http://tempuri.org/IResourceInformationService/GetSoftwareInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation> GetSoftwareInformationAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CheckSubscriptionCode", ReplyAction="http://tempuri.org/IResourceInformationService/CheckSubscriptionCodeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckSubscriptionCode(string subscriptionCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CheckSubscriptionCode", ReplyAction="http://tempuri.org/IResourceInformationService/CheckSubscriptionCodeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task CheckSubscriptionCodeAsync(string subscriptionCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ResetCache", ReplyAction="http://tempuri.org/IResourceInformationService/ResetCacheResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ResetCache();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ResetCache", ReplyAction="http://tempuri.org/IResourceInformationService/ResetCacheResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ResetCacheAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ResetCacheById", ReplyAction="http://tempuri.org/IResourceInformationService/ResetCacheByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ResetCacheById(Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration cacheType, System.Nullable<long> oldkey, System.Nullable<long> newKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ResetCacheById", ReplyAction="http://tempuri.org/IResourceInformationService/ResetCacheByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ResetCacheByIdAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration cacheType, System.Nullable<long> oldkey, System.Nullable<long> newKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SendMessage", ReplyAction="http://tempuri.org/IResourceInformationService/SendMessageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult> SendMessage(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SendMessage", ReplyAction="http://tempuri.org/IResourceInformationService/SendMessageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult>> SendMessageAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SaveFeedback", ReplyAction="http://tempuri.org/IResourceInformationService/SaveFeedbackResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SaveFeedback(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SaveFeedback", ReplyAction="http://tempuri.org/IResourceInformationService/SaveFeedbackResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SaveFeedbackAsync(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeSave", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoPartTime PartTimeSave(Dalnoro.SharedConcepts.Dto.DtoPartTime entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeSave", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPartTime> PartTimeSaveAsync(Dalnoro.SharedConcepts.Dto.DtoPartTime entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeDelete", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void PartTimeDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeDelete", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task PartTimeDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTime> PartTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTime>> PartTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int PartTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> PartTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeKarkerd", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeKarkerdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkard> PartTimeKarkerd(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PartTimeKarkerd", ReplyAction="http://tempuri.org/IResourceInformationService/PartTimeKarkerdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkard>> PartTimeKarkerdAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehGetList", ReplyAction="http://tempuri.org/IResourceInformationService/RadehGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehGetList", ReplyAction="http://tempuri.org/IResourceInformationService/RadehGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRadeh>> RadehGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/RadehGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int RadehGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/RadehGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> RadehGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehAdd", ReplyAction="http://tempuri.org/IResourceInformationService/RadehAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoRadeh RadehAdd(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehAdd", ReplyAction="http://tempuri.org/IResourceInformationService/RadehAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehAddAsync(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehEdit", ReplyAction="http://tempuri.org/IResourceInformationService/RadehEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoRadeh RadehEdit(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehEdit", ReplyAction="http://tempuri.org/IResourceInformationService/RadehEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehEditAsync(Dalnoro.SharedConcepts.Dto.DtoRadeh entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehDelete", ReplyAction="http://tempuri.org/IResourceInformationService/RadehDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RadehDelete(int gateNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/RadehDelete", ReplyAction="http://tempuri.org/IResourceInformationService/RadehDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task RadehDeleteAsync(int gateNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetListForEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListForEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetListForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetListForEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListForEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfoForEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetCountForEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetCountForEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int NotificationGetCountForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetCountForEmployeeInDate", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetCountForEmployeeInDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> NotificationGetCountForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfo", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfo", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetListSummaryInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int NotificationGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> NotificationGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationSave", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoNotification NotificationSave(Dalnoro.SharedConcepts.Dto.DtoNotification entity, bool hasAttachment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationSave", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationSaveAsync(Dalnoro.SharedConcepts.Dto.DtoNotification entity, bool hasAttachment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationDelete", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void NotificationDelete(int notificationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/NotificationDelete", ReplyAction="http://tempuri.org/IResourceInformationService/NotificationDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task NotificationDeleteAsync(int notificationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EzReasonGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EzReasonGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EzReasonGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EzReasonGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason>> EzReasonGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EzReasonGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EzReasonGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EzReasonGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EzReasonGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EzReasonGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EzReasonGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetAction", ReplyAction="http://tempuri.org/IResourceInformationService/GetActionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetAction(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetAction", ReplyAction="http://tempuri.org/IResourceInformationService/GetActionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServOpinionsSave", ReplyAction="http://tempuri.org/IResourceInformationService/ServOpinionsSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ServOpinionsSave(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServOpinionsSave", ReplyAction="http://tempuri.org/IResourceInformationService/ServOpinionsSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ServOpinionsSaveAsync(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServGetList(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ>> SurveyServGetListAsync(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyStatisticsServGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyStatisticsServGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics> SurveyStatisticsServGetList();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyStatisticsServGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyStatisticsServGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics>> SurveyStatisticsServGetListAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SurveyServGetCount(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> SurveyServGetCountAsync(bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServAdd(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServAddAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServEdit(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServEditAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServDelete", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SurveyServDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SurveyServDelete", ReplyAction="http://tempuri.org/IResourceInformationService/SurveyServDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SurveyServDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/LocationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationGetList(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/LocationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation>> LocationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/LocationGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int LocationGetCount(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/LocationGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> LocationGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationAdd", ReplyAction="http://tempuri.org/IResourceInformationService/LocationAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoLocation LocationAdd(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationAdd", ReplyAction="http://tempuri.org/IResourceInformationService/LocationAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationAddAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationEdit", ReplyAction="http://tempuri.org/IResourceInformationService/LocationEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool LocationEdit(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationEdit", ReplyAction="http://tempuri.org/IResourceInformationService/LocationEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> LocationEditAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationDelete", ReplyAction="http://tempuri.org/IResourceInformationService/LocationDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool LocationDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/LocationDelete", ReplyAction="http://tempuri.org/IResourceInformationService/LocationDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> LocationDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/InsertEmpLoc", ReplyAction="http://tempuri.org/IResourceInformationService/InsertEmpLocResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void InsertEmpLoc(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/InsertEmpLoc", ReplyAction="http://tempuri.org/IResourceInformationService/InsertEmpLocResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task InsertEmpLocAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetLocationAuthorizedEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/GetLocationAuthorizedEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> GetLocationAuthorizedEmployee(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetLocationAuthorizedEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/GetLocationAuthorizedEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc>> GetLocationAuthorizedEmployeeAsync(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoReception> ReceptionGetList(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ReceptionSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoReception>> ReceptionGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ReceptionSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ReceptionGetCount(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> ReceptionGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoReception ReceptionAdd(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoReception> ReceptionAddAsync(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ReceptionEdit(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> ReceptionEditAsync(Dalnoro.SharedConcepts.Dto.DtoReception entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ReceptionDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ReceptionDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ReceptionDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> ReceptionDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceGetList", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendance> AttendanceGetList(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.AttendanceSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceGetList", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendance>> AttendanceGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.AttendanceSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int AttendanceGetCount(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> AttendanceGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceAdd", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoAttendance AttendanceAdd(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceAdd", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoAttendance> AttendanceAddAsync(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceEdit", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool AttendanceEdit(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceEdit", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> AttendanceEditAsync(Dalnoro.SharedConcepts.Dto.DtoAttendance entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceDelete", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool AttendanceDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/AttendanceDelete", ReplyAction="http://tempuri.org/IResourceInformationService/AttendanceDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> AttendanceDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PersonGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPerson> PersonGetList(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.PersonSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PersonGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPerson>> PersonGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.PersonSortEnumeration>> sorts);
    }
}
