/*
 * Exposes service operations that read, count and update employee records by delegating to
 * EmployeeComponent. Each call opens its own DalnoroEntities instance and wraps it in an
 * EmployeeComponent built from GetSharedParameters(). It then converts the incoming predicate with
 * Cast, from DtoEmployee or DtoEmployeeSummaryInformation to the matching data-layer type, and
 * calls one component method. Results are mapped back to DTOs with the static AutoMapper mapper
 * before the using blocks end. Nothing is kept between calls, so the operations can be invoked in
 * any order. The read variants differ mainly in the nullable flag pair they pass to the component.
 */
namespace Dalnoro.Service
{
#region using
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Data.Entity;

    using Dalnoro.Data;
    using Dalnoro.Framework.BusinessBase;

    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.Dto;

    using System.Data.Entity.Infrastructure;
    using Dalnoro.Business.Dalnoro.EntityComponents;

    using global::ServiceShared.WcfCustomization;



    using CompanyNameType = Dalnoro.Data.CompanyNameType;
    using CompanyNameComponent = Dalnoro.ReadOnly.Business.Components.EntityComponents.CompanyNameComponent;
    using ResourceName = Dalnoro.SharedConcepts.Dto.ResourceName;
    using ViewResourceNameTwo = Dalnoro.ReadOnly.Business.View.ViewResourceNameTwo;
    using ViewResourceNameTwoForReportComponent = Dalnoro.ReadOnly.Business.Components.RepositoryComponent.ViewResourceNameTwoForReportComponent;
    using ResourceNameTwoWebUi = Dalnoro.ReadOnly.ApplicationServices.Dto.ResourceNameTwoWebUi;
    using ResourceNameTwo = Dalnoro.ReadOnly.Business.View.ViewResourceNameTwo;
    using ResourceNameTwoForReportComponent = Dalnoro.ReadOnly.Business.Components.RepositoryComponent.ViewResourceNameTwoForReportComponent;
    using ViewResource = Dalnoro.ReadOnly.Business.View.ViewResource;
    using ViewResourceComponent = Dalnoro.ReadOnly.Business.Components.EntityComponents.ViewResourceComponent;
    using ViewResourceForReportComponent = Dalnoro.ReadOnly.Business.Components.RepositoryComponent.ViewResourceForReportComponent;
    using Resource = Dalnoro.SharedConcepts.Dto.Resource;
    using ResourceTreeNodeTwoForReport = Dalnoro.ReadOnly.ApplicationServices.Dto.ResourceTreeNodeTwoForReport;
    using ValueLabelPair = Dalnoro.ReadOnly.ApplicationServices.Dto.ValueLabelPair;
    using ResourceWageItem = Dalnoro.SharedConcepts.Dto.ResourceWageItem;
    using ResourceWageItemForTransfer = Dalnoro.SharedConcepts.Dto.ResourceWageItemForTransfer;
    using OrganizationalUnit = Dalnoro.SharedConcepts.Dto.OrganizationalUnit;
    using ViewResourceNameFiveComponent = Dalnoro.ReadOnly.Business.Components.EntityComponents.ViewResourceNameFiveComponent;
    using ViewResourceNameFive = Dalnoro.ReadOnly.Business.View.ViewResourceNameFive;
    using ResourceNameFiveWebUi = Dalnoro.ReadOnly.ApplicationServices.Dto.ResourceNameFiveWebUi;
    using BaseInformationBehaviourCalculationExtension = Dalnoro.SharedConcepts.DalnoroDefinitions.BaseInformationBehaviourCalculationExtension;
    using Organization = Dalnoro.ReadOnly.ApplicationServices.Dto.Organization;
    using ResourceOrganizationUnitComponent = Dalnoro.Business.OrganizationComponent.Dalnoro.EntityComponents.ResourceOrganizationUnitComponent;
    using Pager = Dalnoro.SharedConcepts.Dto.WcfCustomModel.DatagridParamToRead;
    using Resume = Dalnoro.SharedConcepts.Dto.Resume;
    using ResourceCommissionSumCollection = Dalnoro.ReadOnly.Business.Components.RepositoryComponent.ResourceCommissionSumCollection;
    using ViewResourceNameStudyLevelComponent = Dalnoro.ReadOnly.Business.Components.EntityComponents.ViewResourceNameStudyLevelComponent;
    using ViewResourceNameStudyLevel = Dalnoro.ReadOnly.Business.View.ViewResourceNameStudyLevel;
    using ViewResourceNameFourComponent = Dalnoro.ReadOnly.Business.Components.EntityComponents.ViewResourceNameFourComponent;
    using ViewResourceNameFour = Dalnoro.ReadOnly.Business.View.ViewResourceNameFour;
    using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
#endregion

    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {

        #region Methods

        #region Methods Resource Information
        /// <summary>
        /// Returns summary rows for employees matching a DtoEmployee predicate. It differs from
        /// EmployeeGetListSummaryInformationWithNoFilter only in the third argument to
        /// GetListSummaryInformation, which is true here and null there.
        /// </summary>
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired()]
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationNotSysActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // A null predicate is rejected before any context is created, so no database work
            // starts for an invalid call.
            if (predicate == null)
            {
                // The exception carries OperationResultStatus.ArgumentNullParameter, which gives
                // the caller a status code rather than a bare exception.
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            // A new context is created per call and disposed when the method returns or throws, so
            // no tracked entities or cached results carry over between requests.
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                // The component is nested inside the context's using, so it is disposed first,
                // before the context it was given.
                using (EmployeeComponent component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // Cast turns the DTO-typed predicate into one over Dalnoro.Data.ViewEmployee
                    // so the component can apply it at the data layer. The two flags follow in the
                    // order null, true.
                    List<Dalnoro.Data.EmployeeSummaryInformation> listForRead = component.GetListSummaryInformation(predicate.Cast<Dalnoro.Data.ViewEmployee>(), (bool?)null, (bool?)true);
                    // Mapping runs while both using blocks are still open, so it completes before
                    // the context is disposed. The caller gets a new list of
                    // DtoEmployeeSummaryInformation built from listForRead.
                    return Dalnoro.Business.MapProfile.AutoMapperStaticConfiguration.Mapper.Map<List<Dalnoro.Data.EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(listForRead);
                }
            }
        }

        /// <summary>
        /// Same flow as the method above, except the caller filters on summary fields. The
        /// predicate is over DtoEmployeeSummaryInformation rather than DtoEmployee.
        /// </summary>
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired()]
        public List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            // Same null guard and status code as the other predicate-taking methods.
            if (predicate == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (EmployeeComponent component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // The predicate is cast to Dalnoro.Data.EmployeeSummaryInformation instead of
                    // ViewEmployee, while the flag pair stays null, true. So the two
                    // NotSysActiveApplied methods differ only in the type the filter is written
                    // against.
                    List<Dalnoro.Data.EmployeeSummaryInformation> listForRead = component.GetListSummaryInformation(predicate.Cast<Dalnoro.Data.EmployeeSummaryInformation>(), (bool?)null, (bool?)true);
                    return Dalnoro.Business.MapProfile.AutoMapperStaticConfiguration.Mapper.Map<List<Dalnoro.Data.EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(listForRead);
                }
            }
        }


        /// <summary>
        /// جهت استفاده در اِس واچر
        /// </summary>
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired()]
        public List<DtoEmployeeSysActive> EmployeeGetListForSysActive(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Unlike the summary methods, this one works with the business-layer EmployeeSysActive
            // type rather than a Dalnoro.Data type.
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (var component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // GetListForSysActive takes only the cast predicate, with no flag arguments.
                    // Its list is mapped to DtoEmployeeSysActive and returned in one expression
                    // while the context is open.
                    return Dalnoro.Business.MapProfile.AutoMapperStaticConfiguration.Mapper.Map<List<Dalnoro.Business.Dalnoro.Dto.EmployeeSysActive>, List<DtoEmployeeSysActive>>(component.GetListForSysActive(predicate.Cast<Dalnoro.Data.ViewEmployee>()));
                }
            }


        }

        /// <summary>
        /// جهت استفاده در اِس واچر
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public int EmployeeGetCountForSysActive(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Uses the same cast to ViewEmployee as EmployeeGetListForSysActive, so both
            // operations accept an identical predicate.
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (var component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // The count from GetCountForSysActive is returned directly, with no mapping
                    // step.
                    return component.GetCountForSysActive(predicate.Cast<Dalnoro.Data.ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// جهت استفاده در اِس واچر
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public bool EmployeeSaveForSysActive(List<DtoEmployeeSysActive> itemsForSave)
        {
            // Only a null list is rejected. An empty list passes this check and reaches
            // SaveForSysActive as an empty mapped list.
            if (itemsForSave == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (var component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // The DTO list is mapped back to
                    // Dalnoro.Business.Dalnoro.Dto.EmployeeSysActive before saving, the reverse of
                    // the mapping used by EmployeeGetListForSysActive. The boolean from
                    // SaveForSysActive goes to the caller unchanged. This operation is logged as
                    // an Edit, not a Read.
                    return component.SaveForSysActive(
                        Dalnoro.Business.MapProfile.AutoMapperStaticConfiguration.Mapper.Map<List<DtoEmployeeSysActive>, List<Dalnoro.Business.Dalnoro.Dto.EmployeeSysActive>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// جهت استفاده در پروتال برای برای بروزرسانی فیلدها به روش بالک
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public bool EmployeeBulkSaveForSysActive(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // Bulk update: instead of a list of items, the caller sends a predicate that selects
            // employees and a list of field-name and value pairs. Both are handed to
            // BulkSaveForSysActive.
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (var component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // Only the predicate is converted. fieldAndValueForUpdate is forwarded as it
                    // is, and this method does no checking of field names, duplicates or value
                    // types.
                    return component.BulkSaveForSysActive(predicate.Cast<Dalnoro.Data.ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        /// <param name="predicate">عبارت های شرطی</param>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public List<DtoEmployee> EmployeeGetListWithNoFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Returns full employee rows rather than summaries. It passes null for both flags, the
            // same pair used by every WithNoFilter method in this class.
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (var component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // predicateViewModel holds the predicate already converted to ViewEmployee
                    // form, ready for GetList.
                    var predicateViewModel = predicate.Cast<Dalnoro.Data.ViewEmployee>();
                    // GetList returns Dalnoro.Data.ViewEmployee rows, which are mapped to
                    // DtoEmployee inside the open context.
                    return Dalnoro.Business.MapProfile.AutoMapperStaticConfiguration.Mapper.Map<List<Dalnoro.Data.ViewEmployee>, List<DtoEmployee>>(component.GetList(predicateViewModel, (bool?)null, (bool?)null));
                }
            }
        }

        /// <summary>
        /// دستوری جهت دریافت تعدادی ازهرردیفی که در لیست وجود دارد
        /// </summary>
        /// <param name="predicate"> شرط های جهت پیدا کردن </param>
        /// <returns> گرفتن تعداد اطلاعاتی که در لیست وجود دارد براساس شرط </returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public int EmployeeGetCountWithNoFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Null predicates are turned into the ArgumentNullParameter service exception, as in
            // the summary methods.
            if (predicate == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (EmployeeComponent component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // GetCount receives the same cast predicate and the same null, null flags as
                    // the GetList call in EmployeeGetListWithNoFilter. One predicate therefore
                    // drives both methods with identical arguments.
                    return component.GetCount(predicate.Cast<Dalnoro.Data.ViewEmployee>(), (bool?)null, (bool?)null);
                }
            }
        }

        /// <summary>
        /// Summary-row counterpart of EmployeeGetListWithNoFilter. For one predicate, this method
        /// calls GetListSummaryInformation with (cast predicate, null, null).
        /// EmployeeGetListSummaryInformationNotSysActiveApplied calls it with (cast predicate,
        /// null, true).
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Null guard as above, checked before the context is opened.
            if (predicate == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (EmployeeComponent component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // Because both flags are null here, this list and EmployeeGetCountWithNoFilter
                    // are driven by the same flag values.
                    var listRead = component.GetListSummaryInformation(predicate.Cast<Dalnoro.Data.ViewEmployee>(), (bool?)null, (bool?)null);
                    // The mapping is the same as in the NotSysActiveApplied methods, so all
                    // summary reads return the same DtoEmployeeSummaryInformation shape.
                    return Dalnoro.Business.MapProfile.AutoMapperStaticConfiguration.Mapper.Map<List<Dalnoro.Data.EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(listRead);
                }
            }
        }



        /// <summary>
        /// دستوری جهت دریافت تعدادی ازهرردیفی که در لیست وجود دارد
        /// </summary>
        /// <param name="predicate"> شرط های جهت پیدا کردن </param>
        /// <returns> گرفتن تعداد اطلاعاتی که در لیست وجود دارد براساس شرط </returns>
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired()]
        public int EmployeeGetCountWithSummaryPredicateWithNoFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            // Counts rows filtered on summary fields. The only list method in this class that
            // takes a summary predicate passes true as the third flag, while this count passes
            // null.
            if (predicate == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            // A new context per call, as in every operation here.
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (EmployeeComponent component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // The predicate is cast to Dalnoro.Data.EmployeeSummaryInformation, the same
                    // target used by
                    // EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied.
                    return component.GetCount(predicate.Cast<Dalnoro.Data.EmployeeSummaryInformation>(), (bool?)null, (bool?)null);
                }
            }
        }

        /// <summary>
        /// گرفتن تعدادی از ستون های کلید از هر ردیفی که در لیست وجود دارد
        /// </summary>
        /// <param name="predicate"> شرط های جهت پیدا کردن</param>
        /// <returns> گرفتن کدسیستمی اطلاعاتی که در لیست وجود دارد براساس شرط</returns>
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired()]
        public List<int> EmployeeGetListForEmployeeNumberWithNoFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Returns only the integer key column of the matching rows, not DTOs, so no AutoMapper
            // step is needed.
            if (predicate == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (var component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // GetColumnListEmployeeNumber receives the ViewEmployee-cast predicate with
                    // the null, null flag pair, the same arguments GetCount gets in
                    // EmployeeGetCountWithNoFilter.
                    return component.GetColumnListEmployeeNumber(predicate.Cast<Dalnoro.Data.ViewEmployee>(), (bool?)null, (bool?)null);
                }
            }
        }

        /// <summary>
        /// Same as the method above, but for callers whose filter is written against summary
        /// fields.
        /// </summary>
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Read, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired()]
        public List<int> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            // A null predicate is rejected with the same status code before any context is
            // created.
            if (predicate == null)
            {
                throw CoreExceptionHandling.GetServiceException(DalnoroDefinitions.OperationResultStatus.ArgumentNullParameter);
            }
            using (var ent = DalnoroEntities.GetNewInstance())
            {
                using (EmployeeComponent component = new EmployeeComponent(ent, GetSharedParameters()))
                {
                    // The only difference from EmployeeGetListForEmployeeNumberWithNoFilter is the
                    // cast target, EmployeeSummaryInformation instead of ViewEmployee. The flags
                    // stay null, null and the result is still a plain list of ints.
                    return component.GetColumnListEmployeeNumber(predicate.Cast<Dalnoro.Data.EmployeeSummaryInformation>(), (bool?)null, (bool?)null);
                }
            }
        }





        #endregion

        #endregion
    }
}
