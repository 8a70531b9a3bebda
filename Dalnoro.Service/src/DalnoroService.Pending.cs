using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared.WcfCustomization;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.ServiceModel;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using MD.PersianDateTime;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.SearchParameters;

namespace Dalnoro.Service
{
    /// <summary>
    /// The operations of IDalnoroService that wait on 007 components still out of the build
    /// (NewGroup, NewShift, NewCard components) or on names that stand nowhere (UtilityComponent.GetNextId
    /// and CheckIdExistent, GroupCycleProgram, WorkflowCardType, CardManualComponent...); this piece stays
    /// out with them, and the contract joins the class with it.
    /// </summary>
    public partial class DalnoroService : IDalnoroService
    {
    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoGroup> GroupGetList(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      // GetPagingData merges the filter, sort and current page into the single object the
      // component expects. The count operations below build it the same way, so a count and its
      // list agree on which rows match.
      var pagingData    = this.GetPagingData(filter, sort, currentPage);
      var groupComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoGroup>>(groupComponent.GetGroupListAsDtoGroup(pagingData));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup()
    {
      var component = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoGroupSummaryInformation>>(component.GetSummaryInformationCurrentUserEmployeesGoup());
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort,
      CurrentPageInfo currentPage)
        {
            var pagingData = this.GetPagingData(filter, sort, currentPage);
            var component = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
            return Mapper.Map<List<DtoGroupSummaryInformation>>(component.GetSummaryInformationListAsDtoSumamryInformation(pagingData));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int GroupGetCount(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort,
      CurrentPageInfo currentPage)
      {
        // The sort and page arguments are passed along here as well, keeping the signature
        // identical to GroupGetList, even though only the number of matches is returned.
        var pagingData = this.GetPagingData(filter, sort, currentPage);
        var groupComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
        return groupComponent.GetGroupCount(pagingData);
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<short> GroupGetListForGroupNumber(GroupFilter filter, List<SortInfo<GroupSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var groupComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return groupComponent.GetGroupListForGroupNumber(pagingData);
    }

    [ApplicationAndUserInformationRequired]
    public DtoGroup GroupAdd(DtoGroup entity)
    {
      var groupComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<DtoGroup>(groupComponent.Add(Mapper.Map<Group>(entity)));
    }

    [ApplicationAndUserInformationRequired]
    public DtoGroup GroupEdit(DtoGroup entity)
    {
      var groupComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<DtoGroup>(groupComponent.Edit(Mapper.Map<Group>(entity)));
    }

    [ApplicationAndUserInformationRequired]
    public void GroupDelete(short groupNumber)
    {
      var groupComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      groupComponent.Delete(groupNumber);
    }

    /// <summary>
    /// This reads the next free number straight from the Groups table's Grp_No column through a
    /// short-lived DalnoroEntities context. It has no ApplicationAndUserInformationRequired attribute,
    /// unlike the add and edit operations. The number is read, not reserved, so two callers may
    /// receive the same value before either adds a group.
    /// </summary>
    public Int16 GroupGetNextGroupNumber()
    {
      using (var context = new DalnoroEntities())
      {
        var utilityComponent = new UtilityComponent(context, GetCurrentCallParamaters());
        return utilityComponent.GetNextId<Int16>("Groups", "Grp_No");
      }
    }

    /// <summary>
    /// Existence is checked directly against Groups.Grp_No without the user-information attribute.
    /// The answer reflects the table only at the moment of the call.
    /// </summary>
    public Boolean GroupCheckIdExistent(Int16 id)
    {
      using (var context = new DalnoroEntities())
      {
        var utilityComponent = new UtilityComponent(context, GetCurrentCallParamaters());
        return utilityComponent.CheckIdExistent("Groups", "Grp_No", id);
      }
    }

    [ApplicationAndUserInformationRequired]
    public DtoGroupCycleProgram GroupEditCycleProgram(DtoGroupCycleProgram entity)
    {
      var cycleComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<DtoGroupCycleProgram>(cycleComponent.EditGroupCycleProgram(Mapper.Map<GroupCycleProgram>(entity)));
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoGroupCycleProgram> GroupGetListForCycleProgram(GroupFilter filter,
      List<SortInfo<GroupSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var cycleComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoGroupCycleProgram>>(cycleComponent.GetGroupListForCycleProgram(pagingData));
    }

    [ApplicationAndUserInformationRequired]
    public DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(Int16 groupNumber, List<DtoDateInterval> intervals)
    {
      using (var context = new DalnoroEntities())
      {
        // This operation uses the older GroupComponent over a DalnoroEntities context that the using
        // block disposes. Mapping happens inside the block, so the result is built before the
        // context is closed.
        var grpShiftComponent = new GroupComponent(context, GetCurrentCallParamaters());
        return Mapper.Map<DtoWorkDataGroupWorkProgram>(grpShiftComponent.GetWorkDataGroupWorkPrograms(groupNumber, intervals));
      }
    }

    [ApplicationAndUserInformationRequired]
    public void GrpShiftAdd(List<DtoGrpShiftStandardFormat> allGrpShiftEntries)
    {
      var component = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      component.Add(Mapper.Map<List<GrpShiftStandardFormat>>(allGrpShiftEntries));
    }

    [ApplicationAndUserInformationRequired]
    public List<DtoGrpShiftStandardFormat> GrpShiftEdit(List<DtoGrpShiftStandardFormat> allGrpShiftEntries)
    {
      var grpShiftComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoGrpShiftStandardFormat>>(grpShiftComponent.Edit(Mapper.Map<List<GrpShiftStandardFormat>>(allGrpShiftEntries)));
    }

    [ApplicationAndUserInformationRequired]
    public OperationResultStatus GrpShiftContinueInNewYear(Int16 groupNumber ,int targetYear)
    {
      var grpShiftComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      // targetYear is shifted down by 621 before it reaches the component, so the component
      // receives a value 621 lower than the caller sent. For example, a targetYear of 2024 arrives
      // as 1403. Callers and the component must agree on which side of this shift each value sits,
      // or the program is continued into the wrong year.
      return grpShiftComponent.ContinueInNewYear(groupNumber, targetYear-621);
    }

    [ApplicationAndUserInformationRequired]
    public List<Int16> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear)
    {
      var grpShiftComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      // The same 621 offset as the single-group variant is applied here, so both entry points hand
      // the component years on the same scale. The returned list holds Int16 values produced by
      // the component for the branch.
      return grpShiftComponent.ContinueInNewYearForBranch(branchCode, targetYear - 621);
    }

    [ApplicationAndUserInformationRequired]
    public List<DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(Int16 groupNumber, DateTime startDate, DateTime endDate)
    {
      var grpShiftComponent = new NewGroupComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var groupNumbersAsList = new List<Int16>();
      groupNumbersAsList.Add(groupNumber);
      // The component takes a list of group numbers, so the single group is wrapped in a
      // one-element list.
      return Mapper.Map<List<DtoGrpShiftStandardFormat>>(grpShiftComponent.GetGroupShiftEntriesForSpecificGroupsOnSpecificPersianYear(groupNumbersAsList, new PersianDateTime(startDate), new PersianDateTime(endDate)));
    }

    [ApplicationAndUserInformationRequired]
    public List<DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(Int16 groupNumber, int persianYear,int persianStartMonth, int persianEndMonth)
    {
      var start = new PersianDateTime();
      start.InitWithYearMonthAndDay(persianYear, persianStartMonth, 1);
      var end = new PersianDateTime();
      // The end date is set to the last day of persianEndMonth, using the calendar's day count for
      // that month and year. This makes the interval cover whole months, from day 1 of the start
      // month through the final day of the end month. A hard-coded day would overshoot short
      // months or cut off long ones.
      end.InitWithYearMonthAndDay(persianYear, persianEndMonth,PersianDateTime.GetMonthDaysCount(persianYear,persianEndMonth));
      // The Persian dates are turned back into DateTime and passed to the interval overload, which
      // wraps them in PersianDateTime again. Both entry points therefore share one query path.
      // persianStartMonth and persianEndMonth must be valid months of persianYear for the
      // initialisation to produce a meaningful range.
      return GrpShiftGetListWithIntervalForSpecificGroup(groupNumber, start.ToDateTime(), end.ToDateTime());
    }

    [ApplicationAndUserInformationRequired]
    public DtoShift HpShiftGetShift(int shiftId)
    {
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<DtoShift>(hpShiftComponent.Get(shiftId));
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoHpShift> HpShiftGetList(HpShiftFilter filter, List<SortInfo<HpShiftSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoHpShift>>(hpShiftComponent.GetHpShiftListAsDtoHpShift(pagingData));
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public int HpShiftGetCount(HpShiftFilter filter, List<SortInfo<HpShiftSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return hpShiftComponent.GetHpShiftCount(pagingData);
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoShift> ShiftGetList(ShiftSearchParams param)
    {
      var component = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var searchInfo = new ShiftSearchInformation();
      // ShiftSearchParams is unpacked into ShiftSearchInformation. The paging data is built from
      // its filter, sorts and page, and the part, rest-part and overtime flags are passed along
      // unchanged. param must not be null, because its members are read directly.
      searchInfo.SearchInfo = this.GetPagingData(param.Filter, param.Sorts, param.CurrentPage);
      searchInfo.GetShiftPart = param.GetShiftPart;
      searchInfo.GetShiftRestPart = param.GetShiftRestPart;
        searchInfo.GetOverTime = param.GetOverTime;
      return Mapper.Map<List<DtoShift>>(component.GetList(searchInfo));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoShiftSummaryInformation> ShiftSummaryInformationGetList(ShiftSearchParams param)
    {
      var component = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var searchInfo = new ShiftSearchInformation();
      searchInfo.SearchInfo = this.GetPagingData(param.Filter, param.Sorts, param.CurrentPage);
      searchInfo.GetShiftPart = param.GetShiftPart;
      searchInfo.GetShiftRestPart = param.GetShiftRestPart;
        searchInfo.GetOverTime = param.GetOverTime;
      return Mapper.Map<List<DtoShiftSummaryInformation>>(component.GetSummaryInformationList(searchInfo));
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(ShiftSearchParams param,int sectionNumber)
    {
      var component = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var searchInfo = new ShiftSearchInformation();
      // sectionNumber is passed separately from the search information, so the component receives both.
      searchInfo.SearchInfo = this.GetPagingData(param.Filter, param.Sorts, param.CurrentPage);
      searchInfo.GetShiftPart = param.GetShiftPart;
      searchInfo.GetShiftRestPart = param.GetShiftRestPart;
        searchInfo.GetOverTime = param.GetOverTime;
      return Mapper.Map<List<DtoShiftSummaryInformation>>(component.GetSummaryInformationListForSection(searchInfo, sectionNumber));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public int ShiftGetCount(ShiftFilter filter, List<SortInfo<ShiftSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var shiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return shiftComponent.GetShiftCount(pagingData);
    }

    [ApplicationAndUserInformationRequired]
    public DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime)
    {
      var shiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      // pagingData is built by hand here instead of through GetPagingData, so no client sort or
      // current-page settings apply to this lookup.
      var pagingData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
      var filter = new ShiftFilter();
      var shiftIdList = new List<short>();
      // shiftNumber is narrowed from int to short to fit ShiftNumberList. In the default unchecked
      // context, values outside the short range wrap around instead of failing. A caller passing
      // 70000, for example, would look up shift 4464.
      shiftIdList.Add((short)shiftNumber);
      filter.ShiftNumberList = shiftIdList;
      pagingData.Filter = filter;
      // The filter holds a single shift number and no sort or page, so at most one result is
      // expected. FirstOrDefault returns null when the shift has no day-related info for that
      // date, rather than throwing.
      return Mapper.Map<List<DtoWorkDataShiftDayRelatedInfo>>(shiftComponent.GetWorkDataShiftDayRelatedInfos(pagingData, new PersianDateTime(dateTime))).FirstOrDefault();
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<short> ShiftGetListForShiftNumber(ShiftFilter filter, List<SortInfo<ShiftSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var shiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return shiftComponent.GetShiftListForShiftNumber(pagingData);
    }

    [ApplicationAndUserInformationRequired]
    public DtoShift ShiftAdd(DtoShift entity)
    {
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<DtoShift>(hpShiftComponent.Add(Mapper.Map<Shift>(entity)));
    }

    [ApplicationAndUserInformationRequired]
    public DtoShift ShiftEdit(DtoShift entity)
    {
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<DtoShift>(hpShiftComponent.Edit(Mapper.Map<Shift>(entity)));
    }

    [ApplicationAndUserInformationRequired]
    public void ShiftChangeNumber(Int16 oldShiftNumber, Int16 newShiftNumber, bool deactiveShift)
    {
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      // deactiveShift is forwarded to the component as-is. How the old number is handled after the
      // change is decided there.
      hpShiftComponent.ChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift);
    }

    [ApplicationAndUserInformationRequired]
    public DtoShiftDependancy ShiftDelete(Int16 shiftNumber)
    {
      var hpShiftComponent = new NewShiftComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      // Delete returns a dependency object instead of void, which lets the component report what
      // refers to the shift.
      return Mapper.Map<DtoShiftDependancy>(hpShiftComponent.Delete(shiftNumber));
    }

    /// <summary>
    /// This reads the next Shift_No from the Shifts table in its own context, without the
    /// user-information attribute. As with groups, the value is not reserved, so concurrent callers
    /// can receive the same number.
    /// </summary>
    public Int16 ShiftGetNextShiftNumber()
    {
      using (var context = new DalnoroEntities())
      {
        var utilityComponent = new UtilityComponent(context, GetCurrentCallParamaters());
        return utilityComponent.GetNextId<Int16>("Shifts", "Shift_No");
      }
    }

    /// <summary>
    /// Existence is checked directly against Shifts.Shift_No, and the answer holds only at the
    /// moment of the call.
    /// </summary>
    public Boolean ShiftCheckIdExistent(Int16 id)
    {
      using (var context = new DalnoroEntities())
      {
        var utilityComponent = new UtilityComponent(context, GetCurrentCallParamaters());
        return utilityComponent.CheckIdExistent("Shifts", "Shift_No", id);
      }
    }

    [ApplicationAndUserInformationRequired]
    public void BranchCardEditSysActive(List<DtoBranchCardSysActive> entities)
    {
        var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
        component.EditSysActive(Mapper.Map<List<BranchCardSysActive>>(entities));
    }

    [ApplicationAndUserInformationRequired]
    public void BranchCardEditRepActive(List<DtoBranchCardRepActive> entities)
    {
        var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
        component.EditRepActive(Mapper.Map<List<BranchCardRepActive>>(entities));
    }

    [ApplicationAndUserInformationRequired]
    public List<DtoBranchCard> BranchCardEditForList(List<DtoBranchCard> entities)
    {
        var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
        return Mapper.Map<List<DtoBranchCard>>(component.EditForList(Mapper.Map<List<BranchCard>>(entities)));
    }

    [ApplicationAndUserInformationRequired]
    public List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive)
    {
        var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
        return Mapper.Map<List<DtoBranchCard>>(component.CardGetCertification(branchCodes, permitType, isActive));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoBranchCard> BranchCardGetList(BranchCardSearchParams param)
    {
      var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var searchInfo = new BranchCardSearchInformation();
      // The card-type flags travel beside the paging data, so list and count read the same
      // related data when given the same parameters.
      searchInfo.SearchInfo = this.GetPagingData(param.Filter, param.Sorts, param.CurrentPage);
      searchInfo.GetCardType = param.GetCardType;
      searchInfo.GetWorkflowCardType = param.GetWorkflowCardType;
        return Mapper.Map<List<DtoBranchCard>>(component.BranchCardGetList(searchInfo));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public int BranchCardGetCount(BranchCardSearchParams param)
    {
      var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var searchInfo = new BranchCardSearchInformation();
      searchInfo.SearchInfo = this.GetPagingData(param.Filter, param.Sorts, param.CurrentPage);
      searchInfo.GetCardType = param.GetCardType;
      searchInfo.GetWorkflowCardType = param.GetWorkflowCardType;
      return component.BranchCardGetCount(searchInfo);
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoCard> CardGetList(CardSearchParams param)
    {
      var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      var searchInfo = new CardSearchInformation();
      searchInfo.SearchInfo = this.GetPagingData(param.Filter, param.Sorts, param.CurrentPage);
      searchInfo.GetCardType = param.GetCardType;
      searchInfo.GetWorkflowCardType = param.GetWorkflowCardType;
      return Mapper.Map<List<DtoCard>>(component.CardGetList(searchInfo));
    }

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoCardType> CardTypeEdit(List<DtoCardType> entities)
    {
      var cardComponent = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoCardType>>(cardComponent.CardTypeEdit(Mapper.Map<List<CardType>>(entities)));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoCardType> CardTypeGetList(CardTypeFilter filter, List<SortInfo<CardTypeSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoCardType>>(component.CardTypeGetList(pagingData));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public int CardTypeGetCount(CardTypeFilter filter, List<SortInfo<CardTypeSortEnumeration>> sort, CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return component.CardTypeGetCount(pagingData);
    }   

    [ApplicationAndUserInformationRequired]
    [PersianTextRequired]
    public List<DtoWorkflowCardType> WorkflowCardTypeEdit(List<DtoWorkflowCardType> entities)
    {
      var cardComponent = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoWorkflowCardType>>(cardComponent.WorkflowCardTypeEdit(Mapper.Map<List<WorkflowCardType>>(entities)));
    }

    [PersianTextRequired]
    [ApplicationAndUserInformationRequired]
    public List<DtoWorkflowCardType> WorkflowCardTypeGetList(NewWorkflowCardTypeFilter filter,
      List<SortInfo<NewWorkflowCardTypeSortEnumeration>> sort, CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var component = new NewCardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoWorkflowCardType>>(component.WorkflowCardTypeGetList(pagingData));
    }

    /// <summary>
    /// The EzReason operations carry only PersianTextRequired, without the user-information
    /// attribute that the other searches have.
    /// </summary>
    [PersianTextRequired]
    public List<DtoEzReason> EzReasonGetList(EzReasonFilter filter, List<SortInfo<EzReasonSortEnumeration>> sort,
      CurrentPageInfo currentPage)
    {
      var pagingData = this.GetPagingData(filter, sort, currentPage);
      var cardManualComponent = new CardManualComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
      return Mapper.Map<List<DtoEzReason>>(cardManualComponent.SearchEzReason(pagingData));
    }

        [PersianTextRequired]
        public int EzReasonGetCount(EzReasonFilter filter, List<SortInfo<EzReasonSortEnumeration>> sort,
      CurrentPageInfo currentPage)
        {
            var pagingData = this.GetPagingData(filter, sort, currentPage);
            var cardManualComponent = new CardManualComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
            return cardManualComponent.EzReasonGetCount(pagingData);
        }

    [ApplicationAndUserInformationRequired]
    public DtoBranchCard BranchCardEdit(DtoBranchCard entity)
    {
        var entities = new List<DtoBranchCard>();
        entities.Add(entity);
      // Single-item edit is routed through the list edit so that one component path handles both.
      // FirstOrDefault yields null if the list edit returns no items.
      return this.BranchCardEditForList(entities).FirstOrDefault();
    }
}
}
