/*
 * Exposes employee operations in four groups (presale, pay method, IO control and meals valid) as
 * service methods of the partial ZaltaVelSelfService class, and each method passes straight
 * through to one ZaltaVelSelfEmployeeComponent. Read calls take a predicate built against
 * DtoSelfEmployee and cast it to SelfEmployee. They then either return the component's count as is
 * or use AutoMapper to turn its business list back into service DTOs. Save calls map the other
 * way, from the service DTO list to the business DTO list, before handing it on. Bulk saves pass
 * the predicate and a list of field and value pairs through unchanged.
 */
using System.Collections.Generic;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using SelfBusiness = Dalnoro.Business.Self;
using SelfEntities = Dalnoro.Data.SelfEntities;

namespace Dalnoro.Service
{
    public partial class ZaltaVelSelfService : ISelfService
    {
        #region Employee

        #region Presale

        /// <summary>
        /// The int comes straight from the component with no mapping, so the count is only as
        /// current as the fresh contexts opened for this one call.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Every method opens the Dalnoro context and the self context fresh and passes both to
            // one component, with the shared parameters of the signed-in user. A context is never
            // shared between calls; state read in one call is not seen by the next.
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeGetCountForPresale(predicate.Cast<SelfEmployee>());
        }

        /// <summary>
        /// Unlike the count and bulk methods beside it, this carries only
        /// ApplicationAndUserInformationRequired, and its bool result is whatever the component
        /// reports.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPresale(List<DtoSelfEmployeePresale> itemsForSave)
        {
            // The using blocks dispose in reverse order, so the component is disposed first and
            // the two contexts it was built on after it. The component takes the self context
            // first and the Dalnoro context second.
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
            {
                // AutoMapper needs a registered map from DtoSelfEmployeePresale to the business
                // SelfEmployeePresale, or this call throws. The mapping runs before the component
                // is called, so if it fails, this call reaches no save at all.
                return presaleComponent.EmployeeSaveForPresale(Mapper.Map<List<DtoSelfEmployeePresale>, List<SelfBusiness.Dto.SelfEmployeePresale>>(itemsForSave));
            }
        }

        /// <summary>
        /// Instead of edited rows, this passes a filter and a list of field and value pairs for the
        /// component to apply. Nothing here checks the field names or value types, so they must
        /// match what the component expects.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public bool EmployeeBulkSaveForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeBulkSaveForPresale(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
        }

        #endregion

        #region PayMethod

        /// <summary>
        /// The component returns business SelfEmployeePayMethod items, and AutoMapper turns them
        /// into the DtoSelfEmployeePayMethod list sent back to the caller.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeePayMethod> EmployeeGetListForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // The return expression, mapping included, is evaluated before the using blocks end,
            // so both contexts are still open while AutoMapper reads the component's results.
            // Moving the mapping outside the blocks would read them after disposal.
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return Mapper.Map<List<SelfBusiness.Dto.SelfEmployeePayMethod>, List<DtoSelfEmployeePayMethod>>(presaleComponent.EmployeeGetListForPayMethod(predicate.Cast<SelfEmployee>()));
        }

        /// <summary>
        /// Takes the same predicate type as EmployeeGetListForPayMethod and returns the component's
        /// count for it, unmapped.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int EmployeeGetCountForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeGetCountForPayMethod(predicate.Cast<SelfEmployee>());
        }

        /// <summary>
        /// The incoming service DTOs are mapped to business SelfEmployeePayMethod items before the
        /// component sees them. An empty list maps to an empty list, and what that returns is up to
        /// the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPayMethod(List<DtoSelfEmployeePayMethod> itemsForSave)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeSaveForPayMethod(Mapper.Map<List<DtoSelfEmployeePayMethod>, List<SelfBusiness.Dto.SelfEmployeePayMethod>>(itemsForSave));
        }

        /// <summary>
        /// Each pair holds a string key and an object value, and this method passes them on without
        /// checking either against the employee fields.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public bool EmployeeBulkSaveForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeBulkSaveForPayMethod(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
        }

        #endregion

        #region IoControl

        /// <summary>
        /// Follows the pay method list: the predicate is cast to SelfEmployee, the component
        /// queries, and AutoMapper maps business SelfEmployeeIoControl items to
        /// DtoSelfEmployeeIoControl.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoSelfEmployeeIoControl> EmployeeGetListForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return Mapper.Map<List<SelfBusiness.Dto.SelfEmployeeIoControl>, List<DtoSelfEmployeeIoControl>>(presaleComponent.EmployeeGetListForIoControl(predicate.Cast<SelfEmployee>()));
        }

        /// <summary>
        /// Count counterpart of EmployeeGetListForIoControl, taking the same predicate type and
        /// returning the component's int unchanged.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeGetCountForIoControl(predicate.Cast<SelfEmployee>());
        }

        /// <summary>
        /// Maps DtoSelfEmployeeIoControl items to the business type first. Like the other
        /// single-list saves, it carries only ApplicationAndUserInformationRequired.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForIoControl(List<DtoSelfEmployeeIoControl> itemsForSave)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeSaveForIoControl(Mapper.Map<List<DtoSelfEmployeeIoControl>, List<SelfBusiness.Dto.SelfEmployeeIoControl>>(itemsForSave));
        }

        /// <summary>
        /// The field and value pairs reach EmployeeBulkSaveForIoControl on the component exactly as
        /// the caller sent them.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public bool EmployeeBulkSaveForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeBulkSaveForIoControl(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
        }

        #endregion

        #region MealsValid

        /// <summary>
        /// AutoMapper maps business SelfEmployeeMealsValid items back to DtoSelfEmployeeMealsValid,
        /// and a missing map between them makes the call throw after the component has already run
        /// its query.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeeMealsValid> EmployeeGetListForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return Mapper.Map<List<SelfBusiness.Dto.SelfEmployeeMealsValid>, List<DtoSelfEmployeeMealsValid>>(presaleComponent.EmployeeGetListForMealsValid(predicate.Cast<SelfEmployee>()));
        }

        /// <summary>
        /// Returns the component's count for the meals valid filter, with no DTO mapping involved.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeGetCountForMealsValid(predicate.Cast<SelfEmployee>());
        }

        /// <summary>
        /// The business SelfEmployeeMealsValid list is built by AutoMapper before the component is
        /// created to save it, and the bool result comes from the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForMealsValid(List<DtoSelfEmployeeMealsValid> itemsForSave)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeSaveForMealsValid(Mapper.Map<List<DtoSelfEmployeeMealsValid>, List<SelfBusiness.Dto.SelfEmployeeMealsValid>>(itemsForSave));
        }

        /// <summary>
        /// Bulk meals valid update, with the same pass-through of predicate and field and value
        /// pairs as the other bulk methods in this file.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public bool EmployeeBulkSaveForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var presaleComponent = new SelfBusiness.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(selfContext, dalnoroContext, GetSharedParameters()))
                return presaleComponent.EmployeeBulkSaveForMealsValid(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
        }

        #endregion

        #endregion
    }
}
