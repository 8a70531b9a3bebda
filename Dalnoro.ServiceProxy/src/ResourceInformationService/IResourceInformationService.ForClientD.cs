#pragma warning disable 1591

// The operations that Dalnoro.ResourceInformationService.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;

    public partial interface IResourceInformationService {

        /// <summary>
        /// The service dispatches a request by its Action string, matched exactly, so this string
        /// has to stay character for character as the service declares it, including the repeated
        /// contract-name segment. The method name minus "Async" also names the request and response
        /// wrapper elements. Renaming the method therefore changes the wire format even if the
        /// Action is left alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForExpireDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForExpireDateResponse")]
        System.Threading.Tasks.Task<bool> UserSaveForExpireDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> itemsForSave);

        /// <summary>
        /// The filter is built over DtoUser, while the reply is DtoUserAccessInfo. Conditions must
        /// name user fields, not access fields.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForUserAccessSettingResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo> UserGetListForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// This Task-returning method and the synchronous UserGetListForUserAccessSetting above it
        /// form one WCF operation. WCF pairs them because the name minus "Async" matches, so both
        /// must carry the same Action and ReplyAction. Changing the attribute on only one of them
        /// breaks loading of the contract. The same rule holds for every sync/async pair in this
        /// interface.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo>> UserGetListForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// This takes the same DtoUser predicate type as the list operation above, so one builder
        /// can be passed to both.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCountForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCountForUserAccessSettingResponse")]
        int UserGetCountForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCountForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCountForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<int> UserGetCountForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// This sends explicit DtoUserAccessForSet items. UserBulkSaveForUserAccessSetting instead
        /// selects users on the service by predicate and sends only the short settings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserAccessSettingResponse")]
        bool UserSaveForUserAccessSetting(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<bool> UserSaveForUserAccessSettingAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        /// <summary>
        /// The users are chosen on the service side by the predicate, so the set affected is
        /// whatever matches when the call runs. The client sends no user list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserAccessSettingResponse")]
        bool UserBulkSaveForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserAccessSetting", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<bool> UserBulkSaveForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        /// <summary>
        /// The payload type matches UserSaveForUserAccessSetting, but this is a separate operation
        /// with its own Action. Sending access-setting items here reaches a different operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserApplicationAccess", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserApplicationAccessResponse")]
        bool UserSaveForUserApplicationAccess(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserApplicationAccess", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForUserApplicationAccessResponse")]
        System.Threading.Tasks.Task<bool> UserSaveForUserApplicationAccessAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        /// <summary>
        /// This mirrors UserBulkSaveForUserAccessSetting in shape but has its own Action. The two
        /// are not interchangeable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserApplicationAccess", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserApplicationAccessResponse")]
        bool UserBulkSaveForUserApplicationAccess(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserApplicationAccess", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserBulkSaveForUserApplicationAccessResponse")]
        System.Threading.Tasks.Task<bool> UserBulkSaveForUserApplicationAccessAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings);

        /// <summary>
        /// The reply is rebuilt as a new Dictionary on this side. A key that is absent means the
        /// service sent no entry for it, which is not the same as an entry with value 0. Index with
        /// TryGetValue rather than the indexer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessStatisticsResponse")]
        System.Collections.Generic.Dictionary<string, int> UserAccessStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessStatisticsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> UserAccessStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// This is a void operation with a ReplyAction and without IsOneWay, so it is
        /// request-reply. The caller waits for the service's empty reply, and a service fault
        /// surfaces as an exception here rather than being lost.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionAddResponse")]
        void SessionAdd(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionAddResponse")]
        System.Threading.Tasks.Task SessionAddAsync(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        /// <summary>
        /// Only the session id string is sent. SessionUpdate and SessionAdd send a whole
        /// DtoSession.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionRemove", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionRemoveResponse")]
        void SessionRemove(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionRemove", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionRemoveResponse")]
        System.Threading.Tasks.Task SessionRemoveAsync(string sessionId);

        /// <summary>
        /// The whole DtoSession is sent. The service receives a serialized copy, and the caller's
        /// object is not changed by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionUpdate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionUpdateResponse")]
        void SessionUpdate(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionUpdate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionUpdateResponse")]
        System.Threading.Tasks.Task SessionUpdateAsync(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session);

        /// <summary>
        /// This takes the same SessionFilter type as SessionsGetList. A filter can be passed to the
        /// list first to see which sessions it matches.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionBulkRemove", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionBulkRemoveResponse")]
        void SessionBulkRemove(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionBulkRemove", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionBulkRemoveResponse")]
        System.Threading.Tasks.Task SessionBulkRemoveAsync(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionsGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionsGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession> SessionsGetList(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionsGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SessionsGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession>> SessionsGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter);

        /// <summary>
        /// WCF serializes allEntities onto the wire. Changes the service makes reach the caller
        /// only through the returned list, and the objects passed in are not updated. Use the
        /// returned entities afterwards, not the ones sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityBulkEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityBulkEditResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityBulkEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> allEntities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityBulkEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityBulkEditResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>> HospitalProductivityBulkEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> allEntities);

        /// <summary>
        /// As with the bulk edit, the caller's entity is not modified by the call. The updated
        /// state is only in the returned DtoHospitalProductivity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity HospitalProductivityEdit(Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityEditAsync(Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>> HospitalProductivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        /// <summary>
        /// The filter is built over DtoHospitalProductivity, but the reply holds
        /// DtoHospitalProductivitySummaryInformation. Conditions must name fields of the former.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivitySummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivitySummaryInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivitySummaryInformation> HospitalProductivitySummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivitySummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivitySummaryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivitySummaryInformation>> HospitalProductivitySummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        /// <summary>
        /// This takes the same predicate type as HospitalProductivityGetList, so one builder can
        /// drive both.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetCountResponse")]
        int HospitalProductivityGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductivityGetCountResponse")]
        System.Threading.Tasks.Task<int> HospitalProductivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate);

        /// <summary>
        /// The operation name, spelling included, appears both in the Action and in the message
        /// element names. Keep it exactly as the service declares it. Renaming the method or
        /// retyping the Action to another spelling makes the service reject the call. yearPersian
        /// is sent as given, with no range check on this side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvityResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvity(int yearPersian);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvityResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityAsync(int yearPersian);

        /// <summary>
        /// This adds branchCode to the yearly calculation. Both ints are sent unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranch", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranchResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvityForBranch(int yearPersian, int branchCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranch", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HospitalProductvityCaculateYearProductvityForBranchResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityForBranchAsync(int yearPersian, int branchCode);

        /// <summary>
        /// The reply is a list of DtoOverSaveResult. This contract does not tie its count or order
        /// to overDataForSave, so match results to inputs by their content, not by position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulk", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulkResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulk", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulkResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        /// <summary>
        /// The predicate is built over DtoEmployeeSummaryInformation, not DtoOver. It chooses
        /// employees, and the service applies the other arguments to them. The four
        /// Nullable&lt;int&gt; values travel as an explicit nil when null, so null and 0 are
        /// different requests. The DataContractSerializer keeps each DateTime's Kind, so a Local,
        /// Utc or Unspecified startDate or endDate can be read differently by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulkWithPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulkWithPredicateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Nullable<int> overTime, Nullable<int> prevTime, Nullable<int> bainTime, Nullable<int> afterTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulkWithPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversSaveBulkWithPredicateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Nullable<int> overTime, Nullable<int> prevTime, Nullable<int> bainTime, Nullable<int> afterTime);

        /// <summary>
        /// This takes the same arguments as OversOutOfworkDeleteInInterval and returns the same
        /// result type, but it is a separate operation with its own Action. Calling the wrong one
        /// compiles and runs against the other set of records. isStatisticsOnly is passed through
        /// unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteInIntervalResponse")]
        Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult OversDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteInIntervalResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult> OversDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        /// <summary>
        /// Ids here are int, whereas MorMamDelete takes a long refNumber. Each family's keys must
        /// be passed in its own type. This is request-reply, so the call returns only after the
        /// service has answered.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteById", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteByIdResponse")]
        void OversDeleteById(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteById", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversDeleteByIdResponse")]
        System.Threading.Tasks.Task OversDeleteByIdAsync(System.Collections.Generic.List<int> ids);

        /// <summary>
        /// The OutOfwork family uses the same DTO types as the Overs family above. Only the Action
        /// and operation name tell them apart on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulk", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulkResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulk", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulkResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        /// <summary>
        /// Unlike OversSaveBulkWithPredicate, this takes a single non-nullable outOfWork. There is
        /// no way to send "no value" for it; 0 is sent as 0.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulkWithPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulkWithPredicateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulkWithPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkSaveBulkWithPredicateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteInIntervalResponse")]
        Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult OversOutOfworkDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteInIntervalResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult> OversOutOfworkDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteById", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteByIdResponse")]
        void OversOutOfworkDeleteById(System.Collections.Generic.List<int> ids);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteById", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversOutOfworkDeleteByIdResponse")]
        System.Threading.Tasks.Task OversOutOfworkDeleteByIdAsync(System.Collections.Generic.List<int> ids);

        /// <summary>
        /// The predicate here is over DtoOver itself. OversGetListForEmployeesInInterval instead
        /// filters employees and adds a date interval, so the two are not interchangeable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        /// <summary>
        /// This takes the same predicate type as OversGetList, so one builder can serve both the
        /// count and the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountResponse")]
        int OversGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountResponse")]
        System.Threading.Tasks.Task<int> OversGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        /// <summary>
        /// The predicate chooses employees (DtoEmployeeSummaryInformation), and startDate and
        /// endDate bound the records returned. A DateTime's Kind goes with it, so build both bounds
        /// the same way.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetListForEmployeesInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetListForEmployeesInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetListForEmployeesInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetListForEmployeesInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// This takes exactly the arguments of OversGetListForEmployeesInInterval. Passing the same
        /// predicate and dates to both keeps the count and the list over the same request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInIntervalResponse")]
        int OversGetCountForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInIntervalResponse")]
        System.Threading.Tasks.Task<int> OversGetCountForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// The reply is a list of int pairs rather than a dictionary. Nothing in this type stops
        /// the same key from appearing twice, so code that builds a dictionary from it must decide
        /// how to handle repeats.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployeeResponse")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversGetCountForEmployeesInIntervalSepratedByEmployeeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>> OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// groupingField is an enum sent under the serializer's enum rules. The client's and the
        /// service's definitions of GeoupingFieldForOverSumEnumeration must have the same members.
        /// A value only one side knows fails deserialization.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversCalculateSummaryInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversCalculateSummaryInfoResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo> OversCalculateSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversCalculateSummaryInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/OversCalculateSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo>> OversCalculateSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        /// <summary>
        /// The reply is a single DtoMorMamSaveResult, not the saved entities.
        /// MorMamAddManualIncreamentAndDecreamentList below returns a list of DtoMor_Mam instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddListResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult MorMamAddList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddListResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> MorMamAddListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        /// <summary>
        /// This returns DtoMor_Mam entities rather than a save result. Read the outcome from the
        /// returned list; the entities passed in are not updated by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamAddManualIncreamentAndDecreamentList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreamentAndDecreamentListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamAddManualIncreamentAndDecreamentListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities);

        /// <summary>
        /// The saved state comes back only as the return value. The entity passed in is serialized,
        /// not changed in place, so keep using the returned DtoMor_Mam.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMor_Mam MorMamSave(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamSaveAsync(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        /// <summary>
        /// refNumber is a long and is sent as given. This is request-reply, so a failure on the
        /// service comes back as an exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDeleteResponse")]
        void MorMamDelete(long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDeleteResponse")]
        System.Threading.Tasks.Task MorMamDeleteAsync(long refNumber);

        /// <summary>
        /// The predicate here is over DtoEmployee. The interval list operations further down take
        /// DtoEmployeeSummaryInformation instead, so a builder made for one cannot be passed to the
        /// other. cardNumberEnum and checkAttendance are sent as given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddBulkWithPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddBulkWithPredicateResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult MorMamAddBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddBulkWithPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddBulkWithPredicateResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> MorMamAddBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance);

        /// <summary>
        /// The argument list matches MorMamAddBulkWithPredicate except for the last bool. Here that
        /// bool is isStatisticsOnly, there it is checkAttendance. Swapping the two calls still
        /// compiles, since the positions and types line up.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDeleteInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDeleteInIntervalResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMorMamDeleteInIntervalResult MorMamDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDeleteInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamDeleteInIntervalResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamDeleteInIntervalResult> MorMamDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly);

        /// <summary>
        /// The predicate filters DtoMor_Mam directly. Compare
        /// MorMamGetListForDailyMorMamOverlappedWithInterval, which filters employees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        /// <summary>
        /// This shares its predicate and result types with MorMamGetList but is a separate
        /// operation with its own Action. The same predicate can therefore yield different results
        /// from the two.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMam", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMam", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        /// <summary>
        /// This pairs with MorMamGetList and takes the same DtoMor_Mam predicate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCountResponse")]
        int MorMamGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCountResponse")]
        System.Threading.Tasks.Task<int> MorMamGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        /// <summary>
        /// This pairs with MorMamGetListForDailyMorMam, not with MorMamGetList. Use the count that
        /// matches the list being shown.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCountForDailyMorMam", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCountForDailyMorMamResponse")]
        int MorMamGetCountForDailyMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCountForDailyMorMam", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetCountForDailyMorMamResponse")]
        System.Threading.Tasks.Task<int> MorMamGetCountForDailyMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        /// <summary>
        /// The predicate here is over DtoEmployeeSummaryInformation, while
        /// MorMamGetListForDailyMorMam filters DtoMor_Mam directly. Both return DtoMor_Mam, but
        /// their filters are built on different types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// cardNumbers is serialized as sent, so null and an empty list are distinct requests. How
        /// the service reads each is not fixed here. The enum members must match the service's
        /// definition of CardNumberEnumeration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cardNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cardNumbers);
    }
}
