using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region EzReasonGetCount
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.EZReason)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate)
        {
            // A null predicate is rejected with a known error before any database context is
            // opened.
            if (predicate == null)
                throw new DalnoroKnownException(OperationResultStatus.ParameterIsNull);
            // The context and the component are both disposed when the count returns, and the
            // context is disposed last. The predicate is converted from the DTO type to the entity
            // type so the count runs against the EzReason entity.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new OversComponent(context, GetSharedParameters()))
                return dalnoroComponent.EzReasonGetCount(predicate.Cast<EzReason>());
        }
        #endregion

        #region Workflow

        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoWorkflowAction> GetAction(WorkflowActionFilter filter, List<ActionSort> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var workflow = new WorkflowActionComponent(context, GetSharedParameters()))
            {
                // The filter is set before any sorts are added. The page setting means all
                // matching actions are returned, not a single page.
                var paging = new PagingData<WorkflowActionFilter, WorkflowActionSortEnumeration>();
                paging.SetFilter(filter);
                paging.CurrentPageInfo = CurrentPageInfo.AllPageForExcelDataExport;

                // With a null or empty sort list, no sort entries are added and the list is
                // returned with the component's own ordering.
                if (sorts.IsCollectionNotNullOrEmpty())
                {

                    paging.CurrentPageInfo = CurrentPageInfo.AllPageForExcelDataExport;
                    foreach (ActionSort item in sorts)
                    {
                        // Each incoming sort is copied into a new entry with its column name and
                        // order type, and entries are added in the caller's order, so the first
                        // item is the primary sort key.
                        var sort = new SortInfo<WorkflowActionSortEnumeration>();
                        sort.ColumnName = item.ColumnName;
                        sort.OrderByType = item.OrderByType;
                        paging.Sorts.Add(sort);
                    }
                }

                return workflow.SelectList(paging);
            }
        }
        #endregion


        #region DashboardReport - ServOpninion
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public void ServOpinionsSave(DtoServOpinion entity)
        {
            // The DTO is mapped to the ServOpinion entity before saving. This component is built
            // from the repository factory rather than a context opened in this method, so nothing
            // here is disposed.
            SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).ServOpinionsSave(Mapper.Map<ServOpinion>(entity));
        }
        #endregion

        #region SurveyServ
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoSurveyServ> SurveyServGetList(bool isActive)
        {
            var parameters = GetSharedParameters();
            using (var contex = new DalnoroEntities())
            using (var component = new AccountComponent(contex, parameters))
            {
                // Looks up the calling user by the id in the shared parameters, so the survey list
                // below can be limited to that user's access level.
                var predicateUser = PredicateBuilder.GetInstance<User>();
                predicateUser.CriteriaBuilder.And(p => p.UserId == parameters.UserId);
                var user = component.UserExtendedInformationSelectList(predicateUser).FirstOrDefault();
                // A caller with no matching user record, or one whose authorized level is null,
                // gets a null level here, and that null is passed on to the filter below.
                int? val = user == null ? null : user.UserLevelIdAuthorized;

                var survay = SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), parameters);
                var filter = new SurveyServFilter();
                filter.SetIsActive(isActive);
                // The level is widened from int to long for the filter. A null level stays null
                // rather than becoming zero, so the filter is left to decide what a missing level
                // means.
                filter.SetLevelUser(val.HasValue ? (long?)val.Value : null);

                // The survey list is fetched as one full page under the export page setting, with
                // the default survey sort, so callers get every matching row rather than one page.
                var paging = BuildFilteredSortedPagingData<SurveyServFilter, SurveyServSortEnumeration>(filter, new SurveyServSort(), CurrentPageInfo.AllPageForExcelDataExport);
                return survay.SelectList(paging).ToList();
            }
        }
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoSurveyServStatistics> SurveyStatisticsServGetList()
        {
            var survay = SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters());
            // This uses an empty filter, so neither the active flag nor the user level narrows the
            // statistics, and all rows come back as one export page.
            var paging = BuildFilteredSortedPagingData<SurveyServFilter, SurveyServSortEnumeration>(new SurveyServFilter(), new SurveyServSort(), CurrentPageInfo.AllPageForExcelDataExport);
            return survay.SelectListStatistics(paging).ToList();
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        public int SurveyServGetCount(bool isActive)
        {
            var survay = SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters());
            var filter = new SurveyServFilter();
            filter.SetIsActive(isActive);

            // Only the active flag is set on this filter; no user level is applied, and no sort is
            // built because only a count is returned.
            var paging = BuildFilteredPagingData<SurveyServFilter, SurveyServSortEnumeration>(filter);
            return survay.CountSelectList(paging);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public DtoSurveyServ SurveyServAdd(DtoSurveyServ entity)
        {
            // The DTO is mapped to an entity for the add, and the component's result is mapped
            // back so the caller receives the stored values.
            return Mapper.Map<DtoSurveyServ>(SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).Add(Mapper.Map<SurveyServ>(entity)));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public DtoSurveyServ SurveyServEdit(DtoSurveyServ entity)
        {
            // The edit follows the same mapping path as add: DTO to entity going in, entity back
            // to DTO coming out.
            return Mapper.Map<DtoSurveyServ>(SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).Edit(Mapper.Map<SurveyServ>(entity)));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        public void SurveyServDelete(int id)
        {
            // The survey is deleted by id alone; nothing is returned to the caller.
            SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).Delete(id);
        }
        #endregion

        #region Location
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoLocation> LocationGetList(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts)
        {
            // Filter, sorts and page info are combined into one paging object, so the page size
            // and position come from the caller.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.LocationGetList(BuildFilteredSortedPagingData<LocationFilter, LocationSortEnumeration>(filter, sorts, pageInfo));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public int LocationGetCount(LocationFilter filter)
        {
            // The count uses the filter alone, with no paging or sorts applied.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.GetCount(filter);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public DtoLocation LocationAdd(DtoLocation entity)
        {
            // The DTO is passed to the component unmapped, and the component's returned DTO is
            // sent back to the caller.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.Add(entity);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public bool LocationEdit(DtoLocation entity)
        {
            // The component's boolean result is returned to the caller as is.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.Edit(entity);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        public bool LocationDelete(int id)
        {
            // The component's boolean result for the delete is returned to the caller as is.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.Delete(id);
        }
        #endregion
    }
}
