/*
 * Declares the WCF service contract through which clients request attendance summaries, daily and
 * monthly checks, presence queries, handwork records and payroll structures and files. Every
 * operation is exposed as a service operation and declares OperationResultInformation as its fault
 * type, so failures the service raises as typed faults reach callers as that type instead of as
 * generic faults. Most queries pick employees with a ServicePredicateBuilder over a DTO and take a
 * period either as Persian year and month integers or as DateTime bounds. The contract itself
 * holds no shared state, and results come back as DataTables, a DataSet, DTO lists, strings or raw
 * bytes.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    /// <summary>
    /// The namespace and name set here form the service's identity in its metadata, and generated
    /// proxies bind to these strings, so changing either breaks existing clients even when every
    /// method stays the same.
    /// </summary>
    [ServiceContract(Namespace = "http://www.contracts.example/IKarkardService", Name = "IKarkardService")]
    public interface IKarkardService
    {

        /// <summary>
        /// The returned DataTable has no columns fixed by the contract, so clients must read them
        /// by name at run time. The period is two Persian year and month pairs, and employees are
        /// filtered by a plain list of ints rather than a predicate.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DataTable KarkerdGetSummaryInfo(List<int> listForFilter, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian, List<SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear,
            KarkerdGroupingFieldEnumeration groupingType, KarkerdFunctionEnumeration functionType);

        /// <summary>
        /// Uses the same Persian start and end pairs as the summary above, but selects employees
        /// through a predicate builder instead of an int list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DataTable KarkerdGetFormerAttendanceTable(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian);

        /// <summary>
        /// Takes one Persian year and month rather than a range, along with the card fields to
        /// report and a single control-condition DTO.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DataTable KarkerdGetControlReport(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int yearPersian, int monthPersian, List<SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, DtoKarkardControlCondition condition);

        /// <summary>
        /// Shares its predicate type with the count operation below, so a client can send the same
        /// predicate to both and get a count that matches the list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoKarkerd> KarkerdGetPreviousList(ServicePredicateBuilder<DtoKarkerd> predicate);

        /// <summary>
        /// Returns only the number of records for the predicate, which lets a caller size a result
        /// before fetching the full list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        int KarkerdGetPreviousCount(ServicePredicateBuilder<DtoKarkerd> predicate);

        /// <summary>
        /// Attribute order has no effect here. Putting FaultContract before OperationContract
        /// behaves the same as the reverse order used elsewhere in this contract.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        string GetEmployeeMonthKarkard(List<int> employees, int year, int month,
            int branchCode);

        /// <summary>
        /// Uses its own PartTimeKarkerdGroupingFieldEnumeration, so its values cannot be passed
        /// where KarkerdGroupingFieldEnumeration is expected.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoPartTimeKarkardItem> GetPartTimeKarkardSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian, PartTimeKarkerdGroupingFieldEnumeration groupingType);

        /// <summary>
        /// A void operation that is not marked one-way still sends a reply, so the client waits
        /// until the work ends and receives any declared fault. It takes the same predicate, dates
        /// and two flags as KarkerdGetSummaryStatus further down, without isView and fields.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        void KarkerdGetSummaryStatusSaveOnly(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool doKardexSaveProcess, bool reportIsCutPersonel);

        /// <summary>
        /// The file comes back as raw bytes in one message, so its size is limited by the binding's
        /// message quotas, which are set outside this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        byte[] KarkerdGetSummaryExcelFile(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                DtoCalculationSummaryStatusExcelInfo excelInfo, DateTime startDate, DateTime endDate, bool reportIsCutPersonel);

        /// <summary>
        /// Save-only counterpart of KarkerdGetSummaryStatusForHourlyContract. It takes the same
        /// predicate, dates and two trailing flags but drops isView and returns nothing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void KarkerdGetSummaryStatusForHourlyContractSaveOnly(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isSummaryReportOnly, bool reduceFoodTime);

        /// <summary>
        /// Selects employees with a predicate over DtoEmployee rather than
        /// DtoEmployeeSummaryInformation, and carries a single DtoHandwork together with one
        /// Persian year and month.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void HandworkBulkSave(ServicePredicateBuilder<DtoEmployee> predicate, int yearPersian,
            int monthPersian, DtoHandwork handworkForSave);

        /// <summary>
        /// Extends the parameters of KarkerdGetSummaryStatusSaveOnly with isView and a list of card
        /// fields, and returns a DataTable instead of void.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        DataTable KarkerdGetSummaryStatus(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isView, List<SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel);


        /// <summary>
        /// Returns typed DTOs rather than a DataTable, unlike the non-hourly summary status
        /// operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationHourlyResult> KarkerdGetSummaryStatusForHourlyContract(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isView, bool isSummaryReportOnly, bool reduceFoodTime);

        /// <summary>
        /// Two flags, getDataFile and reportCompleteWorks, are passed through to the implementation
        /// alongside the usual predicate and date range.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoCalculationAttendance> KarkerdGetAttendance(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
           DateTime startDate, DateTime endDate, bool getDataFile, bool reportCompleteWorks);

        /// <summary>
        /// Returns a DataSet, so one reply can carry more than one table. dataFileCount is a plain
        /// int bound on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DataSet KarkerdGetDailyWork(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, List<SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> fieldsDailyWork, bool isView, int dataFileCount, bool reportMonthlyParams, bool excludeEmptyDataFiles);

        /// <summary>
        /// Works on a single date. The nullable minimum and maximum let a caller send null, which a
        /// plain int parameter could not carry.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationEzafeInDate> KarkerdGetEzafeInDate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime date, int? minimumEzafe, int? maximumEzafe, bool returnIo, bool calculateUnusedOvers);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoCalculationEmployeeHozour> KarkerdGetHozourTime(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate);
        /// <summary>
        /// Times are passed as int values rather than TimeSpan or DateTime, and the date is given
        /// separately.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationEmployeeHozourIntervalInfo> KarkerdGetEmployeeHozourInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
           DateTime date, int startTime, int endTime, bool onlyPresentEmployees, bool reportHourlyMorMamUser);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
        DateTime date, int time);

        /// <summary>
        /// The shift number is a short, the same type as the shiftNumbers list taken by
        /// KarkardGetAttendanceReport.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoCalculationEmployeeInShift> KarkerdGetEmployeeInShift(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
        DateTime startDate, DateTime endDate, short shift_No);

        /// <summary>
        /// WCF does not allow two operations with the same name in one contract. That is why the
        /// DtoEmployee-predicate variant below needs its own name, although its other parameters
        /// match this one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshooting(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> conditions);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshootingFullPreficate(ServicePredicateBuilder<DtoEmployee> predicate,
            DateTime startDate, DateTime endDate, bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> conditions);

        /// <summary>
        /// Takes one monthly condition DTO, whereas the daily version takes a list of conditions.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoCalculationMonthlyTrubleshooting> KarkerdMonthlyTroubleshooting(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
        DateTime startDate, DateTime endDate, bool filterManualWork, bool filterCompleteWork, DtoCalculationMonthlyTrubleshootingCondition condition);

        /// <summary>
        /// All four bounds are nullable, so each can be sent as null independently of the others.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationEmployeeHozourInDay> KarkerdGetHozourTimeInDay(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, int? minShiftHozour, int? maxShiftHozour, int? minEzafeHozour, int? maxEzafeHozour);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoCalculationHourlyStatistics> KarkerdHourlyCertificationStatistics(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoCalculationHourlyList> KarkerdHourlyCertificationList(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int? minDuration, int? maxDuration, List<SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        /// <summary>
        /// Takes one employee number instead of a predicate and returns a single DTO rather than a
        /// list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DtoCalculationOneEmployeeTrubleshooting KarkerdSingleEmployeeAbsentAndIncompleteState(int employeeNumber, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Same inputs as the single-employee troubleshooting call above, but returns a different
        /// DTO type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DtoCalculationOneEmployeeKarkard KarkerdSingleEmployeeKarkard(int employeeNumber, DateTime startDate, DateTime endDate);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
          DateTime startDate, DateTime endDate, List<SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        /// <summary>
        /// Carries the widest filter set in this contract, including time bounds, shift and device
        /// lists, and two enumerations for the data-file type and even or odd selection.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoEmployeeDateWorkInfo> KarkardGetAttendanceReport(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate,
            int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, List<short> shiftNumbers, List<int> deviceIds,
            DataFileTypeEnumeration typeOfDataFile, DataFileEvenOddEnumeration dataFileEvenOdd);

        /// <summary>
        /// Employees are named by an explicit number list rather than a predicate.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Takes an explicit list of employee numbers and one control-status value that applies to
        /// the whole list.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoIoControlResult> KarkardControlIo(List<int> employeeNumbers, DalnoroIoControlEnumeration controlStatus);

        /// <summary>
        /// The argument reaches the service as a serialized copy, so changes made on the server are
        /// not seen in the client's instance. Callers must use the returned DtoHandwork.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DtoHandwork HandworkSave(DtoHandwork entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void HandworkDelete(int id);

        /// <summary>
        /// Looks up by employee number and one Persian year and month, and returns one DtoHandwork
        /// rather than a list.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        DtoHandwork HandworkGetForEmployeeInMonth(int employeeNumber, int yearPersian, int monthPersian);

        /// <summary>
        /// Filters with Criteria over DtoHandwork, not a ServicePredicateBuilder, yet returns
        /// employee summaries.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        List<DtoEmployeeSummaryInformation> HandworkGetListEmployees(Criteria<DtoHandwork> criteria);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoEmployeeSummaryInformation> HandworkGetEmployeesWithNoRecord(int persianYear, int persianMonth);

        /// <summary>
        /// payFormat is nullable, so a caller can send null in place of a PayFormatEnumeration
        /// value.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        List<DtoPayStructure> PayrollGetListPayStructure(int branchCode, PayFormatEnumeration? payFormat);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        void PayrollSaveStructure(DtoPayStructureRelatedData payStructureData);

        /// <summary>
        /// Takes section numbers and one Persian year and month, and returns the file wrapped in a
        /// DTO rather than as raw bytes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        DtoPayrollFile PayrollMakeFile(int yearPersian, int monthPersian, List<int> sectionNumbers);

        /// <summary>
        /// Returns void. Any outcome a caller can observe comes back only as a declared fault.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        void PayrollValidateStructure(List<DtoPayStructure> payStructureData);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        [OperationContract]
        DtoPayrollFieldCollection PayrollGetFields(int branchCode);

        /// <summary>
        /// Exposed to clients like every other operation here, because it carries the same two
        /// attributes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        string TestMethod(int branchCode);
    }
}
