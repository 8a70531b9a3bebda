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
    /// The operations of IKarkardService that wait on 007 components still out of the build
    /// (CalculationEngine, Karkerd, PartTime, Handwork, Payroll, NewKarkard, NewHandwork); this piece
    /// stays out with them, and the contract joins the class with it.
    /// </summary>
    public partial class KarkardService : IKarkardService
    {
        #region Karkerd

        /// <summary>
        /// The period is given as Persian year and month pairs and passed on unchanged as ints, so
        /// there are no DateTime values to convert here.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DataTable KarkerdGetSummaryInfo(List<int> listForFilter, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian, List<CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear,
            KarkerdGroupingFieldEnumeration groupingType, KarkerdFunctionEnumeration functionType)
        {
            // This component is built from repository factories instead of a DalnoroEntities
            // context, so there is no using block and nothing is disposed here.
            var karkardComponent = new NewKarkardComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
            // A null filter is passed on as null and an empty list as an empty list; the two are
            // never merged. Each int id is widened to long, which loses no value.
            return karkardComponent.GetKarkerSummaryInformation(listForFilter == null ? null : listForFilter.Select(row => (long)row).ToList(),
                startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, fields, groupByYearAndMonth, groupByMainField, groupByYear,
                groupingType, functionType);
        }

        /// <summary>
        /// Each call opens its own DalnoroEntities context and hands it to the component. Both are
        /// disposed when the call returns, the component first because its using is the inner one.
        /// </summary>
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

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoKarkerd> KarkerdGetPreviousList(ServicePredicateBuilder<DtoKarkerd> predicate)
        {
            using (var entities = new DalnoroEntities())
            using (var karkerdComponent = new KarkerdComponent(entities, GetCurrentCallParamaters()))
            {
                // Mapping to DTOs runs inside the using block, before entities is disposed; every
                // method here that maps a component result keeps that order.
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
                // Count counterpart of KarkerdGetPreviousList, with the same predicate cast onto
                // Karkerd.
                return karkerdComponent.PublicSearchForCurrentUserAuthorizedKarkerdCount(predicate.Cast<Karkerd>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPartTimeKarkardItem> GetPartTimeKarkardSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian, PartTimeKarkerdGroupingFieldEnumeration groupingType)
        {
            using (var entities = new DalnoroEntities())
            using (var partTimeComponent = new PartTimeComponent(entities, GetCurrentCallParamaters()))
            {
                // The component result is mapped while the context is still open.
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
                // The DateTime values reach the component with their time of day intact, unlike
                // EmployeeGetWorkProgramSummaryInfo, which trims them to whole days.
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
                // ToList runs the enumeration here, inside the using block, so every row is read
                // before entities is disposed.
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

        /// <summary>
        /// Same as KarkerdDailyTroubleshooting, except that the client filters with a DtoEmployee
        /// predicate instead of the summary-information one.
        /// </summary>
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
        /// Only the date part of startDate and endDate is used. For 10:30 on one day through 08:00
        /// three days later, the range runs from midnight of the first day to 23:59:59.9999999 of
        /// the fourth day, one tick before the next midnight.
        /// </summary>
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
                // One mapped Handwork record goes to the component with every employee the
                // predicate matches, for the given Persian year and month. The predicate is recast
                // onto ViewEmployee, not EmployeeSummaryInformation.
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
                // The caller gets back the mapping of the entity the component returns from the
                // save, not the DTO it sent.
                return Mapper.Map<Handwork, DtoHandwork>(handworkComponent.SaveHandwork(Mapper.Map<DtoHandwork, Handwork>(entity)));
            }
        }

        /// <summary>
        /// This operation carries only ApplicationAndUserInformationRequired; it takes a single id
        /// and no text.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void HandworkDelete(int id)
        {
            using (var entities = new DalnoroEntities())
            using (var handworkComponent = new HandworkComponent(entities, GetCurrentCallParamaters()))
            {
                handworkComponent.DeleteHandwork(id);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeSummaryInformation> HandworkGetEmployeesWithNoRecord(int persianYear, int persianMonth)
        {
            // As in KarkerdGetSummaryInfo, this component takes repository factories rather than a
            // context, so nothing is wrapped in using.
            var handworkComponent = new NewHandworkComponent(GetDalnoroRepositoryFactory(), GetSharedRepositoryFactory(), GetCurrentCallParamaters());
            return Mapper.Map<List<NewDalnoroEmployeeSummary>, List<DtoEmployeeSummaryInformation>>(handworkComponent.GetEmployeesWithNoRecord(persianYear, persianMonth));
        }

        #endregion

        #region Payroll

        /// <summary>
        /// The list is always limited to branchCode; payFormat can only narrow it further.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPayStructure> PayrollGetListPayStructure(int branchCode, PayFormatEnumeration? payFormat)
        {
            using (var entities = new DalnoroEntities())
            using (var payrollComponent = new PayrollComponent(entities, GetCurrentCallParamaters()))
            {
                // No pay format gives the branch's structures of every format.
                var payFormatValue = payFormat.HasValue ? (short?)payFormat.Value : null;
                // payFormatValue is taken out of the nullable enum before the lambda, so the
                // predicate compares a short? rather than the enum. When it is null, the second
                // test is true for every row and only the branch filter applies.
                return Mapper.Map<List<PayStructure>, List<DtoPayStructure>>(payrollComponent.PublicSearchForPayStructures(
                    row => row.BranchCode == branchCode && (payFormatValue == null || row.PayFormat == payFormatValue)));
            }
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
    }
}
