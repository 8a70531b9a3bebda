/*
 * Exposes service operations over self-service employee data: filtered lists and counts for the
 * MinHozoor and Device views, single and bulk saves for both, a pre-sale assistant save,
 * next/previous employee lookup, a bulk save of device card ids, and a template list per employee.
 * Every method opens its own DalnoroEntities and SelfEntities contexts and builds a
 * ZaltaVelSelfEmployeeComponent over them, so no state is kept between calls. The usual path is
 * that a filter built over DtoSelfEmployee is cast to Data.SelfEmployee and handed to the
 * component. AutoMapper then converts the business result into the matching DTO, or converts
 * incoming DTOs before a save.
 */
using AutoMapper;
using Dalnoro.Business;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.ZaltaVelEntityComponent;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dalnoro.Service
{
    public partial class ZaltaVelSelfService : ISelfService
    {
        /// <summary>
        /// دریافت فهرست کارکنان حضوری براساس فیلتر
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeeMinHozoor> EmployeeGetListForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Each call opens its own Dalnoro and Self contexts and a component over both; the using
            // blocks dispose the component first and the contexts last, in reverse order of
            // creation, so nothing is shared between calls.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The component's business list is mapped to DTOs inside the using block. That way
                // the mapping runs while the component and both contexts are still undisposed. The
                // filter is recast from DtoSelfEmployee to Data.SelfEmployee so the component
                // receives it over the data entity rather than the DTO.
                return Mapper.Instance.Map<List<Business.Self.Dto.SelfEmployeeMinHozoor>, List<DtoSelfEmployeeMinHozoor>>
                    (employeeComponent.GetListForMinHozoor(predicate.Cast<Data.SelfEmployee>()));
            }
        }
        /// <summary>
        /// دریافت تعداد کارکنان حضوری براساس فیلتر
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Same context and component setup as the list method. Keep both methods on the same
            // filter cast so that a count and its list agree for the same filter.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The count comes straight from the component with no mapping, because an int
                // needs no DTO conversion.
                return employeeComponent.GetCountForMinHozoor(predicate.Cast<Data.SelfEmployee>());
            }
        }
        /// <summary>
        /// بروزرسانی کارکنان حضوری
        /// </summary>
        /// <param name="itemsForSave"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForMinHozoor(List<DtoSelfEmployeeMinHozoor> itemsForSave)
        {
            // This method lacks the PersianTextRequired attribute that the filter-based methods
            // carry; only ApplicationAndUserInformationRequired is applied here.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The incoming DTO list is mapped to the business type before the component sees
                // it. The component's bool is returned unchanged, so success or failure is decided
                // entirely by SaveForMinHozoor.
                return employeeComponent.SaveForMinHozoor(Mapper.Instance.Map<List<DtoSelfEmployeeMinHozoor>, List<Business.Self.Dto.SelfEmployeeMinHozoor>>(itemsForSave));
            }
        }
        /// <summary>
        /// بروزرسانی دسته ای کارکنان حضوری
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="fieldAndValueForUpdate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // Bulk update: one filter selects the employees and a list of field/value pairs says
            // what to change on all of them.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The field/value pairs are forwarded as received; no key name or value type is
                // checked in this method, so any validation happens in the component.
                return employeeComponent.EmployeeBulkSaveForMinHozoor(predicate.Cast<Data.SelfEmployee>(), fieldAndValueForUpdate);
            }
        }
        /// <summary>
        /// دریافت فهرست کارکنان بیو استار بر اساس فیلتر
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Device variant of the list call, built the same way as the MinHozoor one but with
            // SelfEmployeeDevice as the business and DTO types.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Mapping happens before the using blocks end, as in the MinHozoor list; the
                // filter cast is identical.
                return Mapper.Instance.Map<List<Business.Self.Dto.SelfEmployeeDevice>, List<DtoSelfEmployeeDevice>>
                    (employeeComponent.GetListForDevice(predicate.Cast<Data.SelfEmployee>()));
            }
        }
        /// <summary>
        /// دریافت تعداد کارکنان بیو استار بر اساس فیلتر
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Counterpart of EmployeeGetListForDevice; give both the same filter so paging totals
            // match the listed rows.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The component count is returned directly with no mapping step.
                return employeeComponent.GetCountForDevice(predicate.Cast<Data.SelfEmployee>());
            }
        }
        /// <summary>
        /// بروزرسانی کارکنان  خودکار - بیو استار
        /// </summary>
        /// <param name="itemsForSave"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForDevice(List<DtoSelfEmployeeDevice> itemsForSave)
        {
            // Like EmployeeSaveForMinHozoor, only ApplicationAndUserInformationRequired is applied
            // here.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The DTO list is converted to business SelfEmployeeDevice items first; the
                // component's bool result passes through unchanged.
                return employeeComponent.SaveForDevice(Mapper.Instance.Map<List<DtoSelfEmployeeDevice>, List<Business.Self.Dto.SelfEmployeeDevice>>(itemsForSave));
            }
        }
        /// <summary>
        /// بروزرسانی دسته ای کارکنان  خودکار - بیو استار
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="fieldAndValueForUpdate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // Device counterpart of the MinHozoor bulk save, with the same filter-plus-pairs
            // shape.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The filter is cast to Data.SelfEmployee and the field/value list is forwarded
                // untouched.
                return employeeComponent.EmployeeBulkSaveForDevice(predicate.Cast<Data.SelfEmployee>(), fieldAndValueForUpdate);
            }
        }
        /// <summary>
        /// Save Employee ForPreSaleAssistant
        /// </summary>
        /// <param name="preSaleAssistant"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeSaveForPreSaleAssistant(DtoSelfEmployeePreSaleAssistant preSaleAssistant)
        {
            // This operation handles a single object rather than a list or filter.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // One DTO is mapped to one business object; the component's bool is the method's
                // result.
                return employeeComponent.EmployeeSaveForPreSaleAssistant(Mapper.Instance.Map<DtoSelfEmployeePreSaleAssistant, Business.Self.Dto.SelfEmployeePreSaleAssistant>(preSaleAssistant));
            }
        }
        /// <summary>
        /// دریافت کارکنان بعدی و قبلی 
        /// </summary>
        /// <param name="currentEmployeeNumber"></param>
        /// <param name="sortField"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField)
        {
            // The current employee number and sort field are passed as plain values; no filter is
            // built or cast here.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The component's EmployeeNextAndPrevious result is mapped into the DTO shape the
                // service returns.
                return Mapper.Instance.Map<EmployeeNextAndPrevious, DtoEmployeeNextAndPrevious>(employeeComponent.GetNextAndPrevious(currentEmployeeNumber, sortField));
            }
        }
        /// <summary>
        /// بروزرسانی دسته ای کارکنان در فیلد کارت کاربر در دستگاه
        /// </summary>
        /// <param name="employees"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeBulkSaveForUserDeviceCardId(List<DtoSelfEmployee> employees)
        {
            // Returns an int from the component rather than a bool like the other save operations.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Unlike the other saves, the DTOs are mapped straight to Data.SelfEmployee
                // entities rather than a business DTO, so the component receives data-layer
                // objects.
                return employeeComponent.BulkSaveForUserDeviceCardId(Mapper.Instance.Map<List<DtoSelfEmployee>, List<Data.SelfEmployee>>(employees));
            }
        }
        /// <summary>
         /// دریافت فهرست شرایط ثبت نام به تفکیک کارکنان
         /// </summary>
         /// <param name="employeeNumbers"></param>
         /// <param name="producerNumber"></param>
         /// <param name="enrollStandard"></param>
         /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeeTemplate> EmployeeTemplateGetListForEmployees(List<int> employeeNumbers, int producerNumber, int enrollStandard)
        {
            // This is the only method that builds its filter itself, directly over
            // SelfEmployeeTemplate instead of receiving one from the caller.
            var predicate = ServicePredicateBuilder<SelfEmployeeTemplate>.Create();
            // Three conditions are chained, and the result is assigned back so they are kept. The
            // employee number condition takes the whole list as its value, with the same EqualTo
            // operator as the two scalar conditions. For example, numbers [12, 40] with producer 3
            // and standard 1 give a single builder carrying all three conditions.
            predicate = predicate
                .Where(row => row.Emp_No, OperatorEnum.EqualTo, employeeNumbers)
                .Where(row => row.ProducerNo, OperatorEnum.EqualTo, producerNumber)
                .Where(row => row.EnrollStandard, OperatorEnum.EqualTo, enrollStandard);

            // The contexts are opened only after the filter is built, because building it needs no
            // database access.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var employeeComponent = new ZaltaVelSelfEmployeeComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The predicate goes to the component without a Cast, because it already targets
                // SelfEmployeeTemplate. The resulting list is mapped to DTOs before disposal.
                return Mapper.Instance.Map<List<SelfEmployeeTemplate>, List<DtoSelfEmployeeTemplate>>(employeeComponent.GetListForTemplate(predicate));
            }
        }
    }
}
