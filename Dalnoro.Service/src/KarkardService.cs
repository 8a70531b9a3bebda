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
    public partial class KarkardService : BaseService
    {
        #region Karkerd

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

        #endregion

        #region Payroll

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
