using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// The contract lines of the operations that wait: those in WorkFlowService.Pending.cs and in the
// pieces that stay out whole (WorkFlowService.UsersAndEmployeeLists/.EmployeeWorkProgram/
// .KardexDataFileOvers/.OversAndOverTime/.CalendarAndRequests, WorkFlowService.svc.cs,
// WorkFlow.svc.cs), and those that no piece implements (SaveGroup, DataFileGetListForEmployeesInInterval,
// the EmployeeExtendedInfoGetListFor* four); they stay out with them.
namespace Dalnoro.Service
{
    public partial interface IWorkFlowService
    {
        /// <summary>
        /// All parts of this partial interface make up one service contract, so each operation name
        /// must be unique across every part. WCF refuses to open the host if two operations share a
        /// name, and a C# overload would need its own Name in OperationContract. The whole list of
        /// images comes back in one reply, so its size counts against the client binding's
        /// maxReceivedMessageSize quota.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoResult> SaveGroup(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave> dmrList);

        /// <summary>
        /// ServicePredicateBuilder&lt;T&gt; is a generic data contract whose wire name is built
        /// from its type argument. Switching the DTO type renames the serialized type and breaks
        /// existing clients, even if the members are the same.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        /// <summary>
        /// startDate and endDate are DateTime values, which DataContractSerializer writes together
        /// with their Kind. A Local value carries the sender's offset and is read back as the
        /// receiver's local time, so a client and service in different zones can see different
        /// clock times for the same interval. These dates are value types and never arrive null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpChangeGroupOfEmployee(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        /// <summary>
        /// Without IsOneWay, a void operation is still request-reply. The caller waits until the
        /// implementation returns. A FaultException&lt;OperationResultInformation&gt; thrown here
        /// reaches the caller with its detail, and any other exception arrives only as a general
        /// fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void SendMail(string toAddress, string subject, string body);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void EzReasonDelete(int ezReasonId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoEzReason EzReasonEdit(Dalnoro.SharedConcepts.Dto.DtoEzReason entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoEzReason EzReasonAdd(Dalnoro.SharedConcepts.Dto.DtoEzReason entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int EzReasonGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int NotificationGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate);

        /// <summary>
        /// date is a DateTime?, so null is a value the implementation must accept. The count,
        /// summary and list variants take the same three parameters in the same order.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int NotificationGetCountForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetListForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date);

        /// <summary>
        /// A false reply is an ordinary answer, separate from a fault. Callers must handle both the
        /// bool and the declared OperationResultInformation fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool VehicleTypeDelete(int id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void VisitCardDeliver(Dalnoro.SharedConcepts.Dto.DtoVisitCard entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void SurveyServDelete(int id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServEdit(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServAdd(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity);

        /// <summary>
        /// isActive is a plain bool, so this operation cannot ask for a count regardless of state.
        /// The same applies to SurveyServGetList.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int SurveyServGetCount(bool isActive);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics> SurveyStatisticsServGetList();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServGetList(bool isActive);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void ServOpinionsSave(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int ServOpinionValueGetCount(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionFilter filter);

        /// <summary>
        /// Here employeeNumber is a long, while the other employee-number parameters are int. A
        /// client's int still converts, but the element is typed xs:long, so narrowing it on the
        /// service side would reject values above 2,147,483,647.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion> ServOpinionForOneEmployee(long employeeNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion> ServOpinionGetList(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionSearchParams param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void EmployeeMobileDataInsert(Dalnoro.SharedConcepts.DtoMobile.DtoEmployeeMobileData entity);

        /// <summary>
        /// sorts is an ordered list that arrives in client order. A null list is also possible on
        /// the wire, since List is a reference type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetAction(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UpdateConferment(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteConferment(int id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoConferment AddConferment(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteSubstitute(int id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute InsertSubstitute(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UpdateSubstitute(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool LocationEdit(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoLocation LocationAdd(Dalnoro.SharedConcepts.Dto.DtoLocation entity);

        /// <summary>
        /// A List keeps its element order on the wire, so the sorts arrive in the order the client
        /// built them. The page info is a separate parameter from the filter.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationGetList(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts);

