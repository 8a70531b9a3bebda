#pragma warning disable 1591

// The operations that Dalnoro.ResourceInformationService.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSaveForExpireDate", ReplyAction="http://tempuri.org/IResourceInformationService/UserSaveForExpireDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserSaveForExpireDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetListForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetListForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo> UserGetListForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetListForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetListForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo>> UserGetListForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetCountForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetCountForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserGetCountForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetCountForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetCountForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserGetCountForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSaveForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserSaveForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserSaveForUserAccessSetting(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSaveForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserSaveForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserSaveForUserAccessSettingAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserBulkSaveForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserAccessSetting", ReplyAction="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserAccessSettingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserBulkSaveForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSaveForUserApplicationAccess", ReplyAction="http://tempuri.org/IResourceInformationService/UserSaveForUserApplicationAccessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserSaveForUserApplicationAccess(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSaveForUserApplicationAccess", ReplyAction="http://tempuri.org/IResourceInformationService/UserSaveForUserApplicationAccessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserSaveForUserApplicationAccessAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserApplicationAccess", ReplyAction="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserApplicationAccessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserBulkSaveForUserApplicationAccess(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserApplicationAccess", ReplyAction="http://tempuri.org/IResourceInformationService/UserBulkSaveForUserApplicationAccessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserBulkSaveForUserApplicationAccessAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.Dictionary<string, int> UserAccessStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> UserAccessStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SessionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SessionAdd(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SessionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SessionAddAsync(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionRemove", ReplyAction="http://tempuri.org/IResourceInformationService/SessionRemoveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SessionRemove(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionRemove", ReplyAction="http://tempuri.org/IResourceInformationService/SessionRemoveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SessionRemoveAsync(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionUpdate", ReplyAction="http://tempuri.org/IResourceInformationService/SessionUpdateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SessionUpdate(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionUpdate", ReplyAction="http://tempuri.org/IResourceInformationService/SessionUpdateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SessionUpdateAsync(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionBulkRemove", ReplyAction="http://tempuri.org/IResourceInformationService/SessionBulkRemoveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SessionBulkRemove(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionBulkRemove", ReplyAction="http://tempuri.org/IResourceInformationService/SessionBulkRemoveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SessionBulkRemoveAsync(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionsGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SessionsGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession> SessionsGetList(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SessionsGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SessionsGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession>> SessionsGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityBulkEdit", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityBulkEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityBulkEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> allEntities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityBulkEdit", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityBulkEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>> HospitalProductivityBulkEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> allEntities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityEdit", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity HospitalProductivityEdit(Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityEdit", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityEditAsync(Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityGetList", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityGetList", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>> HospitalProductivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivitySummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivitySummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivitySummaryInformation> HospitalProductivitySummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivitySummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivitySummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivitySummaryInformation>> HospitalProductivitySummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int HospitalProductivityGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductivityGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductivityGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> HospitalProductivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvity", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvity(int yearPersian);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvity", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityAsync(int yearPersian);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranch", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvityForBranch(int yearPersian, int branchCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranch", ReplyAction="http://tempuri.org/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityForBranchAsync(int yearPersian, int branchCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversSaveBulk", ReplyAction="http://tempuri.org/IResourceInformationService/OversSaveBulkResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversSaveBulk", ReplyAction="http://tempuri.org/IResourceInformationService/OversSaveBulkResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/OversSaveBulkWithPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Nullable<int> overTime, Nullable<int> prevTime, Nullable<int> bainTime, Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/OversSaveBulkWithPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Nullable<int> overTime, Nullable<int> prevTime, Nullable<int> bainTime, Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversDeleteInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversDeleteInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult OversDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversDeleteInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversDeleteInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult> OversDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversDeleteById", ReplyAction="http://tempuri.org/IResourceInformationService/OversDeleteByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void OversDeleteById(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversDeleteById", ReplyAction="http://tempuri.org/IResourceInformationService/OversDeleteByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task OversDeleteByIdAsync(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulk", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulkResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulk", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulkResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulkWithPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulkWithPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkSaveBulkWithPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult OversOutOfworkDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult> OversOutOfworkDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteById", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void OversOutOfworkDeleteById(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteById", ReplyAction="http://tempuri.org/IResourceInformationService/OversOutOfworkDeleteByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task OversOutOfworkDeleteByIdAsync(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetList", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetList", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int OversGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> OversGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetListForEmployeesInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetListForEmployeesInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int OversGetCountForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> OversGetCountForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>> OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversCalculateSummaryInfo", ReplyAction="http://tempuri.org/IResourceInformationService/OversCalculateSummaryInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo> OversCalculateSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/OversCalculateSummaryInfo", ReplyAction="http://tempuri.org/IResourceInformationService/OversCalculateSummaryInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo>> OversCalculateSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddList", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult MorMamAddList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddList", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> MorMamAddListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentList", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamAddManualIncreamentAndDecreamentList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentList", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamAddManualIncreamentAndDecreamentListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamSave", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoMor_Mam MorMamSave(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamSave", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamSaveAsync(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamDelete", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MorMamDelete(long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamDelete", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task MorMamDeleteAsync(long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddBulkWithPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddBulkWithPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult MorMamAddBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddBulkWithPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddBulkWithPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> MorMamAddBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamDeleteInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamDeleteInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoMorMamDeleteInIntervalResult MorMamDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamDeleteInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamDeleteInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamDeleteInIntervalResult> MorMamDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetList", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetList", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMam", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMam", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int MorMamGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> MorMamGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetCountForDailyMorMam", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetCountForDailyMorMamResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int MorMamGetCountForDailyMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetCountForDailyMorMam", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetCountForDailyMorMamResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> MorMamGetCountForDailyMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithInterval", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithInterval", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cardNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cardNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetKardex", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetKardexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex> MorMamGetKardex(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate);
    }
}
