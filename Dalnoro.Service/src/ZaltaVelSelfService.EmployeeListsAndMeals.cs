/*
 * Exposes WCF operations that list, count and save self-service employee data: summary info,
 * employee numbers, I/O control data, meal counts, maximum meal details, presale accounts and
 * presale rows. Each operation builds its own Dalnoro and Self contexts and a fresh
 * ZaltaVelSelfEmployeeComponent fed with GetSharedParameters(), so nothing is kept between calls
 * except the static AutoMapper instance and the Singletons holder. Incoming predicates built over
 * DtoSelfEmployee are cast to SelfEmployee before the component sees them. Business DTOs are
 * mapped to service DTOs on the way out and back on the way in. Every operation carries
 * ApplicationAndUserInformationRequired, and all but the two list saves also carry
 * PersianTextRequired.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using Dalnoro.Business.Self.ZaltaVelEntityComponent;
using Dalnoro.Framework.BusinessBase;

namespace Dalnoro.Service
{
    public partial class ZaltaVelSelfService : ISelfService
    {

        #region SelfService
        #region Employee

        /// <summary>
        /// Returns summary rows for the employees the cast predicate selects, through the
        /// component's WithNotFilter variant. The component's business list is converted element by
        /// element into service DTOs.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeeSummaryInformation> EmployeeGetListForEmployeeSummaryInfoWithNotFilter(
            ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Every operation opens both the Dalnoro and Self contexts and passes both to the
            // component, even when only one is needed. The using blocks dispose them in reverse
            // order when the call ends, whether it returns or throws.
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                  // Mapper.Instance is the static AutoMapper instance, so a map between these two
                  // list element types must already be configured or the call throws at runtime.
                  // An empty list maps to an empty list.
                  return Mapper.Instance.Map<List<Business.Self.Dto.SelfEmployeeSummaryInformation>,
                    List<DtoSelfEmployeeSummaryInformation>>(employeeComponent.GetListForEmployeeSummaryInfoWithNotFilter(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Returns the component's integer list as is, with no mapping step, because plain ints
        /// already cross the service boundary.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.GetListForEmployeeNumber(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Same shape as EmployeeGetListForEmployeeNumber, but it calls the component's
        /// WithNotFilter query. Any change to how the predicate is cast should be made in both.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetListForEmployeeNumberWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.GetListForEmployeeNumberWithNotFilter(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Returns the count for the cast predicate straight from the component, with no list built
        /// in this layer.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.GetCount(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Count counterpart of the WithNotFilter list queries. It passes the same cast predicate
        /// to the component's GetCountWithNotFilter.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.GetCountWithNotFilter(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Builds one flat I/O control DTO for a single employee number, or falls back to a shared
        /// default when the component finds nothing.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoSelfEmployeeIoControlData EmployeeGetIoControlData(int employeeNumber)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                // The null check below shows the component can return null for this employee
                // number.
                var item = employeeComponent.EmployeeGetIoControlData(employeeNumber);
                if (item != null)
                {
                    // The DTO is filled from two source objects in turn, ServiceType first and
                    // then MealsCountDetails. The reply therefore combines both parts of the
                    // component's result.
                    var model = new DtoSelfEmployeeIoControlData();
                    model.CopyPropertiesDataFrom(item.ServiceType);
                    model.CopyPropertiesDataFrom(item.MealsCountDetails);
                    return model;
                }
                // When the component returns null, the caller gets the value currently held by
                // Singletons.SelfEmployeeIoHolder instead of null.
                return Singletons.SelfEmployeeIoHolder.CurrentSelfEmployeeIoData;
            }
        }
        #endregion Employee

        #region EmployeeMealsCount

        /// <summary>
        /// Lists meal-count rows for the selected employees and maps each business
        /// SelfEmployeeMealsCount to DtoEmployeeMealsCount.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeMealsCount> EmployeeGetListForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return Mapper.Instance.Map<List<Business.Self.Dto.SelfEmployeeMealsCount>, List<DtoEmployeeMealsCount>>(
                    employeeComponent.GetListForMealsCount(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Count that goes with EmployeeGetListForMealsCount. It uses the same cast predicate but
        /// calls the component's GetCountForMealsCount.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.GetCountForMealsCount(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Unlike the read operations, this save has no PersianTextRequired attribute. The
        /// component's boolean result is returned unchanged.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForMealsCount(List<DtoEmployeeMealsCount> itemsForSave)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                // The mapping runs in the reverse direction from the reads, from service DTOs to
                // business DTOs. That reverse map must be configured as well.
                return employeeComponent.EmployeeSaveForMealsCount(
                    Mapper.Instance.Map<List<DtoEmployeeMealsCount>, List<Business.Self.Dto.SelfEmployeeMealsCount>>(itemsForSave));
            }
        }

        /// <summary>
        /// Applies one set of field and value pairs to every employee the predicate selects. The
        /// pairs pass through untouched as string keys and object values, so the component decides
        /// what each key means.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<String, object>> fieldAndValueForUpdate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.EmployeeBulkSaveForMealsCount(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
            }
        }
        #endregion EmployeeMealsCount

        #region Employee max meals details
        /// <summary>
        /// Bulk update for maximum meal details that follows the same pattern as the meal-count
        /// bulk save. The predicate picks the employees, and the component interprets the key-value
        /// list.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForMaxMealsDetails(ServicePredicateBuilder<DtoSelfEmployee> predicate,
            List<KeyValuePair<String, object>> fieldAndValueForUpdate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.EmployeeBulkSaveForMaxMealsDetails(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
            }

        }
        #endregion Employee max meals details

        #region NatCardManagement: Employee
        /// <summary>
        /// Lists presale account rows for the selected employees and maps each business
        /// SelfEmployeePresaleAccount to its service DTO.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeePresaleAccount> EmployeeGetListForPresaleAccount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return Mapper.Instance.Map<List<Business.Self.Dto.SelfEmployeePresaleAccount>, List<DtoSelfEmployeePresaleAccount>>(employeeComponent.GetListForPresaleAccount(predicate.Cast<SelfEmployee>()));
            }
        }

        /// <summary>
        /// Count that goes with EmployeeGetListForPresaleAccount and is taken from the component's
        /// presale-account query.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForPresaleAccount(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.GetCountForPresaleAccount(predicate.Cast<SelfEmployee>());
            }
        }

        /// <summary>
        /// Maps the incoming presale account DTOs to business DTOs and passes the component's
        /// boolean result straight through. Like EmployeeSaveForMealsCount, it has no
        /// PersianTextRequired attribute.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPresaleAccount(List<DtoSelfEmployeePresaleAccount> itemsForSave)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return employeeComponent.EmployeeSaveForPresaleAccount(
                    Mapper.Instance.Map<List<DtoSelfEmployeePresaleAccount>, List<Business.Self.Dto.SelfEmployeePresaleAccount>>(itemsForSave));
            }
        }
        #endregion

        #region Presale: Employee

        /// <summary>
        /// Lists presale rows for the employees the cast predicate selects and maps each business
        /// SelfEmployeePresale to DtoSelfEmployeePresale.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeePresale> EmployeeGetListForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoRoContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoRoContext, GetSharedParameters()))
            {
                return
                    Mapper.Instance.Map<List<Business.Self.Dto.SelfEmployeePresale>, List<DtoSelfEmployeePresale>>(
                    employeeComponent.GetListForPresale(predicate.Cast<SelfEmployee>()));
            }
        }
  
        #endregion
        #endregion SelfService
    }
}
