namespace Dalnoro.ServiceProxy.KarkardServiceReference {
    using System.Data;
    using System.Collections.Generic;
    using System;
    using System.CodeDom.Compiler;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KarkardServiceClient : System.ServiceModel.ClientBase<IKarkardService>, IKarkardService {
        
        public KarkardServiceClient() {
        }
        
        public KarkardServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public KarkardServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KarkardServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KarkardServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataTable KarkerdGetSummaryInfo(System.Collections.Generic.List<int> listForFilter, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdGroupingFieldEnumeration groupingType, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdFunctionEnumeration functionType) {
            return base.Channel.KarkerdGetSummaryInfo(listForFilter, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, fields, groupByYearAndMonth, groupByMainField, groupByYear, groupingType, functionType);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetSummaryInfoAsync(System.Collections.Generic.List<int> listForFilter, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdGroupingFieldEnumeration groupingType, Dalnoro.SharedConcepts.DalnoroDefinitions.KarkerdFunctionEnumeration functionType) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetSummaryInfo(listForFilter, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, fields, groupByYearAndMonth, groupByMainField, groupByYear, groupingType, functionType));
        }
        
        public System.Data.DataTable KarkerdGetFormerAttendanceTable(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian) {
            return base.Channel.KarkerdGetFormerAttendanceTable(predicate, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetFormerAttendanceTableAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetFormerAttendanceTable(predicate, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian));
        }
        
