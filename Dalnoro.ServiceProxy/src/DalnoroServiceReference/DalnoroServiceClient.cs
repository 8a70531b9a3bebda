namespace Dalnoro.ServiceProxy.DalnoroServiceReference {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DalnoroServiceClient : System.ServiceModel.ClientBase<IDalnoroService>, IDalnoroService {
        
        public DalnoroServiceClient() {
        }
        
        public DalnoroServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DalnoroServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DalnoroServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DalnoroServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.GroupGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetList(filter, sort, currentPage));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup() {
            return base.Channel.GroupGetCurrentUserEmployeesGroup();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupGetCurrentUserEmployeesGroupAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetCurrentUserEmployeesGroup());
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.GroupSummaryInformationGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupSummaryInformationGetList(filter, sort, currentPage));
        }
        
        public int GroupGetCount(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.GroupGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> GroupGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetCount(filter, sort, currentPage));
        }
        
        public System.Collections.Generic.List<short> GroupGetListForGroupNumber(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.GroupGetListForGroupNumber(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<short>> GroupGetListForGroupNumberAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetListForGroupNumber(filter, sort, currentPage));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoGroup GroupAdd(Dalnoro.SharedConcepts.Dto.DtoGroup entity) {
            return base.Channel.GroupAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupAdd(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoGroup GroupEdit(Dalnoro.SharedConcepts.Dto.DtoGroup entity) {
            return base.Channel.GroupEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupEdit(entity));
        }
        
        public void GroupDelete(short groupNumber) {
            base.Channel.GroupDelete(groupNumber);
        }
        
        public System.Threading.Tasks.Task GroupDeleteAsync(short groupNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupDelete(groupNumber));
        }
        
        public short GroupGetNextGroupNumber() {
            return base.Channel.GroupGetNextGroupNumber();
        }
        
        public System.Threading.Tasks.Task<short> GroupGetNextGroupNumberAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetNextGroupNumber());
        }
        
        public bool GroupCheckIdExistent(short id) {
            return base.Channel.GroupCheckIdExistent(id);
        }
        
        public System.Threading.Tasks.Task<bool> GroupCheckIdExistentAsync(short id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupCheckIdExistent(id));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram GroupEditCycleProgram(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity) {
            return base.Channel.GroupEditCycleProgram(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupEditCycleProgramAsync(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupEditCycleProgram(entity));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupGetListForCycleProgram(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.GroupGetListForCycleProgram(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram>> GroupGetListForCycleProgramAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetListForCycleProgram(filter, sort, currentPage));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals) {
            return base.Channel.GrpShiftGetGroupWorkProgram(groupNumber, intervals);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram> GrpShiftGetGroupWorkProgramAsync(short groupNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftGetGroupWorkProgram(groupNumber, intervals));
        }
        
        public void GrpShiftAdd(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries) {
            base.Channel.GrpShiftAdd(allGrpShiftEntries);
        }
        
        public System.Threading.Tasks.Task GrpShiftAddAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftAdd(allGrpShiftEntries));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries) {
            return base.Channel.GrpShiftEdit(allGrpShiftEntries);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftEdit(allGrpShiftEntries));
        }
        
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear) {
            return base.Channel.GrpShiftContinueInNewYear(groupNumber, targetYear);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> GrpShiftContinueInNewYearAsync(short groupNumber, int targetYear) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftContinueInNewYear(groupNumber, targetYear));
        }
        
        public System.Collections.Generic.List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear) {
            return base.Channel.GrpShiftContinueInNewYearForBranch(branchCode, targetYear);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<short>> GrpShiftContinueInNewYearForBranchAsync(int branchCode, int targetYear) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftContinueInNewYearForBranch(branchCode, targetYear));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GrpShiftGetListWithIntervalForSpecificGroup(groupNumber, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithIntervalForSpecificGroupAsync(short groupNumber, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftGetListWithIntervalForSpecificGroup(groupNumber, startDate, endDate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth) {
            return base.Channel.GrpShiftGetListWithPersianYearForSpecificGroup(groupNumber, persianYear, persianStartMonth, persianEndMonth);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithPersianYearForSpecificGroupAsync(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GrpShiftGetListWithPersianYearForSpecificGroup(groupNumber, persianYear, persianStartMonth, persianEndMonth));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoShift HpShiftGetShift(int shiftId) {
            return base.Channel.HpShiftGetShift(shiftId);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> HpShiftGetShiftAsync(int shiftId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HpShiftGetShift(shiftId));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift> HpShiftGetList(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.HpShiftGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift>> HpShiftGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HpShiftGetList(filter, sort, currentPage));
        }
        
        public int HpShiftGetCount(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.HpShiftGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> HpShiftGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HpShiftGetCount(filter, sort, currentPage));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param) {
            return base.Channel.ShiftGetList(param);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetList(param));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param) {
            return base.Channel.ShiftSummaryInformationGetList(param);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftSummaryInformationGetList(param));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param, int sectionNumber) {
            return base.Channel.ShiftSummaryInformationGetListForSection(param, sectionNumber);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListForSectionAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param, int sectionNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftSummaryInformationGetListForSection(param, sectionNumber));
        }
        
        public int ShiftGetCount(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.ShiftGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> ShiftGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetCount(filter, sort, currentPage));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, System.DateTime dateTime) {
            return base.Channel.ShiftGetDayRelatedInfo(shiftNumber, dateTime);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo> ShiftGetDayRelatedInfoAsync(int shiftNumber, System.DateTime dateTime) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetDayRelatedInfo(shiftNumber, dateTime));
        }
        
        public System.Collections.Generic.List<short> ShiftGetListForShiftNumber(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.ShiftGetListForShiftNumber(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<short>> ShiftGetListForShiftNumberAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetListForShiftNumber(filter, sort, currentPage));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoShift ShiftAdd(Dalnoro.SharedConcepts.Dto.DtoShift entity) {
            return base.Channel.ShiftAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftAddAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftAdd(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoShift ShiftEdit(Dalnoro.SharedConcepts.Dto.DtoShift entity) {
            return base.Channel.ShiftEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftEditAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftEdit(entity));
        }
        
        public void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift) {
            base.Channel.ShiftChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift);
        }
        
        public System.Threading.Tasks.Task ShiftChangeNumberAsync(short oldShiftNumber, short newShiftNumber, bool deactiveShift) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoShiftDependancy ShiftDelete(short shiftNumber) {
            return base.Channel.ShiftDelete(shiftNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShiftDependancy> ShiftDeleteAsync(short shiftNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftDelete(shiftNumber));
        }
        
        public short ShiftGetNextShiftNumber() {
            return base.Channel.ShiftGetNextShiftNumber();
        }
        
        public System.Threading.Tasks.Task<short> ShiftGetNextShiftNumberAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetNextShiftNumber());
        }
        
        public bool ShiftCheckIdExistent(short id) {
            return base.Channel.ShiftCheckIdExistent(id);
        }
        
        public System.Threading.Tasks.Task<bool> ShiftCheckIdExistentAsync(short id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftCheckIdExistent(id));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoBranchCard BranchCardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity) {
            return base.Channel.BranchCardEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardEdit(entity));
        }
        
        public void BranchCardEditSysActive(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities) {
            base.Channel.BranchCardEditSysActive(entities);
        }
        
        public System.Threading.Tasks.Task BranchCardEditSysActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardEditSysActive(entities));
        }
        
        public void BranchCardEditRepActive(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities) {
            base.Channel.BranchCardEditRepActive(entities);
        }
        
        public System.Threading.Tasks.Task BranchCardEditRepActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardEditRepActive(entities));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditForList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities) {
            return base.Channel.BranchCardEditForList(entities);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardEditForListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardEditForList(entities));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive) {
            return base.Channel.BranchCardGetCertificationCards(branchCodes, permitType, isActive);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetCertificationCards(branchCodes, permitType, isActive));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param) {
            return base.Channel.BranchCardGetList(param);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetList(param));
        }
        
        public int BranchCardGetCount(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param) {
            return base.Channel.BranchCardGetCount(param);
        }
        
        public System.Threading.Tasks.Task<int> BranchCardGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetCount(param));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard> CardGetList(Dalnoro.SharedConcepts.FilterDefinition.CardSearchParams param) {
            return base.Channel.CardGetList(param);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard>> CardGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.CardSearchParams param) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardGetList(param));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities) {
            return base.Channel.CardTypeEdit(entities);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardTypeEdit(entities));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeGetList(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.CardTypeGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardTypeGetList(filter, sort, currentPage));
        }
        
        public int CardTypeGetCount(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.CardTypeGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> CardTypeGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardTypeGetCount(filter, sort, currentPage));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> entities) {
            return base.Channel.WorkflowCardTypeEdit(entities);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>> WorkflowCardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.WorkflowCardTypeEdit(entities));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeGetList(Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.WorkflowCardTypeGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>> WorkflowCardTypeGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.WorkflowCardTypeGetList(filter, sort, currentPage));
        }
    }
}
