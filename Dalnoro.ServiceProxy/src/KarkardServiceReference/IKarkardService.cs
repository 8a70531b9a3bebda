namespace Dalnoro.ServiceProxy.KarkardServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.contracts.example/IKarkardService", ConfigurationName="KarkardServiceReference.IKarkardService")]
    public interface IKarkardService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummaryInfo" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummaryInf" +
            "oResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummaryInf" +
            "oOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Data.DataTable KarkerdGetSummaryInfo(System.Collections.Generic.List<int> listForFilter, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdGroupingFieldEnumeration groupingType, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdFunctionEnumeration functionType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummaryInfo" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummaryInf" +
            "oResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetSummaryInfoAsync(System.Collections.Generic.List<int> listForFilter, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdGroupingFieldEnumeration groupingType, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdFunctionEnumeration functionType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetFormerAttend" +
            "anceTable", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetFormerAttend" +
            "anceTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetFormerAttend" +
            "anceTableOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Data.DataTable KarkerdGetFormerAttendanceTable(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetFormerAttend" +
            "anceTable", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetFormerAttend" +
            "anceTableResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetFormerAttendanceTableAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetControlRepo" +
            "rt", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetControlRepo" +
            "rtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetControlRepo" +
            "rtOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Data.DataTable KarkerdGetControlReport(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int yearPersian, int monthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, Dalnoro.SharedConcepts.Dto.DtoKarkardControlCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetControlRepo" +
            "rt", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetControlRepo" +
            "rtResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetControlReportAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int yearPersian, int monthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, Dalnoro.SharedConcepts.Dto.DtoKarkardControlCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usList", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usListOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKarkerd> KarkerdGetPreviousList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usList", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKarkerd>> KarkerdGetPreviousListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usCount", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usCountOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int KarkerdGetPreviousCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usCount", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetPrevio" +
            "usCountResponse")]
        System.Threading.Tasks.Task<int> KarkerdGetPreviousCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/GetEmployeeMon" +
            "thKarkard", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/GetEmployeeMon" +
            "thKarkardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/GetEmployeeMon" +
            "thKarkardOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        string GetEmployeeMonthKarkard(System.Collections.Generic.List<int> employees, int year, int month, int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/GetEmployeeMon" +
            "thKarkard", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/GetEmployeeMon" +
            "thKarkardResponse")]
        System.Threading.Tasks.Task<string> GetEmployeeMonthKarkardAsync(System.Collections.Generic.List<int> employees, int year, int month, int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/GetPartTimeKark" +
            "ardSummaryInfo", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/GetPartTimeKark" +
            "ardSummaryInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/GetPartTimeKark" +
            "ardSummaryInfoOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkardItem> GetPartTimeKarkardSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, Dalnoro.SharedConcepts.DalnoroDefinitions.PartTimeKarkerdGroupingFieldEnumeration groupingType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/GetPartTimeKark" +
            "ardSummaryInfo", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/GetPartTimeKark" +
            "ardSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkardItem>> GetPartTimeKarkardSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, Dalnoro.SharedConcepts.DalnoroDefinitions.PartTimeKarkerdGroupingFieldEnumeration groupingType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusSaveOnly", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusSaveOnlyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusSaveOnlyOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void KarkerdGetSummaryStatusSaveOnly(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool doKardexSaveProcess, bool reportIsCutPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusSaveOnly", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusSaveOnlyResponse")]
        System.Threading.Tasks.Task KarkerdGetSummaryStatusSaveOnlyAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool doKardexSaveProcess, bool reportIsCutPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yExcelFile", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yExcelFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yExcelFileOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        byte[] KarkerdGetSummaryExcelFile(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo, System.DateTime startDate, System.DateTime endDate, bool reportIsCutPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yExcelFile", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yExcelFileResponse")]
        System.Threading.Tasks.Task<byte[]> KarkerdGetSummaryExcelFileAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo, System.DateTime startDate, System.DateTime endDate, bool reportIsCutPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractSaveOnly", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractSaveOnlyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractSaveOnlyOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void KarkerdGetSummaryStatusForHourlyContractSaveOnly(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isSummaryReportOnly, bool reduceFoodTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractSaveOnly", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractSaveOnlyResponse")]
        System.Threading.Tasks.Task KarkerdGetSummaryStatusForHourlyContractSaveOnlyAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isSummaryReportOnly, bool reduceFoodTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkBulkSave" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkBulkSaveRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkBulkSave" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void HandworkBulkSave(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int yearPersian, int monthPersian, Dalnoro.SharedConcepts.Dto.DtoHandwork handworkForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkBulkSave" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkBulkSaveRe" +
            "sponse")]
        System.Threading.Tasks.Task HandworkBulkSaveAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int yearPersian, int monthPersian, Dalnoro.SharedConcepts.Dto.DtoHandwork handworkForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatus", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Data.DataTable KarkerdGetSummaryStatus(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatus", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetSummaryStatusAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContract", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyResult> KarkerdGetSummaryStatusForHourlyContract(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, bool isSummaryReportOnly, bool reduceFoodTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContract", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetSummar" +
            "yStatusForHourlyContractResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyResult>> KarkerdGetSummaryStatusForHourlyContractAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, bool isSummaryReportOnly, bool reduceFoodTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetAttenda" +
            "nce", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetAttenda" +
            "nceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetAttenda" +
            "nceOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationAttendance> KarkerdGetAttendance(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool getDataFile, bool reportCompleteWorks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetAttenda" +
            "nce", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetAttenda" +
            "nceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationAttendance>> KarkerdGetAttendanceAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool getDataFile, bool reportCompleteWorks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetDailyWo" +
            "rk", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetDailyWo" +
            "rkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetDailyWo" +
            "rkOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Data.DataSet KarkerdGetDailyWork(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fieldsDailyWork, bool isView, int dataFileCount, bool reportMonthlyParams, bool excludeEmptyDataFiles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetDailyWo" +
            "rk", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetDailyWo" +
            "rkResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> KarkerdGetDailyWorkAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fieldsDailyWork, bool isView, int dataFileCount, bool reportMonthlyParams, bool excludeEmptyDataFiles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEzafeI" +
            "nDate", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEzafeI" +
            "nDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEzafeI" +
            "nDateOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEzafeInDate> KarkerdGetEzafeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minimumEzafe, System.Nullable<int> maximumEzafe, bool returnIo, bool calculateUnusedOvers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEzafeI" +
            "nDate", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEzafeI" +
            "nDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEzafeInDate>> KarkerdGetEzafeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minimumEzafe, System.Nullable<int> maximumEzafe, bool returnIo, bool calculateUnusedOvers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "ime", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozour> KarkerdGetHozourTime(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "ime", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozour>> KarkerdGetHozourTimeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eHozourInInterval", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eHozourInIntervalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eHozourInIntervalOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo> KarkerdGetEmployeeHozourInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int startTime, int endTime, bool onlyPresentEmployees, bool reportHourlyMorMamUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eHozourInInterval", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eHozourInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo>> KarkerdGetEmployeeHozourInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int startTime, int endTime, bool onlyPresentEmployees, bool reportHourlyMorMamUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInEzafe", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInEzafeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInEzafeOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInEzafe", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInEzafeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInEzafe>> KarkerdGetEmployeeInEzafeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInShift", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInShiftResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInShiftOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInShift> KarkerdGetEmployeeInShift(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, short shift_No);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInShift", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetEmploye" +
            "eInShiftResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInShift>> KarkerdGetEmployeeInShiftAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, short shift_No);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshooting", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshooting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshooting", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingFullPreficate", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingFullPreficateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingFullPreficateOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshootingFullPreficate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingFullPreficate", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdDailyTro" +
            "ubleshootingFullPreficateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingFullPreficateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdMonthly" +
            "Troubleshooting", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdMonthly" +
            "TroubleshootingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdMonthly" +
            "TroubleshootingOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshooting> KarkerdMonthlyTroubleshooting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshootingCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdMonthly" +
            "Troubleshooting", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdMonthly" +
            "TroubleshootingResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshooting>> KarkerdMonthlyTroubleshootingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshootingCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeInDay", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeInDayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeInDayOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourInDay> KarkerdGetHozourTimeInDay(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minShiftHozour, System.Nullable<int> maxShiftHozour, System.Nullable<int> minEzafeHozour, System.Nullable<int> maxEzafeHozour);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeInDay", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdGetHozourT" +
            "imeInDayResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourInDay>> KarkerdGetHozourTimeInDayAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minShiftHozour, System.Nullable<int> maxShiftHozour, System.Nullable<int> minEzafeHozour, System.Nullable<int> maxEzafeHozour);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationStatistics", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationStatisticsOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyStatistics> KarkerdHourlyCertificationStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationStatistics", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationStatisticsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyStatistics>> KarkerdHourlyCertificationStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationList", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationListOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList> KarkerdHourlyCertificationList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minDuration, System.Nullable<int> maxDuration, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationList", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdHourlyCer" +
            "tificationListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList>> KarkerdHourlyCertificationListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minDuration, System.Nullable<int> maxDuration, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeAbsentAndIncompleteState", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeAbsentAndIncompleteStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeAbsentAndIncompleteStateOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeTrubleshooting KarkerdSingleEmployeeAbsentAndIncompleteState(int employeeNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeAbsentAndIncompleteState", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeAbsentAndIncompleteStateResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeTrubleshooting> KarkerdSingleEmployeeAbsentAndIncompleteStateAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeKarkard", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeKarkardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeKarkardOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeKarkard KarkerdSingleEmployeeKarkard(int employeeNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeKarkard", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdSingleEmp" +
            "loyeeKarkardResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeKarkard> KarkerdSingleEmployeeKarkardAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdEmploye" +
            "eWithCertificateWithoutReturn", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdEmploye" +
            "eWithCertificateWithoutReturnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdEmploye" +
            "eWithCertificateWithoutReturnOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdEmploye" +
            "eWithCertificateWithoutReturn", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkerdEmploye" +
            "eWithCertificateWithoutReturnResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance>> KarkerdEmployeeWithCertificateWithoutReturnAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkardGetAttenda" +
            "nceReport", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkardGetAttenda" +
            "nceReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkardGetAttenda" +
            "nceReportOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDateWorkInfo> KarkardGetAttendanceReport(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, System.Collections.Generic.List<short> shiftNumbers, System.Collections.Generic.List<int> deviceIds, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileTypeEnumeration typeOfDataFile, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileEvenOddEnumeration dataFileEvenOdd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkardGetAttenda" +
            "nceReport", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkardGetAttenda" +
            "nceReportResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDateWorkInfo>> KarkardGetAttendanceReportAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, System.Collections.Generic.List<short> shiftNumbers, System.Collections.Generic.List<int> deviceIds, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileTypeEnumeration typeOfDataFile, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileEvenOddEnumeration dataFileEvenOdd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/EmployeeGetWorkPr" +
            "ogramSummaryInfo", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/EmployeeGetWorkPr" +
            "ogramSummaryInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/EmployeeGetWorkPr" +
            "ogramSummaryInfoOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/EmployeeGetWorkPr" +
            "ogramSummaryInfo", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/EmployeeGetWorkPr" +
            "ogramSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo>> EmployeeGetWorkProgramSummaryInfoAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkardControlI" +
            "o", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkardControlI" +
            "oResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkardControlI" +
            "oOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIoControlResult> KarkardControlIo(System.Collections.Generic.List<int> employeeNumbers, Dalnoro.SharedConcepts.DalnoroDefinitions.DalnoroIoControlEnumeration controlStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/KarkardControlI" +
            "o", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/KarkardControlI" +
            "oResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIoControlResult>> KarkardControlIoAsync(System.Collections.Generic.List<int> employeeNumbers, Dalnoro.SharedConcepts.DalnoroDefinitions.DalnoroIoControlEnumeration controlStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkSave", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkSave" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkSave" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoHandwork HandworkSave(Dalnoro.SharedConcepts.Dto.DtoHandwork entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkSave", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkSave" +
            "Response")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHandwork> HandworkSaveAsync(Dalnoro.SharedConcepts.Dto.DtoHandwork entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkDelete" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkDeleteRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkDelete" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void HandworkDelete(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkDelete" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkDeleteRes" +
            "ponse")]
        System.Threading.Tasks.Task HandworkDeleteAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetForEm" +
            "ployeeInMonth", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetForEm" +
            "ployeeInMonthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetForEm" +
            "ployeeInMonthOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoHandwork HandworkGetForEmployeeInMonth(int employeeNumber, int yearPersian, int monthPersian);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetForEm" +
            "ployeeInMonth", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetForEm" +
            "ployeeInMonthResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHandwork> HandworkGetForEmployeeInMonthAsync(int employeeNumber, int yearPersian, int monthPersian);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetListEmpl" +
            "oyees", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetListEmpl" +
            "oyeesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetListEmpl" +
            "oyeesOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> HandworkGetListEmployees(Dalnoro.Common.Predicate.Criteria<Dalnoro.SharedConcepts.Dto.DtoHandwork> criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetListEmpl" +
            "oyees", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetListEmpl" +
            "oyeesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> HandworkGetListEmployeesAsync(Dalnoro.Common.Predicate.Criteria<Dalnoro.SharedConcepts.Dto.DtoHandwork> criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetEmployee" +
            "sWithNoRecord", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetEmployee" +
            "sWithNoRecordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetEmployee" +
            "sWithNoRecordOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> HandworkGetEmployeesWithNoRecord(int persianYear, int persianMonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetEmployee" +
            "sWithNoRecord", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/HandworkGetEmployee" +
            "sWithNoRecordResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> HandworkGetEmployeesWithNoRecordAsync(int persianYear, int persianMonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetListP" +
            "ayStructure", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetListP" +
            "ayStructureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetListP" +
            "ayStructureOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure> PayrollGetListPayStructure(int branchCode, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration> payFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetListP" +
            "ayStructure", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetListP" +
            "ayStructureResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure>> PayrollGetListPayStructureAsync(int branchCode, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration> payFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollSaveStr" +
            "ucture", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollSaveStr" +
            "uctureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollSaveStr" +
            "uctureOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void PayrollSaveStructure(Dalnoro.SharedConcepts.Dto.DtoPayStructureRelatedData payStructureData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollSaveStr" +
            "ucture", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollSaveStr" +
            "uctureResponse")]
        System.Threading.Tasks.Task PayrollSaveStructureAsync(Dalnoro.SharedConcepts.Dto.DtoPayStructureRelatedData payStructureData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollMakeFile" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollMakeFile" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollMakeFile" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoPayrollFile PayrollMakeFile(int yearPersian, int monthPersian, System.Collections.Generic.List<int> sectionNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollMakeFile" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollMakeFile" +
            "Response")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPayrollFile> PayrollMakeFileAsync(int yearPersian, int monthPersian, System.Collections.Generic.List<int> sectionNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollValidateSt" +
            "ructure", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollValidateSt" +
            "ructureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollValidateSt" +
            "ructureOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void PayrollValidateStructure(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure> payStructureData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollValidateSt" +
            "ructure", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollValidateSt" +
            "ructureResponse")]
        System.Threading.Tasks.Task PayrollValidateStructureAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure> payStructureData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetFields" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetField" +
            "sResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetFields" +
            "OperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoPayrollFieldCollection PayrollGetFields(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetFields" +
            "", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/PayrollGetField" +
            "sResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPayrollFieldCollection> PayrollGetFieldsAsync(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/TestMethod", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/TestMethodRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IKarkardService/IKarkardService/TestMethodOp" +
            "erationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        string TestMethod(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IKarkardService/IKarkardService/TestMethod", ReplyAction="http://www.contracts.example/IKarkardService/IKarkardService/TestMethodRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> TestMethodAsync(int branchCode);
    }
}
