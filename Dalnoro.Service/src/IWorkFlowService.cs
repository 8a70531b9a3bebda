using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    /// <summary>
    /// The workflow service contract, as WorkFlowServiceReference.IWorkFlowService (003) calls it:
    /// the default contract namespace gives the actions http://tempuri.org/IWorkFlowService/Op that
    /// the client sends.
    /// </summary>
    [ServiceContract(Name = "IWorkFlowService")]
    public partial interface IWorkFlowService
    {
        /// <summary>
        /// Each method name becomes the operation name and the last segment of its action, and each
        /// parameter name becomes an element name in the request body. Renaming either breaks the
        /// current client until its service reference is regenerated, even when the signature types
        /// stay the same. WCF also rejects two operations with the same name, so an overload here
        /// needs its own Name in OperationContract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActiveAction(System.Nullable<long> empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role);

        /// <summary>
        /// Every operation declares OperationResultInformation as its fault type, in the same fault
        /// namespace. Only a FaultException of that type reaches the client as a typed fault it can
        /// catch. Any other exception arrives as a general fault with no detail. Changing the
        /// namespace on one operation makes that operation's fault stop matching what the existing
        /// client expects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActiveActionsForAdmin();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType> VehicleTypeGetList();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool VehicleTypeUpdate(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType VehicleTypeAdd(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoAttachment> GetAttachmentData(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int GetAttachmentCountByRequestId(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int DeleteAttachment(int attachmentId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int DeleteAttachmentByRequestId(int requestId);

        /// <summary>
        /// Filter, sorts and paging data are separate body elements, so any of them may arrive as
        /// null if the client leaves it unset.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute> SearchSubstitutes(Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteSortEnumeration>> sorts, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pagingData);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment> SearchConferment(Dalnoro.SharedConcepts.WorkflowDefinitions.ConfermentFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole> GetWithManagerNameEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter);

        /// <summary>
        /// The role is sent as the enum member name, not its number. Renaming or removing a
        /// RoleEnumeration member breaks calls that still send the old name. The same applies to
        /// every RoleEnumeration and ActionEnum parameter in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteWithOtherRelatedObjectsEmployeeRole(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool IsAccessEmployeeRole(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum action);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetListOfEmployeesEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole> GetWithManagerCountEmployeeRole(int empNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role);

        /// <summary>
        /// List parameters are serialized as sequences. An empty list and a null list stay distinct
        /// on the wire, so the implementation can receive either.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InsertEmpRoleEmployee(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmpRoleEmployeeWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        /// <summary>
        /// This operation takes key/value pairs, while its counterpart above takes an employee
        /// number and role. The two need separate names because WCF cannot tell overloads apart.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        /// <summary>
        /// Here the employee number is required while the role may be null. Making the number
        /// nullable changes the message schema the client was built against.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> AuthorizedSectionForEmployeeEmpRoleSection(long empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> GetFreeAndUnFreeEmpRoleSection(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeSectionRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InsertEmpRoleSection(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmpRoleSectionWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActionInfoEmpRoleAction(int employeeRoleId, bool isShowAll);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InsertEmpRoleAction(int actionId, int employeeRoleId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmpRoleActionWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmpRoleActionWithEmployeeRoleId(int employeeRoleId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> GetLimitOfSectionManager(int secNo, int managerEmpNo);

        /// <summary>
        /// The limits arrive as one list, so a single call carries every row for the insert.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InsertLimitManager(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> limitManagers);

        /// <summary>
        /// The parameter order differs from SearchSubstitutes, with paging before sorts. The body
        /// is matched by element name and order, so reordering parameters here breaks the existing
        /// client.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeGetList(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeSort> sorts);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileWfCardType> WorkflowCardTypeGetAll();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool UpdateWorkflowCardType(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType wfCardType);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard> GetValidCards(int empNo, bool isDay);

        /// <summary>
        /// Card numbers in this contract are short, so they range from -32768 to 32767. Widening
        /// the type here changes the message schema, and the client would have to follow. The same
        /// applies to the card operations below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard GetByCardNo(short cardNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCard> GetActiveCards();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(Dalnoro.SharedConcepts.WorkflowDefinitions.QualifiedOrDisqualifiedAccessCardEmployeeFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InsertEmployeeNotAccessCard(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool DeleteEmployeeNotAccessCard(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoCommonCardsStatistics> GetCommonCardsStatistics(short cardNo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard);

        /// <summary>
        /// This operation returns nothing but is not marked IsOneWay, so it is still request-reply.
        /// The caller blocks until the reply comes back, and a fault is the only outcome it can see
        /// besides plain completion. Marking it one-way would make faults never reach the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void CheckSubscriptionCode(string subscriptionCode);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int LocationGetCount(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        bool LocationDelete(int id);

        /// <summary>
        /// This operation also returns void without IsOneWay, so a failure in the insert only shows
        /// up for the caller as a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void InsertEmpLoc(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations);

        /// <summary>
        /// The ids go over as a sequence of ints, and an empty sequence is a valid request.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> GetLocationAuthorizedEmployee(System.Collections.Generic.List<int> ids);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview> GetReview(int requestId);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int InsertReview(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr);

        /// <summary>
        /// InsertReview and UpdateReview take the same DtoMobileReviewForSave type. Changing that
        /// type changes both operations' message schemas at once.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int UpdateReview(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr);
    }
}