        /// <summary>
        /// The attachment travels inside the request body. The service binding's message-size and
        /// reader quotas bound how large it can be.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoResult InsertAttachment(Dalnoro.SharedConcepts.DtoMobile.Param.ParamAttachment param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole AddEmployeeRole(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UpdateEmployeeRole(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole> GetAllEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        /// <summary>
        /// UserVerifyInUsernamePasswordModeStatus, UserVerifyInUsernamePasswordModeBoolean and
        /// UserVerifyInUsernamePasswordMode take the same username and password but reply with a
        /// status, a bool or a DtoUser. Each is a separate action, so changing one reply type
        /// leaves clients of the other two unaffected.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig();

        /// <summary>
        /// The logos come back in one reply, so client-side size quotas apply. branchCodes is a
        /// reference type and can arrive null or empty.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogo(System.Collections.Generic.List<int> branchCodes);

        /// <summary>
        /// The period is passed as separate Persian-calendar numbers rather than a DateTime. No
        /// time-zone conversion happens on the way, unlike the DateTime parameters elsewhere.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileConfigEdit(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        /// <summary>
        /// sysActive and isCut are bool?, so a client can send null as a third state, distinct from
        /// false. Changing either to bool makes the schema element non-nillable, and existing
        /// clients that send null would then fail to deserialize. EmployeeGetCountNotActiveApplied,
        /// EmployeeGetListNotActiveApplied and EmployeeGetEmployeeNumbersDalnoroSecurity use the
        /// same pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<int> EmployeeGetEmployeeNumberNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<int> EmployeeGetEmployeeNumbersDalnoroSecurity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<int> EmployeeGetEmployeeNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetListNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoUserActivity UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoWFUser GetDataByUserName(string userName);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserGetByUsername(string username);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation> UserExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// This operation takes the old password along with the new one, while UserChangePassword
        /// takes only the new one. The two are distinct actions with distinct parameter lists.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void UserChangePassword(string username, string password);

        /// <summary>
        /// The Active Directory variants follow the same three reply shapes as the
        /// username/password ones, with only the username as input. Each shape is its own
        /// operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInActiveDirectoryMode(string username);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInUsernamePasswordMode(string username, string password);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int EmployeeSaveDeviceCardId(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> GetIPTProducts();

        /// <summary>
        /// This operation builds its predicate over DtoEmployeeSummaryInformation but returns
        /// DtoWorkflowEmployeeSummaryInformation. The two DTO types give two distinct builder wire
        /// types, so a builder made for the EmployeeGetList family cannot be passed here. The
        /// Overs*, MorMam* and Karkerd* operations also take the DtoEmployeeSummaryInformation
        /// form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetEmployeesWithTemplateInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int producerNo);

        /// <summary>
        /// cardSerialNumber is a long, wider than the int employee numbers used elsewhere in this
        /// contract. Narrowing it to int would change the schema type, and values above
        /// 2,147,483,647 would then fail to deserialize.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation EmployeeGetWithoutSecurity(long cardSerialNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void EmployeeExtendedInfoSaveForSignatureImg(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int EmployeeGetCountNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int EmployeeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate);

        /// <summary>
        /// Each of the four time values is an int?, so a client can leave any of them null
        /// independently of the others. OversSaveBulkWithPredicate repeats the same four-value
        /// shape, so a change to one signature leaves the two entry points out of step unless both
        /// change.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveForEmployeeInInterval(int employeeNumber, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime);

        /// <summary>
        /// This bulk save takes ready DtoOver items instead of an employee and interval.
        /// OversOutOfWorkSaveBulk takes the same item type and result type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        /// <summary>
        /// The reply is a single reference-type DTO, which may be null on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, System.DateTime date, int tolerance);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeeNumbersInInterval(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void SaveDataFileRecordsMonitoringSystem(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> DataFileSaveAttendance(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int OverTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverTime> OverTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void OverTimeDeleteById(System.Collections.Generic.List<int> ids);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int OverTimeDeleteByPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoOverTime OverTimeSave(Dalnoro.SharedConcepts.Dto.DtoOverTime entity);

