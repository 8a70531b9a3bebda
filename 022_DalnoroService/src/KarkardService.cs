using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    /// <summary>
    /// The karkard (monthly work result) service that the service program hosts: karkard reports
    /// and calculations, handwork and payroll. Each operation opens its own context and hands the
    /// work to the component that does it (CalculationEngineComponent, KarkerdComponent,
    /// HandworkComponent, PayrollComponent, PartTimeComponent and the New* components over the
    /// repository factories), mapping DTOs to entities and back around the call. The operations
    /// for which no component holds the work (see each one) refuse with NotSupportedException.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.services.example/IKarkardService", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IKarkardService")]
    [HandleServiceException]
    public class KarkardService : BaseService, IKarkardService
    {
        #region Karkerd

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DataTable KarkerdGetSummaryInfo(List<int> listForFilter, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian, List<CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear,
            KarkerdGroupingFieldEnumeration groupingType, KarkerdFunctionEnumeration functionType)
        {
            var karkardComponent = new NewKarkardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
            return karkardComponent.GetKarkerSummaryInformation(listForFilter == null ? null : listForFilter.Select(row => (long)row).ToList(),
                startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, fields, groupByYearAndMonth, groupByMainField, groupByYear,
                groupingType, functionType);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DataTable KarkerdGetFormerAttendanceTable(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian)
        {
            using (var entities = new DalnoroEntities())
            using (var karkerdComponent = new KarkerdComponent(entities, GetCurrentCallParamaters()))
            {
                return karkerdComponent.GetFormerAttendanceTable(predicate.Cast<EmployeeSummaryInformation>(), startYearPersian, startMonthPersian, endYearPersian, endMonthPersian);
            }
        }

        /// <summary>
        /// NewKarkardComponent.KarkardControl builds this report from an employee filter
        /// (PagingData of NewEmployeeFilter), not from an employee predicate, so nothing takes
        /// this operation's arguments.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DataTable KarkerdGetControlReport(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int yearPersian, int monthPersian, List<CardNumberEnumeration> fields, DtoKarkardControlCondition condition)
        {
            throw new NotSupportedException();
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoKarkerd> KarkerdGetPreviousList(ServicePredicateBuilder<DtoKarkerd> predicate)
        {
            using (var entities = new DalnoroEntities())
            using (var karkerdComponent = new KarkerdComponent(entities, GetCurrentCallParamaters()))
            {
                return Mapper.Map<List<Karkerd>, List<DtoKarkerd>>(karkerdComponent.PublicSearchForCurrentUserAuthorizedKarkerd(predicate.Cast<Karkerd>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int KarkerdGetPreviousCount(ServicePredicateBuilder<DtoKarkerd> predicate)
        {
            using (var entities = new DalnoroEntities())
            using (var karkerdComponent = new KarkerdComponent(entities, GetCurrentCallParamaters()))
            {
                return karkerdComponent.PublicSearchForCurrentUserAuthorizedKarkerdCount(predicate.Cast<Karkerd>());
            }
        }

        /// <summary>
        /// No component builds the month's karkard of a branch as the JSON rows 021's
        /// PayrollController reads.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public string GetEmployeeMonthKarkard(List<int> employees, int year, int month, int branchCode)
        {
            throw new NotSupportedException();
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPartTimeKarkardItem> GetPartTimeKarkardSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian, PartTimeKarkerdGroupingFieldEnumeration groupingType)
        {
            using (var entities = new DalnoroEntities())
            using (var partTimeComponent = new PartTimeComponent(entities, GetCurrentCallParamaters()))
            {
                return Mapper.Map<List<PartTimeKarkardItem>, List<DtoPartTimeKarkardItem>>(partTimeComponent.GetPartTimeKarkardSummaryInfo(
                    predicate.Cast<EmployeeSummaryInformation>(), startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, groupingType));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void KarkerdGetSummaryStatusSaveOnly(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool doKardexSaveProcess, bool reportIsCutPersonel)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                calculationEngineComponent.SummaryStatusOnlySave(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    doKardexSaveProcess, reportIsCutPersonel);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public byte[] KarkerdGetSummaryExcelFile(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DtoCalculationSummaryStatusExcelInfo excelInfo, DateTime startDate, DateTime endDate, bool reportIsCutPersonel)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetExcelFileForSummaryStatus(predicate.Cast<EmployeeSummaryInformation>(), excelInfo,
                    new PersianDateTime(startDate), new PersianDateTime(endDate), reportIsCutPersonel);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void KarkerdGetSummaryStatusForHourlyContractSaveOnly(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isSummaryReportOnly, bool reduceFoodTime)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                calculationEngineComponent.HourlyKarkardSaveOnly(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    isSummaryReportOnly, reduceFoodTime);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DataTable KarkerdGetSummaryStatus(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isView, List<CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.SummaryStatus(predicate.Cast<EmployeeSummaryInformation>(), fields, new PersianDateTime(startDate), new PersianDateTime(endDate),
                    isView, doKardexSaveProcess, reportIsCutPersonel);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationHourlyResult> KarkerdGetSummaryStatusForHourlyContract(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool isView, bool isSummaryReportOnly, bool reduceFoodTime)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.HourlyKarkard(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    isView, isSummaryReportOnly, reduceFoodTime).ToList();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationAttendance> KarkerdGetAttendance(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool getDataFile, bool reportCompleteWorks)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetAttendance(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    getDataFile, reportCompleteWorks);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DataSet KarkerdGetDailyWork(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, List<CardNumberEnumeration> fieldsDailyWork, bool isView, int dataFileCount, bool reportMonthlyParams, bool excludeEmptyDataFiles)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                // The component takes the data-file count before the view flag.
                return calculationEngineComponent.GetDailyWork(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    fieldsDailyWork, dataFileCount, isView, reportMonthlyParams, excludeEmptyDataFiles);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEzafeInDate> KarkerdGetEzafeInDate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime date, int? minimumEzafe, int? maximumEzafe, bool returnIo, bool calculateUnusedOvers)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetEzafeInDate(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(date),
                    minimumEzafe, maximumEzafe, returnIo, calculateUnusedOvers);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeHozour> KarkerdGetHozourTime(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetHozourTime(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeHozourIntervalInfo> KarkerdGetEmployeeHozourInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime date, int startTime, int endTime, bool onlyPresentEmployees, bool reportHourlyMorMamUser)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetEmployeeHozourInInterval(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(date),
                    startTime, endTime, onlyPresentEmployees, reportHourlyMorMamUser);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime date, int time)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetEmployeeInEzafe(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(date), time);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeInShift> KarkerdGetEmployeeInShift(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, short shift_No)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetEmployeeInShift(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate), shift_No);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshooting(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> conditions)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.DailyTroubleshooting(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    filterManualWork, filterCompleteWork, conditions);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationDailyTrubleshooting> KarkerdDailyTroubleshootingFullPreficate(ServicePredicateBuilder<DtoEmployee> predicate,
            DateTime startDate, DateTime endDate, bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> conditions)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                // The full employee predicate runs over ViewEmployee, the view that carries every
                // employee field.
                return calculationEngineComponent.DailyTroubleshooting(predicate.Cast<ViewEmployee>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    filterManualWork, filterCompleteWork, conditions);
            }
        }

        /// <summary>
        /// No component holds the monthly troubleshooting (CalculationEngineComponent has the daily
        /// one only).
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationMonthlyTrubleshooting> KarkerdMonthlyTroubleshooting(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, bool filterManualWork, bool filterCompleteWork, DtoCalculationMonthlyTrubleshootingCondition condition)
        {
            throw new NotSupportedException();
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeHozourInDay> KarkerdGetHozourTimeInDay(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, int? minShiftHozour, int? maxShiftHozour, int? minEzafeHozour, int? maxEzafeHozour)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.GetHozourTimeInDay(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    minShiftHozour, maxShiftHozour, minEzafeHozour, maxEzafeHozour);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationHourlyStatistics> KarkerdHourlyCertificationStatistics(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.HourlyCertificationStatistics(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationHourlyList> KarkerdHourlyCertificationList(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int? minDuration, int? maxDuration, List<CardNumberEnumeration> cards)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.HourlyCertificationList(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate),
                    minDuration, maxDuration, cards);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoCalculationOneEmployeeTrubleshooting KarkerdSingleEmployeeAbsentAndIncompleteState(int employeeNumber, DateTime startDate, DateTime endDate)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.SingleEmployeeAbsentAndIncompleteState(employeeNumber, new PersianDateTime(startDate), new PersianDateTime(endDate));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoCalculationOneEmployeeKarkard KarkerdSingleEmployeeKarkard(int employeeNumber, DateTime startDate, DateTime endDate)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.SingleEmployeeKarkard(employeeNumber, new PersianDateTime(startDate), new PersianDateTime(endDate));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                return calculationEngineComponent.EmployeeWithCertificateWithoutReturn(predicate.Cast<EmployeeSummaryInformation>(), new PersianDateTime(startDate), new PersianDateTime(endDate), cards);
            }
        }

        /// <summary>
        /// CalculationEngineComponent.GetDateWorkInfo reads all these filters but the even/odd
        /// data-file one, so it cannot answer this operation as asked.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeDateWorkInfo> KarkardGetAttendanceReport(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate,
            int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, List<short> shiftNumbers, List<int> deviceIds,
            DataFileTypeEnumeration typeOfDataFile, DataFileEvenOddEnumeration dataFileEvenOdd)
        {
            throw new NotSupportedException();
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            using (var entities = new DalnoroEntities())
            using (var calculationEngineComponent = new CalculationEngineComponent(entities, GetCurrentCallParamaters()))
            {
                // As in WorkFlowService: the range covers startDate's and endDate's whole days.
                return calculationEngineComponent.GetDateWorkSummaryInfo(employeeNumbers, new PersianDateTime(startDate.Date),
                    new PersianDateTime(endDate.Date.AddDays(1).AddTicks(-1)));
            }
        }

        /// <summary>
        /// No component controls the in/out state of employees by employee number (the self
        /// components keep IoControl per self employee and take their predicates).
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoIoControlResult> KarkardControlIo(List<int> employeeNumbers, DalnoroIoControlEnumeration controlStatus)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Handwork

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void HandworkBulkSave(ServicePredicateBuilder<DtoEmployee> predicate, int yearPersian,
            int monthPersian, DtoHandwork handworkForSave)
        {
            using (var entities = new DalnoroEntities())
            using (var handworkComponent = new HandworkComponent(entities, GetCurrentCallParamaters()))
            {
                handworkComponent.SaveHandwork(predicate.Cast<ViewEmployee>(), yearPersian, monthPersian, Mapper.Map<DtoHandwork, Handwork>(handworkForSave));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoHandwork HandworkSave(DtoHandwork entity)
        {
            using (var entities = new DalnoroEntities())
            using (var handworkComponent = new HandworkComponent(entities, GetCurrentCallParamaters()))
            {
                return Mapper.Map<Handwork, DtoHandwork>(handworkComponent.SaveHandwork(Mapper.Map<DtoHandwork, Handwork>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public void HandworkDelete(int id)
        {
            using (var entities = new DalnoroEntities())
            using (var handworkComponent = new HandworkComponent(entities, GetCurrentCallParamaters()))
            {
                handworkComponent.DeleteHandwork(id);
            }
        }

        /// <summary>
        /// HandworkComponent reads handworks only through its internal queries; no public
        /// operation returns one employee's handwork of a month.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoHandwork HandworkGetForEmployeeInMonth(int employeeNumber, int yearPersian, int monthPersian)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// NewHandworkComponent lists the handwork employees from a HandworkFilter paging request,
        /// not from a criteria over DtoHandwork.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeSummaryInformation> HandworkGetListEmployees(Criteria<DtoHandwork> criteria)
        {
            throw new NotSupportedException();
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeSummaryInformation> HandworkGetEmployeesWithNoRecord(int persianYear, int persianMonth)
        {
            var handworkComponent = new NewHandworkComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
            return Mapper.Map<List<NewDalnoroEmployeeSummary>, List<DtoEmployeeSummaryInformation>>(handworkComponent.GetEmployeesWithNoRecord(persianYear, persianMonth));
        }

        #endregion

        #region Payroll

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPayStructure> PayrollGetListPayStructure(int branchCode, PayFormatEnumeration? payFormat)
        {
            using (var entities = new DalnoroEntities())
            using (var payrollComponent = new PayrollComponent(entities, GetCurrentCallParamaters()))
            {
                // No pay format gives the branch's structures of every format.
                var payFormatValue = payFormat.HasValue ? (short?)payFormat.Value : null;
                return Mapper.Map<List<PayStructure>, List<DtoPayStructure>>(payrollComponent.PublicSearchForPayStructures(
                    row => row.BranchCode == branchCode && (payFormatValue == null || row.PayFormat == payFormatValue)));
            }
        }

        /// <summary>
        /// PayrollComponent keeps SavePayStructures internal to the business layer.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void PayrollSaveStructure(DtoPayStructureRelatedData payStructureData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// PayrollComponent builds payroll files only in its private members; no public operation
        /// makes one for a month and sections.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoPayrollFile PayrollMakeFile(int yearPersian, int monthPersian, List<int> sectionNumbers)
        {
            throw new NotSupportedException();
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void PayrollValidateStructure(List<DtoPayStructure> payStructureData)
        {
            using (var entities = new DalnoroEntities())
            using (var payrollComponent = new PayrollComponent(entities, GetCurrentCallParamaters()))
            {
                payrollComponent.ValidateStructure(Mapper.Map<List<DtoPayStructure>, List<PayStructure>>(payStructureData));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoPayrollFieldCollection PayrollGetFields(int branchCode)
        {
            using (var entities = new DalnoroEntities())
            using (var payrollComponent = new PayrollComponent(entities, GetCurrentCallParamaters()))
            {
                return Mapper.Map<PayrollFieldCollection, DtoPayrollFieldCollection>(payrollComponent.SearchInPayrollFields(branchCode));
            }
        }

        #endregion

        #region Test method

        /// <summary>
        /// As the self services' TestMethod: carries no work.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public string TestMethod(int branchCode)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
