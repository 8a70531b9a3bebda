namespace Dalnoro.ServiceProxy.ResourceInformationService
{
    using System.ServiceModel;

    #region Usings

    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.Dto.DtoCustomer;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.WorkflowDefinitions;
    using Dalnoro.SharedConcepts.WorkflowDto;

    #endregion

    #region ResourceInformationService WrapperProxy Generated Code

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService
    {
        public ResourceInformationServiceClient()
        {
        }
        public ResourceInformationServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }
        public ResourceInformationServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }
        public ResourceInformationServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }
        public ResourceInformationServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }
        public void ParamFileSaveLogo(Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo entity)
        {
            base.Channel.ParamFileSaveLogo(entity);
        }
        public System.Threading.Tasks.Task ParamFileSaveLogoAsync(Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileSaveLogo(entity));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogo(System.Collections.Generic.List<int> branchCodes)
        {
            return base.Channel.ParamFileGetLogo(branchCodes);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoAsync(System.Collections.Generic.List<int> branchCodes)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetLogo(branchCodes));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogoWithoutSecurity(System.Collections.Generic.List<int> branchCodes)
        {
            return base.Channel.ParamFileGetLogoWithoutSecurity(branchCodes);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoWithoutSecurityAsync(System.Collections.Generic.List<int> branchCodes)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetLogoWithoutSecurity(branchCodes));
        }
        public byte[] ParamFileGetHoldingLogo()
        {
            return base.Channel.ParamFileGetHoldingLogo();
        }
        public System.Threading.Tasks.Task<byte[]> ParamFileGetHoldingLogoAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetHoldingLogo());
        }
        public void ParamFileUpdateHoldingLogo(byte[] logo)
        {
            base.Channel.ParamFileUpdateHoldingLogo(logo);
        }
        public System.Threading.Tasks.Task ParamFileUpdateHoldingLogoAsync(byte[] logo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileUpdateHoldingLogo(logo));
        }
        public Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig()
        {
            return base.Channel.ParamFileGetDalnoroConfig();
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetDalnoroConfigAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetDalnoroConfig());
        }
        public Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetLoggingConfiguration()
        {
            return base.Channel.ParamFileGetLoggingConfiguration();
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetLoggingConfigurationAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetLoggingConfiguration());
        }
        public void ParamFileUpdateLoggingConfiguration(Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig config)
        {
            base.Channel.ParamFileUpdateLoggingConfiguration(config);
        }
        public System.Threading.Tasks.Task ParamFileUpdateLoggingConfigurationAsync(Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig config)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileUpdateLoggingConfiguration(config));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLoggingStatistics> GetLoggingStatistics()
        {
            return base.Channel.GetLoggingStatistics();
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLoggingStatistics>> GetLoggingStatisticsAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLoggingStatistics());
        }
        public void GeneralChangeKardexStartDateForAllBranches(System.DateTime date)
        {
            base.Channel.GeneralChangeKardexStartDateForAllBranches(date);
        }
        public System.Threading.Tasks.Task GeneralChangeKardexStartDateForAllBranchesAsync(System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GeneralChangeKardexStartDateForAllBranches(date));
        }
        public Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation GetSoftwareInformation()
        {
            return base.Channel.GetSoftwareInformation();
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation> GetSoftwareInformationAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSoftwareInformation());
        }
        public void CheckSubscriptionCode(string subscriptionCode)
        {
            base.Channel.CheckSubscriptionCode(subscriptionCode);
        }
        public System.Threading.Tasks.Task CheckSubscriptionCodeAsync(string subscriptionCode)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CheckSubscriptionCode(subscriptionCode));
        }
        public void ResetCache()
        {
            base.Channel.ResetCache();
        }
        public System.Threading.Tasks.Task ResetCacheAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ResetCache());
        }
        public void ResetCacheById(Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration cacheType, System.Nullable<long> oldkey, System.Nullable<long> newKey)
        {
            base.Channel.ResetCacheById(cacheType, oldkey, newKey);
        }
        public System.Threading.Tasks.Task ResetCacheByIdAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration cacheType, System.Nullable<long> oldkey, System.Nullable<long> newKey)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ResetCacheById(cacheType, oldkey, newKey));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult> SendMessage(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages)
        {
            return base.Channel.SendMessage(messages);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult>> SendMessageAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendMessage(messages));
        }
        public void SaveFeedback(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData)
        {
            base.Channel.SaveFeedback(feedbackData);
        }
        public System.Threading.Tasks.Task SaveFeedbackAsync(Dalnoro.SharedConcepts.Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SaveFeedback(feedbackData));
        }
        public Dalnoro.SharedConcepts.Dto.DtoPartTime PartTimeSave(Dalnoro.SharedConcepts.Dto.DtoPartTime entity)
        {
            return base.Channel.PartTimeSave(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPartTime> PartTimeSaveAsync(Dalnoro.SharedConcepts.Dto.DtoPartTime entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PartTimeSave(entity));
        }
        public void PartTimeDelete(int id)
        {
            base.Channel.PartTimeDelete(id);
        }
        public System.Threading.Tasks.Task PartTimeDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PartTimeDelete(id));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTime> PartTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate)
        {
            return base.Channel.PartTimeGetList(predicate);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTime>> PartTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PartTimeGetList(predicate));
        }
        public int PartTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate)
        {
            return base.Channel.PartTimeGetCount(predicate);
        }
        public System.Threading.Tasks.Task<int> PartTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPartTime> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PartTimeGetCount(predicate));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkard> PartTimeKarkerd(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int persianYear, int persianMonth)
        {
            return base.Channel.PartTimeKarkerd(predicate, persianYear, persianMonth);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkard>> PartTimeKarkerdAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int persianYear, int persianMonth)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PartTimeKarkerd(predicate, persianYear, persianMonth));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate)
        {
            return base.Channel.RadehGetList(predicate);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRadeh>> RadehGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RadehGetList(predicate));
        }
        public int RadehGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate)
        {
            return base.Channel.RadehGetCount(predicate);
        }
        public System.Threading.Tasks.Task<int> RadehGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoRadeh> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RadehGetCount(predicate));
        }
        public Dalnoro.SharedConcepts.Dto.DtoRadeh RadehAdd(Dalnoro.SharedConcepts.Dto.DtoRadeh entity)
        {
            return base.Channel.RadehAdd(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehAddAsync(Dalnoro.SharedConcepts.Dto.DtoRadeh entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RadehAdd(entity));
        }
        public Dalnoro.SharedConcepts.Dto.DtoRadeh RadehEdit(Dalnoro.SharedConcepts.Dto.DtoRadeh entity)
        {
            return base.Channel.RadehEdit(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoRadeh> RadehEditAsync(Dalnoro.SharedConcepts.Dto.DtoRadeh entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RadehEdit(entity));
        }
        public void RadehDelete(int gateNumber)
        {
            base.Channel.RadehDelete(gateNumber);
        }
        public System.Threading.Tasks.Task RadehDeleteAsync(int gateNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RadehDelete(gateNumber));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetListForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return base.Channel.NotificationGetListForEmployeeInDate(predicate, employeeNumber, date);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetListForEmployeeInDate(predicate, employeeNumber, date));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return base.Channel.NotificationGetListSummaryInfoForEmployeeInDate(predicate, employeeNumber, date);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetListSummaryInfoForEmployeeInDate(predicate, employeeNumber, date));
        }
        public int NotificationGetCountForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return base.Channel.NotificationGetCountForEmployeeInDate(predicate, employeeNumber, date);
        }
        public System.Threading.Tasks.Task<int> NotificationGetCountForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetCountForEmployeeInDate(predicate, employeeNumber, date));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return base.Channel.NotificationGetList(predicate);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetList(predicate));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return base.Channel.NotificationGetListSummaryInfo(predicate);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetListSummaryInfo(predicate));
        }
        public int NotificationGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return base.Channel.NotificationGetCount(predicate);
        }
        public System.Threading.Tasks.Task<int> NotificationGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetCount(predicate));
        }
        public Dalnoro.SharedConcepts.Dto.DtoNotification NotificationSave(Dalnoro.SharedConcepts.Dto.DtoNotification entity, bool hasAttachment)
        {
            return base.Channel.NotificationSave(entity, hasAttachment);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationSaveAsync(Dalnoro.SharedConcepts.Dto.DtoNotification entity, bool hasAttachment)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationSave(entity, hasAttachment));
        }
        public void NotificationDelete(int notificationId)
        {
            base.Channel.NotificationDelete(notificationId);
        }
        public System.Threading.Tasks.Task NotificationDeleteAsync(int notificationId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationDelete(notificationId));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return base.Channel.EzReasonGetList(predicate);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason>> EzReasonGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonGetList(predicate));
        }
        public int EzReasonGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return base.Channel.EzReasonGetCount(predicate);
        }
        public System.Threading.Tasks.Task<int> EzReasonGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonGetCount(predicate));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetAction(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts)
        {
            return base.Channel.GetAction(filter, sorts);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAction(filter, sorts));
        }
        public void ServOpinionsSave(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity)
        {
            base.Channel.ServOpinionsSave(entity);
        }
        public System.Threading.Tasks.Task ServOpinionsSaveAsync(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServOpinionsSave(entity));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServGetList(bool isActive)
        {
            return base.Channel.SurveyServGetList(isActive);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ>> SurveyServGetListAsync(bool isActive)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServGetList(isActive));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics> SurveyStatisticsServGetList()
        {
            return base.Channel.SurveyStatisticsServGetList();
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics>> SurveyStatisticsServGetListAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyStatisticsServGetList());
        }
        public int SurveyServGetCount(bool isActive)
        {
            return base.Channel.SurveyServGetCount(isActive);
        }
        public System.Threading.Tasks.Task<int> SurveyServGetCountAsync(bool isActive)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServGetCount(isActive));
        }
        public Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServAdd(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return base.Channel.SurveyServAdd(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServAddAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServAdd(entity));
        }
        public Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServEdit(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return base.Channel.SurveyServEdit(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServEditAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServEdit(entity));
        }
        public void SurveyServDelete(int id)
        {
            base.Channel.SurveyServDelete(id);
        }
        public System.Threading.Tasks.Task SurveyServDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServDelete(id));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationGetList(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts)
        {
            return base.Channel.LocationGetList(filter, pageInfo, sorts);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation>> LocationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationGetList(filter, pageInfo, sorts));
        }
        public int LocationGetCount(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter)
        {
            return base.Channel.LocationGetCount(filter);
        }
        public System.Threading.Tasks.Task<int> LocationGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationGetCount(filter));
        }
        public Dalnoro.SharedConcepts.Dto.DtoLocation LocationAdd(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return base.Channel.LocationAdd(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationAddAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationAdd(entity));
        }
        public bool LocationEdit(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return base.Channel.LocationEdit(entity);
        }
        public System.Threading.Tasks.Task<bool> LocationEditAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationEdit(entity));
        }
        public bool LocationDelete(int id)
        {
            return base.Channel.LocationDelete(id);
        }
        public System.Threading.Tasks.Task<bool> LocationDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationDelete(id));
        }
        public void InsertEmpLoc(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations)
        {
            base.Channel.InsertEmpLoc(employeeLocations);
        }
        public System.Threading.Tasks.Task InsertEmpLocAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertEmpLoc(employeeLocations));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> GetLocationAuthorizedEmployee(System.Collections.Generic.List<int> ids)
        {
            return base.Channel.GetLocationAuthorizedEmployee(ids);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc>> GetLocationAuthorizedEmployeeAsync(System.Collections.Generic.List<int> ids)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLocationAuthorizedEmployee(ids));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoReception> ReceptionGetList(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ReceptionSortEnumeration>> sorts)
        {
            return base.Channel.ReceptionGetList(filter, pageInfo, sorts);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoReception>> ReceptionGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ReceptionSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ReceptionGetList(filter, pageInfo, sorts));
        }
        public int ReceptionGetCount(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter)
        {
            return base.Channel.ReceptionGetCount(filter);
        }
        public System.Threading.Tasks.Task<int> ReceptionGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ReceptionFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ReceptionGetCount(filter));
        }
        public Dalnoro.SharedConcepts.Dto.DtoReception ReceptionAdd(Dalnoro.SharedConcepts.Dto.DtoReception entity)
        {
            return base.Channel.ReceptionAdd(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoReception> ReceptionAddAsync(Dalnoro.SharedConcepts.Dto.DtoReception entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ReceptionAdd(entity));
        }
        public bool ReceptionEdit(Dalnoro.SharedConcepts.Dto.DtoReception entity)
        {
            return base.Channel.ReceptionEdit(entity);
        }
        public System.Threading.Tasks.Task<bool> ReceptionEditAsync(Dalnoro.SharedConcepts.Dto.DtoReception entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ReceptionEdit(entity));
        }
        public bool ReceptionDelete(int id)
        {
            return base.Channel.ReceptionDelete(id);
        }
        public System.Threading.Tasks.Task<bool> ReceptionDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ReceptionDelete(id));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendance> AttendanceGetList(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.AttendanceSortEnumeration>> sorts)
        {
            return base.Channel.AttendanceGetList(filter, pageInfo, sorts);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendance>> AttendanceGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.AttendanceSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AttendanceGetList(filter, pageInfo, sorts));
        }
        public int AttendanceGetCount(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter)
        {
            return base.Channel.AttendanceGetCount(filter);
        }
        public System.Threading.Tasks.Task<int> AttendanceGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.AttendanceFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AttendanceGetCount(filter));
        }
        public Dalnoro.SharedConcepts.Dto.DtoAttendance AttendanceAdd(Dalnoro.SharedConcepts.Dto.DtoAttendance entity)
        {
            return base.Channel.AttendanceAdd(entity);
        }
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoAttendance> AttendanceAddAsync(Dalnoro.SharedConcepts.Dto.DtoAttendance entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AttendanceAdd(entity));
        }
        public bool AttendanceEdit(Dalnoro.SharedConcepts.Dto.DtoAttendance entity)
        {
            return base.Channel.AttendanceEdit(entity);
        }
        public System.Threading.Tasks.Task<bool> AttendanceEditAsync(Dalnoro.SharedConcepts.Dto.DtoAttendance entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AttendanceEdit(entity));
        }
        public bool AttendanceDelete(int id)
        {
            return base.Channel.AttendanceDelete(id);
        }
        public System.Threading.Tasks.Task<bool> AttendanceDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AttendanceDelete(id));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPerson> PersonGetList(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.PersonSortEnumeration>> sorts)
        {
            return base.Channel.PersonGetList(filter, pageInfo, sorts);
        }
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPerson>> PersonGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.PersonSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PersonGetList(filter, pageInfo, sorts));
        }
    }

    #endregion
}
