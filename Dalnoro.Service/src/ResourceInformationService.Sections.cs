/*
 * Serves section records through a WCF service. It lists, counts, adds and edits sections, merges
 * one section into another, and saves section shifts. Each method opens its own DalnoroEntities
 * context, builds a SectionComponent over it with GetSharedParameters(), and disposes both before
 * returning, so no state carries between calls. Query methods cast the DtoSection predicate to one
 * over Data.Section and map the component's results to the requested DTO type. The methods that
 * take a predicate or entity raise a ServiceGeneralFault with PreRequiredInformationNeeded when it
 * is null, before any context is opened.
 */
namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using Common.Predicate;
    using global::ServiceShared.WcfCustomization;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroDefinitions;
    using Data;
    using Business.Dalnoro.EntityComponents;
    using System.ServiceModel;
    using Business.Shared.Cache;
    using Common;
    using System.Linq;
    using System.Linq.Expressions;
    using System;
    using Business.Dalnoro.HelperAndUtilities;
    using global::AutoMapper;

    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region Service Methods
        
        /// <summary>
        /// Returns the sections matching the predicate. For sections whose WF_ParallelApproveEmp_No
        /// is set, it also writes the approver's full name and employee number from the employee
        /// cache onto those same DTOs.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Retrieved)]
        public List<DtoSection> SectionGetList(ServicePredicateBuilder<DtoSection> predicate)
        {
            if (predicate == null)
                throw new FaultException<ServiceGeneralFault>(new ServiceGeneralFault(OperationResultStatus.PreRequiredInformationNeeded));

            // get matching records
            using (var dalnoroEntities = new DalnoroEntities())
            {
                // The component and the employee component share one DalnoroEntities context, and
                // both are disposed before the context.
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                    {
                        // The cast turns the DTO predicate into a predicate over the data entity
                        // the component queries. The mapped DtoSection list holds the objects that
                        // the later steps modify and return.
                        var sections = sectionComponent.GetList(predicate.Cast<Data.Section>()).Map<List<DtoSection>>();

                        // filter records
                        var authorizedSections = sections.Where(x => x.WF_ParallelApproveEmp_No != null).ToList();
                        // When no section has a parallel approver number, the mapped list is
                        // returned as is and the employee cache is never read.
                        if (authorizedSections.IsCollectionNullOrEmpty())
                            return sections;

                        // get employee information
                        var employeeCache = DalnoroCacheManager.GetCacheObject(CacheNamespace.Employee).Employees;
                        // Keeps only the cache entries whose Emp_No appears among the approver
                        // numbers. For example, approver numbers 7 and 12 leave just employees 7
                        // and 12, so each per-section search below scans this short list instead
                        // of the whole cache.
                        Expression<Func<EmployeeCache, bool>> filter = x => authorizedSections.Select(xx => xx.WF_ParallelApproveEmp_No).Contains(x.Emp_No);
                        // Runs the expression over the in-memory cache collection through
                        // AsQueryable, not against the database context.
                        var employeeCaches = employeeCache.AsQueryable().Where(filter).ToList();

                        // authorizedSections holds the same DTO references as sections, so setting
                        // fields here changes the list that is returned.
                        authorizedSections.ForEach(sectionItem =>
                        {
                            // A match needs the same employee number and an active employee
                            // number. SingleOrDefault throws if two matching active entries exist.
                            // A missing or inactive employee leaves both fields unset.
                            var employeeInformation = employeeCaches.SingleOrDefault(emp => emp.Emp_No == sectionItem.WF_ParallelApproveEmp_No && emp.EmployeeNumberIsActive());
                            if (employeeInformation != null)
                            {
                                // The display text is Name and Family joined by a single space.
                                sectionItem.ParallelApproveEmployeeInformation = employeeInformation.Name + " " + employeeInformation.Family;
                                sectionItem.ParallelApproveEmployeeOwnerOrEmpNumber = employeeInformation.Emp_No;
                            }
                        });
                        return sections;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same kind of predicate query but returns DtoSectionExtendedInformation items,
        /// with the section's manager employee loaded.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Retrieved)]
        public List<DtoSectionExtendedInformation> SectionExtendedInformationGetList(ServicePredicateBuilder<DtoSection> predicate)
        {
            if (predicate == null)
                throw new FaultException<ServiceGeneralFault>(new ServiceGeneralFault(OperationResultStatus.PreRequiredInformationNeeded));

            var dataTransferObjectPredicate = predicate.Cast<Data.Section>();

            // The include is added to the cast predicate before GetList runs, so ManagerEmployee
            // is loaded together with the sections and is available to the mapping inside the open
            // context.
            dataTransferObjectPredicate.AddIncludeExpressions(new List<Expression<Func<Section, object>>>()
            {
                row => row.ManagerEmployee
            });

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    var sections = sectionComponent.GetList(dataTransferObjectPredicate).Map<List<DtoSectionExtendedInformation>>();
                    return sections;
                }
            }
        }

        /// <summary>
        /// Returns the number of sections matching the predicate. The count comes from the
        /// component's GetCount, so no section rows are loaded or mapped.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Retrieved)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int SectionGetCount(ServicePredicateBuilder<DtoSection> predicate)
        {
            if (predicate == null)
                throw new FaultException<ServiceGeneralFault>(new ServiceGeneralFault(OperationResultStatus.PreRequiredInformationNeeded));

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return sectionComponent.GetCount(predicate.Cast<Data.Section>());
                }
            }
        }

        /// <summary>
        /// Maps the matching sections to DtoSectionSummaryInformation. Unlike SectionGetList, no
        /// approver fields are filled in.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Retrieved)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSectionSummaryInformation> SectionSummaryInformationGetList(ServicePredicateBuilder<DtoSection> predicate)
        {
            if (predicate == null)
                throw new FaultException<ServiceGeneralFault>(new ServiceGeneralFault(OperationResultStatus.PreRequiredInformationNeeded));

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return sectionComponent.GetList(predicate.Cast<Data.Section>()).Map<List<DtoSectionSummaryInformation>>();
                }
            }
        }
        
        /// <summary>
        /// Adds a section and returns it as it stands after the component's Add, mapped back to a
        /// DTO, so values set during the add appear in the result.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Created)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoSection SectionAdd(DtoSection entity)
        {
            if (entity == null)
                throw new FaultException<ServiceGeneralFault>(new ServiceGeneralFault(OperationResultStatus.PreRequiredInformationNeeded));

            // Whitespace in string properties is normalized on the incoming DTO before mapping, so
            // the stored entity receives the corrected strings.
            entity.FixStringPropertiesWhiteSpaceCharacters();

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    var dataTransferObject = AutoMapper.AutoMapperConfigurator.Configuration.CreateMapper().Map<Data.Section>(entity);
                    dataTransferObject = sectionComponent.Add(dataTransferObject);
                    return AutoMapper.AutoMapperConfigurator.Configuration.CreateMapper().Map<DtoSection>(dataTransferObject);
                }
            }
        }

        /// <summary>
        /// Modifies an existing section and returns the entity that the component's Modify returns,
        /// mapped to DtoSection.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Modified)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoSection SectionEdit(DtoSection entity)
        {
            if (entity == null)
                throw new FaultException<ServiceGeneralFault>(new ServiceGeneralFault(OperationResultStatus.PreRequiredInformationNeeded));

            // Applies the same whitespace normalization as SectionAdd before the DTO is mapped to
            // the entity.
            entity.FixStringPropertiesWhiteSpaceCharacters();

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    var dataTransferObject = entity.Map<Data.Section>();
                    dataTransferObject = sectionComponent.Modify(dataTransferObject);
                    return AutoMapper.AutoMapperConfigurator.Configuration.CreateMapper().Map<DtoSection>(dataTransferObject);
                }
            }
        }

        /// <summary>
        /// Merges the source section into the destination section. Both numbers go to the
        /// component's Merge as received, with no checks here.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Modified)]
        [ApplicationAndUserInformationRequired]
        public void SectionMerge(int sourceSectionNumber, int destinationSectionNumber)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    sectionComponent.Merge(sourceSectionNumber, destinationSectionNumber);
                }
            }
        }

        /// <summary>
        /// Updates shifts for the given sections. Both lists go to UpdateSectionShifts as received,
        /// with no null or length checks in this method.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Section, ActionType = ActionTypeEnumeration.Modified)]
        [ApplicationAndUserInformationRequired]
        public void SectionSaveShifts(List<int> sectionNumbers, List<short> shiftNumbers)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var sectionComponent = new SectionComponent(dalnoroEntities, GetSharedParameters()))
                {
                    sectionComponent.UpdateSectionShifts(sectionNumbers, shiftNumbers);
                }
            }
        }

        #endregion
    }
}