        /// <summary>
        /// The reply is a list of pairs, not a dictionary. The contract itself does not stop a key
        /// from appearing twice.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int OversGetCountForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// groupingField is sent by member name of GeoupingFieldForOverSumEnumeration. Renaming or
        /// removing a member breaks clients that still send the old name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo> OversCalculateSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void OversOutOfWorkDelete(int id);

        /// <summary>
        /// outOfWork is a plain int here, unlike the nullable time values of the regular overs
        /// save, so a value always arrives. A client that omits it gets 0.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveForEmployeeInInterval(int employeeNumber, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfWorkSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void OversDelete(int id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoEmployeePersentAbsentCount EmployeeCheckHozourCount(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour> EmployeeCheckHozour(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void MessageDelete(long messageId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void MarkMessageAsRead(long messageId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoMessage MessageAdd(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int MessageGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        /// <summary>
        /// The parameter is named GetUnread on the wire too. Renaming it, even changing only its
        /// case, changes the request element. For clients that still send the old name, WCF then
        /// leaves the value at false instead of rejecting the call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);

        /// <summary>
        /// Like SendMail, this is void but still request-reply, so a fault thrown during sending
        /// reaches the caller. SendMessage instead returns DtoShortMessageSendResult items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void SendSms(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult> SendMessage(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation GetSoftwareInformation();

        /// <summary>
        /// The cards travel as CardNumberEnumeration member names. A value that matches no member
        /// cannot be serialized, and renaming a member changes what existing clients must send.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoRequestInfo GetDataById(int requestId);

        /// <summary>
        /// Insert is a full operation name in this contract, not a prefix. A second Insert or
        /// Update added in any part for another DTO would clash by name, so it needs a distinct
        /// method name or an explicit Name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoResult Insert(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int GetRequestCountForWarden(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int GetRequestCount(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetRequestsForWarden(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetRequests(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequest> GetRequest(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType(System.DateTime startDate, System.DateTime endDate, int branchCode);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoKartableManagerStatistics> GetKartableStatistics(System.DateTime startDate, System.DateTime endDate, System.DateTime periodStartDate, Dalnoro.SharedConcepts.WorkflowDefinitions.RequestStatisticsType statisticsType);

        /// <summary>
        /// The reply is an enum. A member added on the service side cannot be read by clients built
        /// against the older enum, so their deserialization fails as soon as that member is
        /// returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarGetDayStatus(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYear(System.Collections.Generic.List<int> branchCodes, int persianYear);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkParameter> EmployeeGetWorkParameters(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoBranchCard CardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void DeleteParallelApproveForSection(int secNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void SetSectionParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void DeleteParallelApproveById(int id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UpdateParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove InsertParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove> GetAllActiveCardsWithParallelApprove();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int CountExistParallelRequest(int empNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int GetManagerNotExecuteRequestCount(int secNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> GetSectionsForEmployeeRole(int empRoleId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, System.DateTime date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoSection SectionEdit(Dalnoro.SharedConcepts.Dto.DtoSection entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void MorMamBulkDelete(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoMor_Mam MorMamSave(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity);

        /// <summary>
        /// The predicate parameter is named employeePredicate here, and that name is also its
        /// request element. A client sending a part called predicate, as the other operations use,
        /// would leave it at null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> MorMamCalculateUsedTimeByCardNo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int MorMamCalculateDailyTime(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// The reply is a long?, so callers must test it before reading Value. Null and 0 are
        /// different results on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Nullable<long> MorMamCheckOverlap(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void EmployeeDeleteFile(string fileName);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int EmployeeFileGetCount(int employeeNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoResult Update(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoRequestFlow GetFlow(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int DeleteRequest(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int DeleteGroupRequest(System.Collections.Generic.List<int> requestIds);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests GetChart(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.Result.ManagerRequests GetByManager(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection> GetSectionByManagerEmpNo(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> SaveToDalnoro(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetEmployeeRequests(int empNo, System.Nullable<bool> isFinalApproved);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InvertIsWardenCheck(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int InsertRevokeRequest(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int InsertCancelRevokeRequest(int requestId);
    }
}
