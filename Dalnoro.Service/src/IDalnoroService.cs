/*
 * Declares the WCF service contract through which clients list, count, add, edit and delete groups
 * and shifts, and read or edit group shift programs, holiday-program shifts, branch cards, cards,
 * card types and workflow card types. Every operation is an OperationContract that also declares a
 * typed SOAP fault carrying OperationResultInformation, so service-side failures can reach clients
 * as FaultException of that type. Several query operations share one shape: a filter, a list of
 * SortInfo keyed by an entity-specific sort enumeration, and a CurrentPageInfo. The matching count
 * operations accept the same three arguments, so a caller can reuse one set of objects to fetch a
 * page and its total.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;


namespace Dalnoro.Service
{
    /// <summary>
    /// The Namespace and Name given here form the contract's identity in the generated WSDL and in
    /// the default SOAP action of each operation, so changing either one breaks clients generated
    /// from the current contract even if the C# interface name stays the same.
    /// </summary>
    [ServiceContract(Namespace = "http://www.welralor.example/IDalnoroService", Name = "IDalnoroService")]
    public interface IDalnoroService
    {
        #region Group

        /// <summary>
        /// The fault contract makes OperationResultInformation part of the operation's published
        /// shape, which lets clients catch it by type; an operation without it could not send that
        /// detail as a declared fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroup> GroupGetList(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes no arguments, so whatever limits the result can only come from state on the
        /// service side, not from anything the caller passes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Has the same parameter list as GroupGetList, including sort and page info, so a client
        /// can pass the objects it used for the page request unchanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int GroupGetCount(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Returns only group numbers as short, the same key type that GroupDelete,
        /// GroupCheckIdExistent and the GrpShift operations take.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<short> GroupGetListForGroupNumber(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Returns a DtoGroup rather than void, so callers should continue with the returned entity
        /// instead of the one they sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGroup GroupAdd(DtoGroup entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGroup GroupEdit(DtoGroup entity);

        /// <summary>
        /// Has no return value, so a failed delete can reach the caller only as a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void GroupDelete(short groupNumber);

        /// <summary>
        /// Yields a short group number; reading it and then calling GroupAdd are two separate
        /// service calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        short GroupGetNextGroupNumber();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool GroupCheckIdExistent(short id);
        #endregion

        #region GroupCycleProgram

        /// <summary>
        /// Edits the cycle-program view of a group through its own DTO type, which is separate from
        /// DtoGroup used by GroupEdit.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoGroupCycleProgram GroupEditCycleProgram(DtoGroupCycleProgram entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGroupCycleProgram> GroupGetListForCycleProgram(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion

        #region GrpShift

        /// <summary>
        /// Takes a group number and a list of DtoDateInterval values and returns one combined
        /// work-program object for that group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, List<DtoDateInterval> intervals);

        /// <summary>
        /// Accepts the whole batch of entries in one call and returns nothing, unlike GrpShiftEdit,
        /// which returns a list of the same DTO type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void GrpShiftAdd(List<DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrpShiftStandardFormat> GrpShiftEdit(List<DtoGrpShiftStandardFormat> allGrpShiftEntries);

        /// <summary>
        /// The single-group form reports its outcome as an OperationResultStatus value, while the
        /// branch form below returns a list of short values, the type used for group numbers
        /// throughout this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear);

        /// <summary>
        /// Selects the range by two DateTime values, while the next operation selects it by a
        /// Persian-calendar year with start and end month numbers passed as plain ints.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, DateTime startDate, DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);

        #endregion

        #region HolidayProgram

        /// <summary>
        /// Takes the shift id as an int and returns a DtoShift, the same type returned by ShiftAdd
        /// and ShiftEdit.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShift HpShiftGetShift(int shiftId);

        /// <summary>
        /// Uses its own filter and sort enumeration types, and HpShiftGetCount takes the same
        /// triple.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoHpShift> HpShiftGetList(HpShiftFilter filter, List<SortInfo<HpShiftSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int HpShiftGetCount(HpShiftFilter filter, List<SortInfo<HpShiftSortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion

        #region Shift

        /// <summary>
        /// Takes a single ShiftSearchParams object, whereas ShiftGetCount below takes the filter,
        /// sort and page triple instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShift> ShiftGetList(ShiftSearchParams param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShiftSummaryInformation> ShiftSummaryInformationGetList(ShiftSearchParams param);

        /// <summary>
        /// Adds a section number as an int next to the shared search parameters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(ShiftSearchParams param, int sectionNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int ShiftGetCount(ShiftFilter filter, List<SortInfo<ShiftSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes the shift number as an int together with a DateTime and returns information tied
        /// to that day.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<short> ShiftGetListForShiftNumber(ShiftFilter filter, List<SortInfo<ShiftSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShift ShiftAdd(DtoShift entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShift ShiftEdit(DtoShift entity);

        /// <summary>
        /// Takes the old and new shift numbers as short plus a boolean flag whose name refers to
        /// deactivating the shift.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift);

        /// <summary>
        /// Returns a DtoShiftDependancy instead of void, so a delete call can hand dependency data
        /// back to the caller, unlike GroupDelete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoShiftDependancy ShiftDelete(short shiftNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        short ShiftGetNextShiftNumber();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool ShiftCheckIdExistent(short id);

        #endregion

        #region BranchCard

        /// <summary>
        /// Edits one branch card and returns a DtoBranchCard; the next three operations take lists
        /// and work on batches instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoBranchCard BranchCardEdit(DtoBranchCard entity);

        /// <summary>
        /// SysActive and RepActive updates each have their own DTO type and return nothing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void BranchCardEditSysActive(List<DtoBranchCardSysActive> entities);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void BranchCardEditRepActive(List<DtoBranchCardRepActive> entities);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchCard> BranchCardEditForList(List<DtoBranchCard> entities);

        /// <summary>
        /// Both permitType and isActive are nullable, so a caller may leave either one unset when
        /// calling over the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes,
                                                            PermitTypeEnumeration? permitType, bool? isActive);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoBranchCard> BranchCardGetList(BranchCardSearchParams param);

        /// <summary>
        /// Takes the same BranchCardSearchParams object as BranchCardGetList, so one object can
        /// serve both the page and the total.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int BranchCardGetCount(BranchCardSearchParams param);
        #endregion

        #region Card

        /// <summary>
        /// Cards can only be listed through this contract; it declares no count, add, edit or
        /// delete operation for them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCard> CardGetList(CardSearchParams param);
        #endregion

        #region CardType

        /// <summary>
        /// Edits a batch of card types in one call and returns a list of the same DTO type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCardType> CardTypeEdit(List<DtoCardType> entities);
        
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoCardType> CardTypeGetList(CardTypeFilter filter, List<SortInfo<CardTypeSortEnumeration>> sort, CurrentPageInfo currentPage);
        /// <summary>
        /// Mirrors CardTypeGetList's parameters so that the same filter, sort and page objects can
        /// be passed again.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int CardTypeGetCount(CardTypeFilter filter, List<SortInfo<CardTypeSortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion

        #region WorkflowCardType

        /// <summary>
        /// The workflow DTO is written with its full namespace because
        /// Dalnoro.SharedConcepts.WorkflowDto has no using directive in this file.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeEdit(List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> entities);

        /// <summary>
        /// Filtering and sorting use the NewWorkflowCardType types, and this contract declares no
        /// matching count operation for workflow card types.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeGetList(NewWorkflowCardTypeFilter filter, List<SortInfo<NewWorkflowCardTypeSortEnumeration>> sort, CurrentPageInfo currentPage);
        #endregion
    }
}
