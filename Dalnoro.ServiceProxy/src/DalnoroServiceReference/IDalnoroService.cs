namespace Dalnoro.ServiceProxy.DalnoroServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.welralor.example/IDalnoroService", ConfigurationName="DalnoroServiceReference.IDalnoroService")]
    public interface IDalnoroService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListOperationResultInforma" +
            "tionFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCurrentUserEmployeesGroup", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCurrentUserEmployeesGroupRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCurrentUserEmployeesGroupOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCurrentUserEmployeesGroup", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCurrentUserEmployeesGroupRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupGetCurrentUserEmployeesGroupAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupSummaryInformationGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupSummaryInformationGetList" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupSummaryInformationGetList" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupSummaryInformationGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupSummaryInformationGetList" +
            "Response")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCountOperationRes" +
            "ultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int GroupGetCount(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetCountResponse")]
        System.Threading.Tasks.Task<int> GroupGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForGroupNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForGroupNumberRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForGroupNumberOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<short> GroupGetListForGroupNumber(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForGroupNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForGroupNumberRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<short>> GroupGetListForGroupNumberAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupAdd", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupAddOperationResultI" +
            "nformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoGroup GroupAdd(Dalnoro.SharedConcepts.Dto.DtoGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupAdd", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditOperationResu" +
            "ltInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoGroup GroupEdit(Dalnoro.SharedConcepts.Dto.DtoGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupDelete", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupDeleteOperatio" +
            "nResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void GroupDelete(short groupNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupDelete", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupDeleteResponse")]
        System.Threading.Tasks.Task GroupDeleteAsync(short groupNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetNextGroupNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetNextGroupNumberRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetNextGroupNumberOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        short GroupGetNextGroupNumber();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetNextGroupNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetNextGroupNumberRespons" +
            "e")]
        System.Threading.Tasks.Task<short> GroupGetNextGroupNumberAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupCheckIdExistent", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupCheckIdExistentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupCheckIdExistent" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool GroupCheckIdExistent(short id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupCheckIdExistent", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> GroupCheckIdExistentAsync(short id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditCycleProgram", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditCycleProgramRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditCycleProgram" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram GroupEditCycleProgram(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditCycleProgram", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupEditCycleProgramRe" +
            "sponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupEditCycleProgramAsync(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForCycleProgram", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForCycleProg" +
            "ramResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForCycleProg" +
            "ramOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupGetListForCycleProgram(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForCycleProgram", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GroupGetListForCycleProg" +
            "ramResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram>> GroupGetListForCycleProgramAsync(Dalnoro.SharedConcepts.FilterDefinition.GroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetGroupWorkProgram", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetGroupWorkPr" +
            "ogramResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetGroupWorkPr" +
            "ogramOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetGroupWorkProgram", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetGroupWorkPr" +
            "ogramResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram> GrpShiftGetGroupWorkProgramAsync(short groupNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftAdd", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftAddOperationR" +
            "esultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void GrpShiftAdd(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftAdd", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftAddResponse")]
        System.Threading.Tasks.Task GrpShiftAddAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftEditResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftEditOperati" +
            "onResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftEditResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear" +
            "Response")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> GrpShiftContinueInNewYearAsync(short groupNumber, int targetYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYearForBranch", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear" +
            "ForBranchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear" +
            "ForBranchOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYearForBranch", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftContinueInNewYear" +
            "ForBranchResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<short>> GrpShiftContinueInNewYearForBranchAsync(int branchCode, int targetYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithIntervalForSpecificG" +
            "roup", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithIntervalForSpecificG" +
            "roupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithIntervalF" +
            "orSpecificGroupOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithIntervalForSpecificG" +
            "roup", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithIntervalForSpecificG" +
            "roupResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithIntervalForSpecificGroupAsync(short groupNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithPersianYearForSpe" +
            "cificGroup", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithPersianYearFor" +
            "SpecificGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithPersianY" +
            "earForSpecificGroupOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithPersianYearForSpe" +
            "cificGroup", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/GrpShiftGetListWithPersianYearFor" +
            "SpecificGroupResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithPersianYearForSpecificGroupAsync(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetShift", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetShiftResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetShiftOpera" +
            "tionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoShift HpShiftGetShift(int shiftId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetShift", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetShiftResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> HpShiftGetShiftAsync(int shiftId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetListOperat" +
            "ionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift> HpShiftGetList(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift>> HpShiftGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetCountOperat" +
            "ionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int HpShiftGetCount(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/HpShiftGetCountResponse")]
        System.Threading.Tasks.Task<int> HpShiftGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.HpShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.HpShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListOperati" +
            "onResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetL" +
            "istResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetL" +
            "istOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetL" +
            "istResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetListForSecti" +
            "on", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetListForSecti" +
            "onResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetL" +
            "istForSectionOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param, int sectionNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetListForSecti" +
            "on", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftSummaryInformationGetListForSecti" +
            "onResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListForSectionAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftSearchParams param, int sectionNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetCountOperati" +
            "onResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int ShiftGetCount(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetCountResponse")]
        System.Threading.Tasks.Task<int> ShiftGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetDayRelatedInfo", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetDayRelatedInfoRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetDayRelatedInfoOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetDayRelatedInfo", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetDayRelatedInfoRespo" +
            "nse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo> ShiftGetDayRelatedInfoAsync(int shiftNumber, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListForShiftNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListForShiftNumberRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListForShiftNumberO" +
            "perationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<short> ShiftGetListForShiftNumber(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListForShiftNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetListForShiftNumberRes" +
            "ponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<short>> ShiftGetListForShiftNumberAsync(Dalnoro.SharedConcepts.FilterDefinition.ShiftFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.ShiftSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftAdd", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftAddOperationRe" +
            "sultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoShift ShiftAdd(Dalnoro.SharedConcepts.Dto.DtoShift entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftAdd", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftAddAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftEditResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftEditOperation" +
            "ResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoShift ShiftEdit(Dalnoro.SharedConcepts.Dto.DtoShift entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftEditAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftChangeNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftChangeNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftChangeNumberOp" +
            "erationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftChangeNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftChangeNumberResponse")]
        System.Threading.Tasks.Task ShiftChangeNumberAsync(short oldShiftNumber, short newShiftNumber, bool deactiveShift);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftDelete", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftDeleteOperat" +
            "ionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoShiftDependancy ShiftDelete(short shiftNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftDelete", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftDeleteResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShiftDependancy> ShiftDeleteAsync(short shiftNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetNextShiftNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetNextShiftNumberRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetNextShiftNumberOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        short ShiftGetNextShiftNumber();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetNextShiftNumber", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftGetNextShiftNumberRespo" +
            "nse")]
        System.Threading.Tasks.Task<short> ShiftGetNextShiftNumberAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftCheckIdExistent", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftCheckIdExistentRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftCheckIdExistentOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool ShiftCheckIdExistent(short id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftCheckIdExistent", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/ShiftCheckIdExistentRespons" +
            "e")]
        System.Threading.Tasks.Task<bool> ShiftCheckIdExistentAsync(short id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditOperati" +
            "onResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoBranchCard BranchCardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditSysActive", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditSysActiveRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditSysActiveOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void BranchCardEditSysActive(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditSysActive", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditSysActiveRespon" +
            "se")]
        System.Threading.Tasks.Task BranchCardEditSysActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditRepActive", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditRepActiveRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditRepActiveOp" +
            "erationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void BranchCardEditRepActive(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditRepActive", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditRepActiveRespons" +
            "e")]
        System.Threading.Tasks.Task BranchCardEditRepActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditForList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditForListResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditForListOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditForList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditForList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardEditForListResp" +
            "onse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardEditForListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCertificationCards", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCertificatio" +
            "nCardsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCertificatio" +
            "nCardsOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCertificationCards", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCertificatio" +
            "nCardsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetListO" +
            "perationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCountRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCountOperati" +
            "onResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int BranchCardGetCount(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/BranchCardGetCountRespons" +
            "e")]
        System.Threading.Tasks.Task<int> BranchCardGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.BranchCardSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardGetListOperat" +
            "ionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.FilterDefinition.BranchCardFilter))]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard> CardGetList(Dalnoro.SharedConcepts.FilterDefinition.CardSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard>> CardGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.CardSearchParams param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeEditResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeEditOperat" +
            "ionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeEditResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetListO" +
            "perationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.FilterDefinition.CardFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.FilterDefinition.BranchCardFilter))]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeGetList(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetCountRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetCountOperat" +
            "ionResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.FilterDefinition.CardFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.FilterDefinition.BranchCardFilter))]
        int CardTypeGetCount(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetCount", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/CardTypeGetCountRespon" +
            "se")]
        System.Threading.Tasks.Task<int> CardTypeGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.CardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.CardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeEditResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeEditOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeEdit", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeEditResp" +
            "onse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>> WorkflowCardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeGetListRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeGetList" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeGetList(Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeGetList", ReplyAction="http://www.welralor.example/IDalnoroService/IDalnoroService/WorkflowCardTypeGetListRe" +
            "sponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>> WorkflowCardTypeGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewWorkflowCardTypeSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
    }
}
