/*
 * Exposes four groups of employee operations (presale, pay method, IO control and meals valid) as
 * service methods, each with a list, a count, a save and a bulk save. Every method opens a Dalnoro
 * context and a Self context, builds a SelfEmployeeComponent over both together with the shared
 * parameters, and delegates to the matching component method. Predicates arrive typed against
 * DtoSelfEmployee and are cast to the SelfEmployee entity type first. Results and inputs cross
 * between DTO and entity types through AutoMapper's static instance. No state is kept between
 * calls, so the methods can be called in any order.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using AutoMapper;

#endregion

namespace Dalnoro.Service
{
    public partial class SelfService : ISelfService
    {
        /// <summary>
        /// Returns the presale rows for the employees matched by the predicate, mapped to DTOs. The
        /// predicate is written by the caller against the DTO type; casting it to SelfEmployee lets
        /// the component apply it to entities.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeePresale> EmployeeGetListForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // Both contexts are opened on every call because the component is built over both. The
            // using blocks dispose them in reverse order, so the component is disposed first, then
            // the Self context, then the Dalnoro context.
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    // A new component is built on every call with a fresh result from
                    // GetSharedParameters, so nothing it holds is carried over from an earlier
                    // request.
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // The mapping runs inside the using blocks, before the return leaves them.
                        // AutoMapper therefore reads the entity list while both contexts are still
                        // open; moving the Map call out of these blocks would read entities after
                        // their contexts are disposed.
                        return Mapper.Instance.Map<List<SelfEmployeePresale>, List<DtoSelfEmployeePresale>>(component.EmployeeGetListForPresale(predicate.Cast<SelfEmployee>()));
                    }
                }
            }
        }

        /// <summary>
        /// Counts the presale rows for the same kind of predicate as the list method. It can serve
        /// as the total beside a list result, because both methods take their predicate through the
        /// same cast.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // The count is a plain int from the component, so it needs no mapping and
                        // is returned as it is.
                        return component.EmployeeGetCountForPresale(predicate.Cast<SelfEmployee>());
                    }
                }
            }
        }

        /// <summary>
        /// Maps the DTO presale items to entities and hands them to the component to persist; the
        /// bool comes from the component. Each of the four save methods carries only
        /// ApplicationAndUserInformationRequired, while the list, count and bulk methods also carry
        /// PersianTextRequired.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPresale(List<DtoSelfEmployeePresale> itemsForSave)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // The whole list is mapped in a single call before the component sees it,
                        // so the component only ever works with SelfEmployeePresale entities.
                        return component.EmployeeSaveForPresale(Mapper.Instance.Map<List<DtoSelfEmployeePresale>, List<SelfEmployeePresale>>(itemsForSave));
                    }
                }
            }
        }

        /// <summary>
        /// Sends the employees matched by the predicate and a list of field-name and value pairs to
        /// the component. The pairs are passed on unchanged; how each one is applied is decided by
        /// the component.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate,
                                            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // Only the predicate is cast. The field-and-value pairs stay untyped
                        // objects, so their names and value types are not checked by the compiler.
                        return component.EmployeeBulkSaveForPresale(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Same path as the presale list, for pay method rows: cast the predicate, query through
        /// the component, then map SelfEmployeePayMethod entities to DTOs.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeePayMethod> EmployeeGetListForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // As in the presale list, the mapping runs while the contexts are still
                        // open.
                        return Mapper.Instance.Map<List<SelfEmployeePayMethod>, List<DtoSelfEmployeePayMethod>>(component.EmployeeGetListForPayMethod(predicate.Cast<SelfEmployee>()));
                    }
                }
            }
        }

        /// <summary>
        /// Counts pay method rows for the cast predicate. The attribute order differs from the
        /// presale count, but the same two attributes are applied.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        return component.EmployeeGetCountForPayMethod(predicate.Cast<SelfEmployee>());
                    }
                }
            }
        }

        /// <summary>
        /// Maps DTO pay method items to SelfEmployeePayMethod entities and returns the component's
        /// bool result for saving them.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPayMethod(List<DtoSelfEmployeePayMethod> itemsForSave)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // Mapping happens before the component call, so a mapping failure is
                        // raised before anything is handed over for saving.
                        return component.EmployeeSaveForPayMethod(Mapper.Instance.Map<List<DtoSelfEmployeePayMethod>, List<SelfEmployeePayMethod>>(itemsForSave));
                    }
                }
            }
        }

        /// <summary>
        /// Bulk update for pay method data: the cast predicate selects the employees and the
        /// field-and-value pairs go through as given.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate,
                                            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        return component.EmployeeBulkSaveForPayMethod(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Returns IO control rows for the matched employees. The flow is the same as the other
        /// list methods, with SelfEmployeeIoControl mapped to DtoSelfEmployeeIoControl.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeeIoControl> EmployeeGetListForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // The component result is mapped inside the using scope, so the entities
                        // are read while both contexts are alive.
                        return Mapper.Instance.Map<List<SelfEmployeeIoControl>, List<DtoSelfEmployeeIoControl>>(component.EmployeeGetListForIoControl(predicate.Cast<SelfEmployee>()));
                    }
                }
            }
        }

        /// <summary>
        /// Count for IO control rows, taking the same DtoSelfEmployee predicate type as the IO
        /// control list.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        return component.EmployeeGetCountForIoControl(predicate.Cast<SelfEmployee>());
                    }
                }
            }
        }

        /// <summary>
        /// Saves IO control items after mapping them from DTOs to entities. The list is passed as a
        /// whole and the bool result comes from the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForIoControl(List<DtoSelfEmployeeIoControl> itemsForSave)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // Mapping and the save call run in one expression, inside the three using
                        // blocks.
                        return component.EmployeeSaveForIoControl(Mapper.Instance.Map<List<DtoSelfEmployeeIoControl>, List<SelfEmployeeIoControl>>(itemsForSave));
                    }
                }
            }
        }

        /// <summary>
        /// Bulk update for IO control data. The component receives the cast predicate and the
        /// untouched field-and-value pairs.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate,
                                            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        return component.EmployeeBulkSaveForIoControl(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Returns meals valid rows for the matched employees, mapped from SelfEmployeeMealsValid
        /// to DtoSelfEmployeeMealsValid.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeeMealsValid> EmployeeGetListForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // The component result is mapped inside the using scope, so the entities
                        // are read while both contexts are alive.
                        return Mapper.Instance.Map<List<SelfEmployeeMealsValid>, List<DtoSelfEmployeeMealsValid>>(component.EmployeeGetListForMealsValid(predicate.Cast<SelfEmployee>()));
                    }
                }
            }
        }

        /// <summary>
        /// Count for meals valid rows, taking the same cast predicate as the meals valid list.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        return component.EmployeeGetCountForMealsValid(predicate.Cast<SelfEmployee>());
                    }
                }
            }
        }

        /// <summary>
        /// Saves meals valid items: the DTO list is mapped to entities and the component's bool
        /// result is returned.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForMealsValid(List<DtoSelfEmployeeMealsValid> itemsForSave)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // The component only ever receives SelfEmployeeMealsValid entities, never
                        // DTOs.
                        return component.EmployeeSaveForMealsValid(Mapper.Instance.Map<List<DtoSelfEmployeeMealsValid>, List<SelfEmployeeMealsValid>>(itemsForSave));
                    }
                }
            }
        }

        /// <summary>
        /// Bulk update for meals valid data, the last of the four bulk methods, all built the same
        /// way.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate,
                                            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (DalnoroEntities entityDalnoro = new DalnoroEntities())
            {
                using (SelfEntities entitySelf = new SelfEntities())
                {
                    using (SelfEmployeeComponent component = new SelfEmployeeComponent(entitySelf, entityDalnoro, GetSharedParameters()))
                    {
                        // Any exception from the component passes up through the using blocks,
                        // which still dispose the component and both contexts.
                        return component.EmployeeBulkSaveForMealsValid(predicate.Cast<SelfEmployee>(), fieldAndValueForUpdate);
                    }
                }
            }
        }
    }
}
