/*
 * Exposes employee operations for MinHozoor settings, device settings, the pre-sale assistant,
 * device card ids and enrollment templates as service calls. Every operation follows one path: it
 * opens a Dalnoro and a Self object context, builds a SelfEmployeeComponent over both with
 * GetSharedParameters(), and hands the work to that component. AutoMapper converts between the Dto
 * types and the entity types in both directions. Filters arrive typed on DtoSelfEmployee and are
 * cast to SelfEmployee before the component sees them. Each call creates and disposes its own
 * contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.ServiceShared;
using ServiceShared.WcfCustomization;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using AutoMapper;

namespace Dalnoro.Service
{
    public partial class SelfService : ISelfService
    {
        /// <summary>
        /// Returns the MinHozoor rows that match the caller's filter. The entity list is mapped to
        /// DTOs inside the innermost using block, so the mapping finishes before the component and
        /// contexts are disposed.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public List<DtoSelfEmployeeMinHozoor> EmployeeGetListForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Each operation opens both the Dalnoro and the Self object contexts, because the
            // employee component is built over both. The using blocks dispose the component first,
            // then the Self context, then the Dalnoro context, so the component never outlives the
            // contexts it was given.
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        // Cast<SelfEmployee>() re-types the DTO-based filter as a filter on the
                        // entity the component queries. The component's result is then mapped
                        // element by element into DtoSelfEmployeeMinHozoor.
                        return Mapper.Map<List<SelfEmployeeMinHozoor>, List<DtoSelfEmployeeMinHozoor>>(entityComponent.GetListForMinHozoor(predicate.Cast<SelfEmployee>()));
                    }
                }
            }
        }


        /// <summary>
        /// Count counterpart of EmployeeGetListForMinHozoor. It applies the same cast filter but
        /// returns only the component's count, so no mapping step is needed.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public Int32 EmployeeGetCountForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.GetCountForMinHozoor(predicate.Cast<SelfEmployee>());
                    }
                }
            }
        }

        /// <summary>
        /// Maps the incoming DTO list to SelfEmployeeMinHozoor entities and returns the component's
        /// Boolean result unchanged. Unlike the list and count operations, it carries no
        /// PersianTextRequired attribute.
        /// </summary>
        [ApplicationAndUserInformationRequired()]
        public Boolean EmployeeSaveForMinHozoor(List<DtoSelfEmployeeMinHozoor> itemsForSave)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.SaveForMinHozoor(Mapper.Map<List<DtoSelfEmployeeMinHozoor>, List<SelfEmployeeMinHozoor>>(itemsForSave));
                    }
                }
            }
        }

        /// <summary>
        /// Updates every employee matched by the filter with the given field and value pairs,
        /// rather than saving an explicit list of rows. The field names are plain strings, so the
        /// component decides which of them it accepts.
        /// </summary>
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public Boolean EmployeeBulkSaveForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<String, Object>> fieldAndValueForUpdate)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.BulkSaveForMinHozoor(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Device-settings counterpart of EmployeeGetListForMinHozoor: same contexts and filter
        /// cast, with results mapped to DtoSelfEmployeeDevice.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public List<DtoSelfEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return Mapper.Map<List<SelfEmployeeDevice>, List<DtoSelfEmployeeDevice>>(entityComponent.GetListForDevice(predicate.Cast<SelfEmployee>()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number of device rows that match the cast filter, paired with
        /// EmployeeGetListForDevice.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public Int32 EmployeeGetCountForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.GetCountForDevice(predicate.Cast<SelfEmployee>());
                    }
                }
            }
        }

        /// <summary>
        /// Maps the DTO list to SelfEmployeeDevice entities before saving. The Boolean comes
        /// straight from SaveForDevice.
        /// </summary>
        [ApplicationAndUserInformationRequired()]
        public Boolean EmployeeSaveForDevice(List<DtoSelfEmployeeDevice> itemsForSave)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.SaveForDevice(Mapper.Map<List<DtoSelfEmployeeDevice>, List<SelfEmployeeDevice>>(itemsForSave));
                    }
                }
            }
        }

        /// <summary>
        /// Filter-driven bulk update for device settings. The cast and the field/value list are
        /// passed through exactly as in EmployeeBulkSaveForMinHozoor.
        /// </summary>
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public Boolean EmployeeBulkSaveForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<String, Object>> fieldAndValueForUpdate)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.BulkSaveForDevice(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
                    }
                }
            }
        }


        /// <summary>
        /// Saves a single pre-sale assistant record rather than a list. The DTO is mapped to one
        /// SelfEmployeePreSaleAssistant entity.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public bool EmployeeSaveForPreSaleAssistant(DtoSelfEmployeePreSaleAssistant preSaleAssistant)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.SaveForPreSaleAssistant(Mapper.Map<DtoSelfEmployeePreSaleAssistant, SelfEmployeePreSaleAssistant>(preSaleAssistant));
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other save operations, this one returns the Int32 that
        /// BulkSaveForUserDeviceCardId produces instead of a Boolean.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public Int32 EmployeeBulkSaveForUserDeviceCardId(List<DtoSelfEmployee> employees)
        {
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return entityComponent.BulkSaveForUserDeviceCardId(Mapper.Map<List<DtoSelfEmployee>, List<SelfEmployee>>(employees));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the filter on the server directly over SelfEmployeeTemplate, so no Cast is
        /// needed. For employeeNumbers [5, 9], producerNumber 2 and enrollStandard 1, only
        /// templates whose Emp_No is 5 or 9, whose ProducerNo is 2 and whose EnrollStandard is 1
        /// match. An empty employeeNumbers list makes Contains false for every row, so nothing is
        /// returned.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public List<DtoSelfEmployeeTemplate> EmployeeTemplateGetListForEmployees(List<int> employeeNumbers, int producerNumber, int enrollStandard)
        {
            ServicePredicateBuilder<SelfEmployeeTemplate> predicate = new ServicePredicateBuilder<SelfEmployeeTemplate>();
            // The three And calls are chained on the same builder, so a row must satisfy all of
            // the conditions.
            predicate
                .And(row => employeeNumbers.Contains(row.Emp_No))
                .And(row => row.ProducerNo == producerNumber)
                .And(row => row.EnrollStandard == enrollStandard);

            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        return Mapper.Map<List<SelfEmployeeTemplate>, List<DtoSelfEmployeeTemplate>>(entityComponent.GetListForEmployeeTemplate(predicate));
                    }
                }
            }
        }


        /// <summary>
        /// Lists device rows for employees that match the filter, narrowed by producer, enroll type
        /// and enroll standard.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public List<DtoSelfEmployeeDevice> EmployeeTemplateGetListForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            // This is the only operation here that calls UtilityComponent.ValidatePredicate. It
            // runs before any context is opened, so a filter it rejects never reaches the database
            // layer.
            UtilityComponent.ValidatePredicate(predicate);
            using (var dalnoro = new DalnoroEntities())
            {
                using (var self = new SelfEntities())
                {
                    using (var entityComponent = new SelfEmployeeComponent(self, dalnoro, GetSharedParameters()))
                    {
                        // The three enumeration arguments go to the component unchanged alongside
                        // the cast filter. The component's SelfEmployeeDevice list is mapped to
                        // DTOs before disposal.
                        return Mapper.Map<List<SelfEmployeeDevice>, List<DtoSelfEmployeeDevice>>(entityComponent.GetListForEmployeeTemplateDevice(predicate.Cast<SelfEmployee>(), producer, enrollType, enrollStandard));
                    }
                }
            }
        }
    }
}
