using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Counting is logged as Sensitive with LogEverything, the same as the reads below. Only
        /// the saves and shift changes are logged as Modified.
        /// </summary>
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Each operation opens its own data context and disposes it on return, so no state is
            // shared between calls.
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The DTO predicate is cast to the ViewEmployee view, so its criteria must be
                    // expressible against that view. A null predicate is not checked here.
                    return employeeComponent.GetCountForEndDate(predicate.Cast<ViewEmployee>());
                }
            }
        }


        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForEndDate(List<DtoEmployeeEndDate> itemsForSave)
        {
            // Fails with a required-parameter fault before opening a data context. An empty list
            // is not rejected and is passed on to SaveForEndDate.
            if (itemsForSave == null) throw FaultExceptionHelper.ParameterIsRequired("itemsForSave");
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Maps the DTOs to EmployeeEndDate entities. The component's bool result is
                    // returned to the caller unchanged.
                    return employeeComponent.SaveForEndDate(Mapper.Map<List<DtoEmployeeEndDate>, List<EmployeeEndDate>>(itemsForSave));
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate , List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The field/value pairs are handed to the component without checks here.
                    // Whatever matching and validation of field names happens is done by
                    // BulkSaveForEndDate. A null predicate is not checked in this operation.
                    return employeeComponent.BulkSaveForEndDate(predicate.Cast<ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeMazadMor> EmployeeGetListForMazadMor(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Maps the full-information entities to DtoEmployeeMazadMor. The shape of the
                    // result is defined by the AutoMapper configuration.
                    return Mapper.Map<List<EmployeeMazadMorFullInformation>, List<DtoEmployeeMazadMor>>(employeeComponent.GetListForMazadMor(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForMazadMor(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.GetCountForMazadMor(predicate.Cast<ViewEmployee>());
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeChangeShiftOfPersonel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Passing true marks this as the general swap.
                    // EmployeeChangeShiftForOnlySelfPersonnel makes the same call with false, and
                    // that flag is the only difference between the two operations.
                    employeeComponent.ChangeShiftOfPersonel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount, true);
                    return;
                }
            }
        }
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Identical to EmployeeChangeShiftOfPersonel except that the last argument is
                    // false.
                    employeeComponent.ChangeShiftOfPersonel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount, false);
                    return;
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetNextId()
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var utilityComponent = new UtilityComponent(dataContext, GetSharedParameters()))
                {
                    // Asks for the next value of Emp_No in the Employee table. Nothing is reserved
                    // by this call, so the number can still be taken before the caller saves it.
                    return utilityComponent.GetNextId<int>("Employee", "Emp_No");
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeCheckIdExistent(int id)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var utilityComponent = new UtilityComponent(dataContext, GetSharedParameters()))
                {
                    // Checks Emp_No in Employee. EmployeeCheckPersNumberExistent below checks the
                    // separate personnel number instead.
                    return utilityComponent.CheckIdExistent<int>("Employee", "Emp_No", id);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeCheckPersNumberExistent(long pers_No)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Checks the personnel number, which is a long, through the employee component
                    // rather than the generic utility lookup.
                    return employeeComponent.CheckPersonelNumber(pers_No);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInGroupAtDate(DateTime date, List<short> groupNumbers)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The date is converted to its integer form before querying, so any
                    // time-of-day part carries no weight unless ToInteger uses it.
                    var result = employeeComponent.GetForEmployeesBelongToGroup(date.ToInteger(), groupNumbers);
                    return Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(result);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInShiftAtDate(ServicePredicateBuilder<DtoEmployee> predicate,int shiftNumber, DateTime date)
        {
            // The predicate is dereferenced by Cast below, so a null is turned into a
            // required-parameter fault here rather than a null reference error.
            if (predicate == null) throw FaultExceptionHelper.ParameterIsRequired("predicate");
            // Shared parameters are read once here and passed to the component, where the other
            // operations call GetSharedParameters inline.
            var sharedparameter = GetSharedParameters();
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, sharedparameter))
                {
                    // Resolves the predicate to employee numbers first. The shift lookup below
                    // takes numbers rather than a predicate, and the same list later fixes the
                    // output order.
                    var employeeNumbersList = employeeComponent.GetEmployeeNumbersForPredicate(predicate.Cast<ViewEmployee>());
                    var result = Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(
                        employeeComponent.GetForEmployeesBelongToShiftNumber(employeeNumbersList, shiftNumber, date.ToInteger()));

                    // Re-orders the shift results into the order of employeeNumbersList and drops
                    // any result whose Emp_No is not in that list. If a number appears twice in
                    // the list, its entry appears twice in the output.
                    return (from x in employeeNumbersList join y in result on x equals y.Emp_No select y).ToList();
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployee> EmployeeGetListNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Passes null and true as fixed arguments. The count operation below uses the
                    // same pair so that list and count stay consistent.
                    var result = employeeComponent.GetListNotSysActiveApplied(predicate.Cast<ViewEmployee>(), null, true);
                    return Mapper.Map<List<ViewEmployee>, List<DtoEmployee>>(result);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Rejects a null predicate with a fault before any data context is opened.
            if (predicate == null) throw FaultExceptionHelper.ParameterIsRequired("predicate");

            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Uses the same fixed arguments as EmployeeGetListNotSysActiveApplied, so the
                    // count matches that list.
                    return employeeComponent.GetCountNotSysActiveApplied(predicate.Cast<ViewEmployee>(), null, true);
                }
            }
        }
    }
}
