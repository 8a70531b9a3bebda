/*
 * Provides the service operations for over records and overtime entries. Each method opens a new
 * DalnoroEntities context and builds an OversComponent from it and CreateSharedParameters, and
 * both are disposed when the call ends. Incoming DTOs are converted to entity types with
 * Mapper.Map, and predicate builders with Cast, before the component is called. Entity results are
 * then mapped back to DTO types, while counts and key-value lists are returned unchanged. Interval
 * queries first check their dates with DateInformationHelper and throw a business-rule exception
 * when the check returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        
        /// <summary>
        /// Puts the single id into the list container that DeleteByIdEntity expects, so an id of 42
        /// is passed as a one-item list. The delete uses OverDataTypeEnumeration.OutOfWork, which
        /// is the same argument OversOutOfWorkDelete passes.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void OversDelete(int id)
        {
            // The using blocks are nested, so the component is disposed before the context it was
            // built on.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            {
                OversComponent component=serviceComponent;
                List<int> inputValues = ServicePredicateHelper.GetEmptyIdListContainer();
                ServicePredicateHelper.AddIdToGenericIntListContainer(inputValues, id);
                ServiceComponentHelper.DeleteByIdEntity(component, inputValues, OverDataTypeEnumeration.OutOfWork );
            }
        }

        /// <summary>
        /// Maps the whole DtoOver list to Over entities and saves them in one component call. The
        /// returned OverSaveResult list is then mapped element by element to DtoOverSaveResult.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoOverSaveResult> OversOutOfWorkSaveBulk(List<DtoOver> overDataForSave)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
                return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>
                (serviceComponent.OversOutOfWorkSaveBulk(Mapper.Map<List<DtoOver>, List<Over>>(overDataForSave)));
        }

        /// <summary>
        /// Applies an out-of-work value to every employee the predicate selects between startDate
        /// and endDate, and returns the save results.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int outOfWork)
        {
            // This check runs before any context is opened, so a predicate it rejects costs no
            // database connection.
            predicate.ThrowIfEmployeeProperyIsUsedWhereClauseNull();
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>
            (serviceComponent.OversOutOfworkSaveBulkWithPredicate( predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(),endDate.AsTime(), outOfWork));
        }

        /// <summary>
        /// Works like the predicate version, but the employees are selected by one employee number
        /// instead of a predicate, so no predicate check is needed.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveForEmployeeInInterval(int employeeNumber, DateTime startDate, DateTime endDate, int outOfWork)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>
            (serviceComponent.OversOutOfworkSaveForEmployeeInInterval(employeeNumber, startDate.AsTime(), endDate.AsTime(), outOfWork));
        }

        /// <summary>
        /// Wraps the id in a one-item list and deletes it under OverDataTypeEnumeration.OutOfWork,
        /// just as OversDelete does.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void OversOutOfWorkDelete(int id)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            {
                OversComponent component=serviceComponent;
                List<int> inputValues = ServicePredicateHelper.GetEmptyIdListContainer();
                ServicePredicateHelper.AddIdToGenericIntListContainer(inputValues, id);
                ServiceComponentHelper.DeleteByIdEntity(component, inputValues, OverDataTypeEnumeration.OutOfWork);
            }
        }

        /// <summary>
        /// Returns the over records that match the predicate after the predicate is cast to the
        /// Over entity type.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOver> OversGetList(ServicePredicateBuilder<DtoOver> predicate)
        {
            // A null predicate is rejected with IllegalValueWasGivenToOperationMethod before any
            // context is created.
            if (predicate == null) throw CreateException(OperationResultStatus.IllegalValueWasGivenToOperationMethod);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<Over>, List<DtoOver>>
            (serviceComponent.OversGetList(predicate.Cast<Over>()));
        }

        /// <summary>
        /// Lists the over records for the employees the predicate selects within the date interval.
        /// The trailing false is passed to the component as it stands.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOver> OversGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // The dates are passed by ref, so whatever values the helper leaves in them are the
            // ones converted with AsTime afterwards. A true result means the interval is rejected,
            // and the method throws BusinessRuleConflicted_InvalidDateInterval.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<Over>, List<DtoOver>>
            (serviceComponent.OversGetListForEmployeesInInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(), endDate.AsTime(),false));
        }

        /// <summary>
        /// Sums the over records of the selected employees within the interval, grouped by
        /// groupingField. Each grouping result is mapped to a DtoOverSummaryInfo.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSummaryInfo> OversCalculateSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // Uses the same ref date check as the list and count methods, so an interval is
            // rejected here exactly as it is there.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<SumOfOversWithFiledGroupingResult>, List<DtoOverSummaryInfo>>
            (serviceComponent.OversCalculateSummaryInfo(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(), endDate.AsTime(),groupingField));
        }

        /// <summary>
        /// Returns the component's count as is, with no mapping. It passes the same false flag as
        /// OversGetListForEmployeesInInterval.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int OversGetCountForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OversGetCountForEmployeesInInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(),endDate.AsTime(), false);
        }

        /// <summary>
        /// Returns one key-value pair of ints for each entry the component produces, split by
        /// employee.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // The date check runs before the employee-property check, so an invalid interval is
            // reported first even when the predicate would also fail.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            predicate.ThrowIfEmployeeProperyIsUsedWhereClauseNull();
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(), endDate.AsTime());
        }




        /// <summary>
        /// Maps the DTO to an OverTime entity and saves it. The OverTime the component returns is
        /// mapped back, so the caller receives the saved state rather than its own input.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoOverTime OverTimeSave(DtoOverTime entity)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
                return  Mapper.Map<OverTime, DtoOverTime>(serviceComponent.OverTimeSave(Mapper.Map<DtoOverTime, OverTime>(entity)));
        }

        /// <summary>
        /// Returns the int the component produces for the predicate-based delete. Unlike
        /// OverTimeGetList, this method has no explicit null check on the predicate.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int OverTimeDeleteByPredicate(ServicePredicateBuilder<DtoOverTime> predicate)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OverTimeDeleteByPredicate(predicate.Cast<OverTime>());
        }

        /// <summary>
        /// Passes the id list to the component unchanged, with no wrapping or filtering.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void OverTimeDeleteById(List<int> ids)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
                serviceComponent.OverTimeDeleteById(ids);
        }

        /// <summary>
        /// A null predicate is rejected before a context is opened. Otherwise the matching OverTime
        /// entities are mapped to DtoOverTime.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverTime> OverTimeGetList(ServicePredicateBuilder<DtoOverTime> predicate)
        {
            if (predicate == null) throw CreateException(OperationResultStatus.IllegalValueWasGivenToOperationMethod);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<OverTime>, List<DtoOverTime>>
            (serviceComponent.OverTimeGetList(predicate.Cast<OverTime>()));
        }

        /// <summary>
        /// Applies the same null check as OverTimeGetList, then returns the component's count for
        /// the cast predicate.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int OverTimeGetCount(ServicePredicateBuilder<DtoOverTime> predicate)
        {
            if (predicate == null) throw CreateException(OperationResultStatus.IllegalValueWasGivenToOperationMethod);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OverTimeGetCount(predicate.Cast<OverTime>());
        }

    }
}
