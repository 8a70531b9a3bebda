/*
 * Exposes employee queries and saves from the Self area as service operations, each one a thin
 * wrapper over SelfEmployeeComponent. Every operation opens a new DalnoroEntities and a new
 * SelfEntities context, builds the component over both together with GetSharedParameters(), calls
 * the matching component method, and disposes all three before returning. Incoming predicates
 * arrive typed to DtoSelfEmployee and are passed on through Cast<SelfEmployee>(). Results and save
 * inputs cross between the service DTOs and the business DTOs through AutoMapper, except the IO
 * control data, which is copied by hand. No state is kept between calls.
 */
using System.Collections.Generic;
using System.ServiceModel;
using AutoMapper;
using ServiceShared.WcfCustomization;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.SelfDto;

namespace Dalnoro.Service
{
    public partial class SelfService : ISelfService
    {
        #region Employee

        /// <summary>
        /// Returns employee summary rows chosen by the caller's predicate, converted from the
        /// business summary type to the service DTO list.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeeSummaryInformation> EmployeeGetListForEmployeeSummaryInfo(
            ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // The three usings dispose in reverse order, component first and then the two
            // contexts, so the component never outlives the contexts it was given; each call gets
            // fresh contexts and parameters.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Mapping runs inside the using blocks, so it reads the component's result while
                // both contexts are still open; the return value is evaluated before any disposal.
                return Mapper.Map<List<Dalnoro.Business.Self.Dto.SelfEmployeeSummaryInformation>, List<DtoSelfEmployeeSummaryInformation>>
                    (selfEmployeeComponent.EmployeeGetListForEmployeeSummaryInfo(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Same shape as the summary query above, but it routes to the component's WithNotFilter
        /// variant; the predicate is cast the same way in both.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeeSummaryInformation> EmployeeGetListForEmployeeSummaryInfoWithNotFilter(
            ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return Mapper.Map<List<Dalnoro.Business.Self.Dto.SelfEmployeeSummaryInformation>, List<DtoSelfEmployeeSummaryInformation>>
                    (selfEmployeeComponent.EmployeeGetListForEmployeeSummaryInfoWithNotFilter(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Returns a plain list of ints, so the component result goes back as it is with no mapping
        /// step.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The predicate built against DtoSelfEmployee members is passed to the component
                // as a predicate over SelfEmployee via Cast.
                return selfEmployeeComponent.EmployeeGetListForEmployeeNumber(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// WithNotFilter counterpart of the employee-number query; it differs only in which
        /// component method it calls.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<int> EmployeeGetListForEmployeeNumberWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeGetListForEmployeeNumberWithNotFilter(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Count matching the predicate; paired with the list queries so a caller can page or size
        /// results using the same predicate.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeGetCount(predicate.Cast<SelfEmployee>());
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeGetCountWithNotFilter(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Looks up one employee by number and returns only the first and last name, or null when
        /// the component finds nothing.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoSelfEmployeeIoControlData EmployeeGetIoControlData(int employeeNumber)
        {
            // Declared outside the usings so the result can be returned after the contexts are
            // disposed; it stays null unless a record is found.
            DtoSelfEmployeeIoControlData dtoSelfEmployeeIoControlData = null;
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                var selfEmployeeIoControlData = selfEmployeeComponent.EmployeeGetIoControlData(employeeNumber);
                // A null from the component is passed through as a null result rather than an
                // empty DTO.
                if (selfEmployeeIoControlData != null)
                {
                    // Copied field by field instead of through Mapper, so only FirstName and
                    // LastName reach the caller; any other field on the business object is
                    // dropped.
                    dtoSelfEmployeeIoControlData = new DtoSelfEmployeeIoControlData
                    {
                        FirstName = selfEmployeeIoControlData.FirstName,
                        LastName = selfEmployeeIoControlData.LastName
                    };
                }
            }
            // By this point every context and the component have been disposed, and the DTO holds
            // only copied strings.
            return dtoSelfEmployeeIoControlData;
        }

        /// <summary>
        /// Meals-count rows for the employees matching the predicate, mapped from
        /// SelfEmployeeMealsCount to DtoEmployeeMealsCount.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeMealsCount> EmployeeGetListForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return Mapper.Map<List<Dalnoro.Business.Self.Dto.SelfEmployeeMealsCount>, List<DtoEmployeeMealsCount>>
                    (selfEmployeeComponent.EmployeeGetListForMealsCount(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Count for the meals-count list, filtered by the same kind of predicate as the list
        /// query.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeGetCountForMealsCount(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Unlike the queries, this save carries only the ApplicationAndUserInformationRequired
        /// attribute.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForMealsCount(List<DtoEmployeeMealsCount> itemsForSave)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Mapping runs in the opposite direction from the queries, DTO list to business
                // list, before the component sees the items; the bool it returns is passed
                // straight back to the caller.
                var mapItemForSave = Mapper.Map<List<DtoEmployeeMealsCount>, List<Dalnoro.Business.Self.Dto.SelfEmployeeMealsCount>>(itemsForSave);
                return selfEmployeeComponent.EmployeeSaveForMealsCount(mapItemForSave);
            }
        }

        /// <summary>
        /// Applies one set of field/value pairs to every employee the predicate selects; the pairs
        /// go to the component unchanged, so their names and value types must suit what the
        /// component expects.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeBulkSaveForMealsCount(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
            }
        }

        /// <summary>
        /// Same bulk pattern as the meals-count update, routed to the max-meals-details method of
        /// the component with the same untouched field/value list.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForMaxMealsDetails(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeBulkSaveForMaxMealsDetails(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
            }
        }

        /// <summary>
        /// Presale-account rows for the matching employees, mapped from SelfEmployeePresaleAccount
        /// to DtoSelfEmployeePresaleAccount.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeePresaleAccount> EmployeeGetListForPresaleAccount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return Mapper.Map<List<Dalnoro.Business.Self.Dto.SelfEmployeePresaleAccount>, List<DtoSelfEmployeePresaleAccount>>
                    (selfEmployeeComponent.EmployeeGetListForPresaleAccount(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Count companion to the presale-account list, using the same predicate cast.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForPresaleAccount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return selfEmployeeComponent.EmployeeGetCountForPresaleAccount(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Like the meals-count save, this one has no PersianTextRequired attribute and returns the
        /// component's bool as it is.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPresaleAccount(List<DtoSelfEmployeePresaleAccount> itemsForSave)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The DTO list is turned into the business type first, so the component only ever
                // receives SelfEmployeePresaleAccount items.
                var mapItemForSave = Mapper.Map<List<DtoSelfEmployeePresaleAccount>, List<Dalnoro.Business.Self.Dto.SelfEmployeePresaleAccount>>(itemsForSave);
                return selfEmployeeComponent.EmployeeSaveForPresaleAccount(mapItemForSave);
            }
        }
        #endregion

    }
}