        public System.Data.DataTable KarkerdGetControlReport(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int yearPersian, int monthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, Dalnoro.SharedConcepts.Dto.DtoKarkardControlCondition condition) {
            return base.Channel.KarkerdGetControlReport(predicate, yearPersian, monthPersian, fields, condition);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetControlReportAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int yearPersian, int monthPersian, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, Dalnoro.SharedConcepts.Dto.DtoKarkardControlCondition condition) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetControlReport(predicate, yearPersian, monthPersian, fields, condition));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKarkerd> KarkerdGetPreviousList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate) {
            return base.Channel.KarkerdGetPreviousList(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKarkerd>> KarkerdGetPreviousListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetPreviousList(predicate));
        }
        
        public int KarkerdGetPreviousCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate) {
            return base.Channel.KarkerdGetPreviousCount(predicate);
        }
        
        public System.Threading.Tasks.Task<int> KarkerdGetPreviousCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoKarkerd> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetPreviousCount(predicate));
        }
        
        public string GetEmployeeMonthKarkard(System.Collections.Generic.List<int> employees, int year, int month, int branchCode) {
            return base.Channel.GetEmployeeMonthKarkard(employees, year, month, branchCode);
        }
        
        public System.Threading.Tasks.Task<string> GetEmployeeMonthKarkardAsync(System.Collections.Generic.List<int> employees, int year, int month, int branchCode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetEmployeeMonthKarkard(employees, year, month, branchCode));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkardItem> GetPartTimeKarkardSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, Dalnoro.SharedConcepts.DalnoroDefinitions.PartTimeKarkerdGroupingFieldEnumeration groupingType) {
            return base.Channel.GetPartTimeKarkardSummaryInfo(predicate, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, groupingType);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPartTimeKarkardItem>> GetPartTimeKarkardSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, Dalnoro.SharedConcepts.DalnoroDefinitions.PartTimeKarkerdGroupingFieldEnumeration groupingType) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetPartTimeKarkardSummaryInfo(predicate, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, groupingType));
        }
        
        public void KarkerdGetSummaryStatusSaveOnly(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool doKardexSaveProcess, bool reportIsCutPersonel) {
            base.Channel.KarkerdGetSummaryStatusSaveOnly(predicate, startDate, endDate, doKardexSaveProcess, reportIsCutPersonel);
        }
        
        public System.Threading.Tasks.Task KarkerdGetSummaryStatusSaveOnlyAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool doKardexSaveProcess, bool reportIsCutPersonel) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetSummaryStatusSaveOnly(predicate, startDate, endDate, doKardexSaveProcess, reportIsCutPersonel));
        }
        
        public byte[] KarkerdGetSummaryExcelFile(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo, System.DateTime startDate, System.DateTime endDate, bool reportIsCutPersonel) {
            return base.Channel.KarkerdGetSummaryExcelFile(predicate, excelInfo, startDate, endDate, reportIsCutPersonel);
        }
        
        public System.Threading.Tasks.Task<byte[]> KarkerdGetSummaryExcelFileAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo, System.DateTime startDate, System.DateTime endDate, bool reportIsCutPersonel) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetSummaryExcelFile(predicate, excelInfo, startDate, endDate, reportIsCutPersonel));
        }
        
        public void KarkerdGetSummaryStatusForHourlyContractSaveOnly(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isSummaryReportOnly, bool reduceFoodTime) {
            base.Channel.KarkerdGetSummaryStatusForHourlyContractSaveOnly(predicate, startDate, endDate, isSummaryReportOnly, reduceFoodTime);
        }
        
        public System.Threading.Tasks.Task KarkerdGetSummaryStatusForHourlyContractSaveOnlyAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isSummaryReportOnly, bool reduceFoodTime) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetSummaryStatusForHourlyContractSaveOnly(predicate, startDate, endDate, isSummaryReportOnly, reduceFoodTime));
        }
        
        public void HandworkBulkSave(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int yearPersian, int monthPersian, Dalnoro.SharedConcepts.Dto.DtoHandwork handworkForSave) {
            base.Channel.HandworkBulkSave(predicate, yearPersian, monthPersian, handworkForSave);
        }
        
        public System.Threading.Tasks.Task HandworkBulkSaveAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int yearPersian, int monthPersian, Dalnoro.SharedConcepts.Dto.DtoHandwork handworkForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HandworkBulkSave(predicate, yearPersian, monthPersian, handworkForSave));
        }
        
        public System.Data.DataTable KarkerdGetSummaryStatus(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel) {
            return base.Channel.KarkerdGetSummaryStatus(predicate, startDate, endDate, isView, fields, doKardexSaveProcess, reportIsCutPersonel);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> KarkerdGetSummaryStatusAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetSummaryStatus(predicate, startDate, endDate, isView, fields, doKardexSaveProcess, reportIsCutPersonel));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyResult> KarkerdGetSummaryStatusForHourlyContract(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, bool isSummaryReportOnly, bool reduceFoodTime) {
            return base.Channel.KarkerdGetSummaryStatusForHourlyContract(predicate, startDate, endDate, isView, isSummaryReportOnly, reduceFoodTime);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyResult>> KarkerdGetSummaryStatusForHourlyContractAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isView, bool isSummaryReportOnly, bool reduceFoodTime) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetSummaryStatusForHourlyContract(predicate, startDate, endDate, isView, isSummaryReportOnly, reduceFoodTime));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationAttendance> KarkerdGetAttendance(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool getDataFile, bool reportCompleteWorks) {
            return base.Channel.KarkerdGetAttendance(predicate, startDate, endDate, getDataFile, reportCompleteWorks);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationAttendance>> KarkerdGetAttendanceAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool getDataFile, bool reportCompleteWorks) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetAttendance(predicate, startDate, endDate, getDataFile, reportCompleteWorks));
        }
        
        public System.Data.DataSet KarkerdGetDailyWork(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fieldsDailyWork, bool isView, int dataFileCount, bool reportMonthlyParams, bool excludeEmptyDataFiles) {
            return base.Channel.KarkerdGetDailyWork(predicate, startDate, endDate, fieldsDailyWork, isView, dataFileCount, reportMonthlyParams, excludeEmptyDataFiles);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> KarkerdGetDailyWorkAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fieldsDailyWork, bool isView, int dataFileCount, bool reportMonthlyParams, bool excludeEmptyDataFiles) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetDailyWork(predicate, startDate, endDate, fieldsDailyWork, isView, dataFileCount, reportMonthlyParams, excludeEmptyDataFiles));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEzafeInDate> KarkerdGetEzafeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minimumEzafe, System.Nullable<int> maximumEzafe, bool returnIo, bool calculateUnusedOvers) {
            return base.Channel.KarkerdGetEzafeInDate(predicate, date, minimumEzafe, maximumEzafe, returnIo, calculateUnusedOvers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEzafeInDate>> KarkerdGetEzafeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minimumEzafe, System.Nullable<int> maximumEzafe, bool returnIo, bool calculateUnusedOvers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetEzafeInDate(predicate, date, minimumEzafe, maximumEzafe, returnIo, calculateUnusedOvers));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozour> KarkerdGetHozourTime(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.KarkerdGetHozourTime(predicate, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozour>> KarkerdGetHozourTimeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetHozourTime(predicate, startDate, endDate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo> KarkerdGetEmployeeHozourInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int startTime, int endTime, bool onlyPresentEmployees, bool reportHourlyMorMamUser) {
            return base.Channel.KarkerdGetEmployeeHozourInInterval(predicate, date, startTime, endTime, onlyPresentEmployees, reportHourlyMorMamUser);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo>> KarkerdGetEmployeeHozourInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int startTime, int endTime, bool onlyPresentEmployees, bool reportHourlyMorMamUser) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetEmployeeHozourInInterval(predicate, date, startTime, endTime, onlyPresentEmployees, reportHourlyMorMamUser));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int time) {
            return base.Channel.KarkerdGetEmployeeInEzafe(predicate, date, time);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInEzafe>> KarkerdGetEmployeeInEzafeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, int time) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetEmployeeInEzafe(predicate, date, time));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInShift> KarkerdGetEmployeeInShift(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, short shift_No) {
            return base.Channel.KarkerdGetEmployeeInShift(predicate, startDate, endDate, shift_No);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInShift>> KarkerdGetEmployeeInShiftAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, short shift_No) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetEmployeeInShift(predicate, startDate, endDate, shift_No));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshooting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions) {
            return base.Channel.KarkerdDailyTroubleshooting(predicate, startDate, endDate, filterManualWork, filterCompleteWork, conditions);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdDailyTroubleshooting(predicate, startDate, endDate, filterManualWork, filterCompleteWork, conditions));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshootingFullPreficate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions) {
            return base.Channel.KarkerdDailyTroubleshootingFullPreficate(predicate, startDate, endDate, filterManualWork, filterCompleteWork, conditions);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingFullPreficateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdDailyTroubleshootingFullPreficate(predicate, startDate, endDate, filterManualWork, filterCompleteWork, conditions));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshooting> KarkerdMonthlyTroubleshooting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshootingCondition condition) {
            return base.Channel.KarkerdMonthlyTroubleshooting(predicate, startDate, endDate, filterManualWork, filterCompleteWork, condition);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshooting>> KarkerdMonthlyTroubleshootingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool filterManualWork, bool filterCompleteWork, Dalnoro.SharedConcepts.Dto.DtoCalculationMonthlyTrubleshootingCondition condition) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdMonthlyTroubleshooting(predicate, startDate, endDate, filterManualWork, filterCompleteWork, condition));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourInDay> KarkerdGetHozourTimeInDay(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minShiftHozour, System.Nullable<int> maxShiftHozour, System.Nullable<int> minEzafeHozour, System.Nullable<int> maxEzafeHozour) {
            return base.Channel.KarkerdGetHozourTimeInDay(predicate, startDate, endDate, minShiftHozour, maxShiftHozour, minEzafeHozour, maxEzafeHozour);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourInDay>> KarkerdGetHozourTimeInDayAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minShiftHozour, System.Nullable<int> maxShiftHozour, System.Nullable<int> minEzafeHozour, System.Nullable<int> maxEzafeHozour) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdGetHozourTimeInDay(predicate, startDate, endDate, minShiftHozour, maxShiftHozour, minEzafeHozour, maxEzafeHozour));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyStatistics> KarkerdHourlyCertificationStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.KarkerdHourlyCertificationStatistics(predicate, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyStatistics>> KarkerdHourlyCertificationStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdHourlyCertificationStatistics(predicate, startDate, endDate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList> KarkerdHourlyCertificationList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minDuration, System.Nullable<int> maxDuration, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return base.Channel.KarkerdHourlyCertificationList(predicate, startDate, endDate, minDuration, maxDuration, cards);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList>> KarkerdHourlyCertificationListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> minDuration, System.Nullable<int> maxDuration, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdHourlyCertificationList(predicate, startDate, endDate, minDuration, maxDuration, cards));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeTrubleshooting KarkerdSingleEmployeeAbsentAndIncompleteState(int employeeNumber, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.KarkerdSingleEmployeeAbsentAndIncompleteState(employeeNumber, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeTrubleshooting> KarkerdSingleEmployeeAbsentAndIncompleteStateAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdSingleEmployeeAbsentAndIncompleteState(employeeNumber, startDate, endDate));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeKarkard KarkerdSingleEmployeeKarkard(int employeeNumber, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.KarkerdSingleEmployeeKarkard(employeeNumber, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoCalculationOneEmployeeKarkard> KarkerdSingleEmployeeKarkardAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdSingleEmployeeKarkard(employeeNumber, startDate, endDate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return base.Channel.KarkerdEmployeeWithCertificateWithoutReturn(predicate, startDate, endDate, cards);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance>> KarkerdEmployeeWithCertificateWithoutReturnAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdEmployeeWithCertificateWithoutReturn(predicate, startDate, endDate, cards));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDateWorkInfo> KarkardGetAttendanceReport(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, System.Collections.Generic.List<short> shiftNumbers, System.Collections.Generic.List<int> deviceIds, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileTypeEnumeration typeOfDataFile, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileEvenOddEnumeration dataFileEvenOdd) {
            return base.Channel.KarkardGetAttendanceReport(predicate, startDate, endDate, startTime, endTime, manualDataFile, applyTimeIndependently, shiftNumbers, deviceIds, typeOfDataFile, dataFileEvenOdd);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDateWorkInfo>> KarkardGetAttendanceReportAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, System.Collections.Generic.List<short> shiftNumbers, System.Collections.Generic.List<int> deviceIds, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileTypeEnumeration typeOfDataFile, Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileEvenOddEnumeration dataFileEvenOdd) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkardGetAttendanceReport(predicate, startDate, endDate, startTime, endTime, manualDataFile, applyTimeIndependently, shiftNumbers, deviceIds, typeOfDataFile, dataFileEvenOdd));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.EmployeeGetWorkProgramSummaryInfo(employeeNumbers, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo>> EmployeeGetWorkProgramSummaryInfoAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetWorkProgramSummaryInfo(employeeNumbers, startDate, endDate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIoControlResult> KarkardControlIo(System.Collections.Generic.List<int> employeeNumbers, Dalnoro.SharedConcepts.DalnoroDefinitions.DalnoroIoControlEnumeration controlStatus) {
            return base.Channel.KarkardControlIo(employeeNumbers, controlStatus);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIoControlResult>> KarkardControlIoAsync(System.Collections.Generic.List<int> employeeNumbers, Dalnoro.SharedConcepts.DalnoroDefinitions.DalnoroIoControlEnumeration controlStatus) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkardControlIo(employeeNumbers, controlStatus));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoHandwork HandworkSave(Dalnoro.SharedConcepts.Dto.DtoHandwork entity) {
            return base.Channel.HandworkSave(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHandwork> HandworkSaveAsync(Dalnoro.SharedConcepts.Dto.DtoHandwork entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HandworkSave(entity));
        }
        
        public void HandworkDelete(int id) {
            base.Channel.HandworkDelete(id);
        }
        
        public System.Threading.Tasks.Task HandworkDeleteAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HandworkDelete(id));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoHandwork HandworkGetForEmployeeInMonth(int employeeNumber, int yearPersian, int monthPersian) {
            return base.Channel.HandworkGetForEmployeeInMonth(employeeNumber, yearPersian, monthPersian);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHandwork> HandworkGetForEmployeeInMonthAsync(int employeeNumber, int yearPersian, int monthPersian) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HandworkGetForEmployeeInMonth(employeeNumber, yearPersian, monthPersian));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> HandworkGetListEmployees(Dalnoro.Common.Predicate.Criteria<Dalnoro.SharedConcepts.Dto.DtoHandwork> criteria) {
            return base.Channel.HandworkGetListEmployees(criteria);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> HandworkGetListEmployeesAsync(Dalnoro.Common.Predicate.Criteria<Dalnoro.SharedConcepts.Dto.DtoHandwork> criteria) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HandworkGetListEmployees(criteria));
        }

        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> HandworkGetEmployeesWithNoRecord(int persianYear, int persianMonth)
        {
            return base.Channel.HandworkGetEmployeesWithNoRecord(persianYear, persianMonth);
        }

        public System.Threading.Tasks.Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> HandworkGetEmployeesWithNoRecordAsync(int persianYear, int persianMonth)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HandworkGetEmployeesWithNoRecord(persianYear, persianMonth));
        }
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure> PayrollGetListPayStructure(int branchCode, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration> payFormat) {
            return base.Channel.PayrollGetListPayStructure(branchCode, payFormat);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure>> PayrollGetListPayStructureAsync(int branchCode, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration> payFormat) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PayrollGetListPayStructure(branchCode, payFormat));
        }
        
        public void PayrollSaveStructure(Dalnoro.SharedConcepts.Dto.DtoPayStructureRelatedData payStructureData) {
            base.Channel.PayrollSaveStructure(payStructureData);
        }
        
        public System.Threading.Tasks.Task PayrollSaveStructureAsync(Dalnoro.SharedConcepts.Dto.DtoPayStructureRelatedData payStructureData) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PayrollSaveStructure(payStructureData));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoPayrollFile PayrollMakeFile(int yearPersian, int monthPersian, System.Collections.Generic.List<int> sectionNumbers) {
            return base.Channel.PayrollMakeFile(yearPersian, monthPersian, sectionNumbers);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPayrollFile> PayrollMakeFileAsync(int yearPersian, int monthPersian, System.Collections.Generic.List<int> sectionNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PayrollMakeFile(yearPersian, monthPersian, sectionNumbers));
        }
        
        public void PayrollValidateStructure(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure> payStructureData) {
            base.Channel.PayrollValidateStructure(payStructureData);
        }
        
        public System.Threading.Tasks.Task PayrollValidateStructureAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPayStructure> payStructureData) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PayrollValidateStructure(payStructureData));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoPayrollFieldCollection PayrollGetFields(int branchCode) {
            return base.Channel.PayrollGetFields(branchCode);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPayrollFieldCollection> PayrollGetFieldsAsync(int branchCode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PayrollGetFields(branchCode));
        }
        
        public string TestMethod(int branchCode) {
            return base.Channel.TestMethod(branchCode);
        }
        
        public System.Threading.Tasks.Task<string> TestMethodAsync(int branchCode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.TestMethod(branchCode));
        }
    }
}
