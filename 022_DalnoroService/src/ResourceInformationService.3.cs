#region Code
namespace Dalnoro.Service {
    using System.Collections.Generic;
    using System.ServiceModel;
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.Dto;
    using global::ServiceShared.WcfCustomization;
    using Data;
    using global::AutoMapper;
    using SharedConcepts;
    using Common.Predicate;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using System.Collections.Concurrent;
    using System.Linq;
    using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// Defines ResourceInformationService
    /// </summary>
    /// <seealso>
    ///     <cref>IResourceInformationService</cref>
    /// </seealso>
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger {

        /// <summary>
        /// Returns number of entities meat given criteria
        /// </summary>
        /// <param name="predicate">Filter criteria</param>
        /// <returns>Number of entities</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Get,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> predicate) {
            // A null predicate is turned into a typed fault. The WCF client then receives
            // RecieveEmptyMessage and not a general server error.
            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // A new data context is made and disposed on every call, so no tracked state is
            // carried between requests. The component is in the inner using, so it is disposed
            // before the context it was given.
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    // The DTO predicate is cast to the entity type, so the filter runs against
                    // EmpType and not the DTO.
                    return dbComponent.SearchEmpTypeCount(predicate.Cast<EmpType>());
                }
            }
        }

        /// <summary>
        /// Adds a new entity
        /// </summary>
        /// <param name="entity">Entity to add</param>
        /// <returns>Result of operation</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Add,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmpType EmpTypeAdd(DtoEmpType entity) {
            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // Validation
            entity.Validate();
            // Do db operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    // The DTO is mapped to the entity, inserted, and mapped back. The caller gets
                    // the entity that Insert returned, with any values set during the insert,
                    // rather than its own input.
                    return Mapper.Map<EmpType, DtoEmpType>(dbComponent.Insert(Mapper.Map<DtoEmpType, EmpType>(entity)));
                }
            }
        }

        /// <summary>
        /// Edits an entity
        /// </summary>
        /// <param name="entity">Entity to edit</param>
        /// <returns>Affected entity</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmpType EmpTypeEdit(DtoEmpType entity) {
            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // Validation
            entity.Validate();
            // Database operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    // Like the add, the returned DTO is built from what Update returned, not from
                    // the request.
                    return Mapper.Map<EmpType, DtoEmpType>(dbComponent.Update(Mapper.Map<DtoEmpType, EmpType>(entity)));
                }
            }
        }

        /// <summary>
        /// Deletes an entity
        /// </summary>
        /// <param name="empTypeNumber">Id of entity to delete</param>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Delete,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        public void EmpTypeDelete(int empTypeNumber) {

            // The number is an int, so there is no null check, and no text attribute applies
            // because no text is received.
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    dbComponent.Delete(empTypeNumber);
                }
            }
        }

        /// <summary>
        /// Gets next valid int for adding new item
        /// </summary>
        /// <returns>Next valid integer</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Get,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        public int EmpTypeGetNextId() {
            // Numbering is read through the utility component, not the EmpType component, because
            // it works on any table and column named by string.
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new UtilityComponent(dalnoroEntities, GetSharedParameters())) {
                    // The table and column names are plain strings and are not checked by the
                    // compiler. Renaming the EmpTypes table or the EmpType_No column in the store
                    // breaks this only at run time. The number comes from its own context, apart
                    // from any later EmpTypeAdd call, so nothing here holds it for the caller.
                    return dbComponent.GetNextId<int>("EmpTypes", "EmpType_No");
                }
            }
        }

        /// <summary>
        /// Checks passed id against current Ids in table
        /// </summary>
        /// <param name="id">Id to check for availability</param> 
        /// <returns>True for available, False otherwise</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Get,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        public bool EmpTypeCheckIdExistent(int id) {
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new UtilityComponent(dalnoroEntities, GetSharedParameters())) {
                    // This uses the same table and column strings as EmpTypeGetNextId, and both
                    // must change together. Since the add is a separate call, a caller can use
                    // this to recheck a number before adding.
                    return dbComponent.CheckIdExistent<int>("EmpTypes", "EmpType_No", id);
                }
            }
        }

        /// <summary>
        /// Returns list of ReportSubtitles meeting given criteria
        /// </summary>
        /// <returns>List of ReportSubtitles</returns>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoReportSubtitle> ReportSubtitleGetList(ServicePredicateBuilder<DtoReportSubtitle> predicate) {

            // Logging is turned off by the attribute for the report subtitle group, unlike the
            // employment type and month spec operations. These calls still require caller
            // information.
            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // Mapping runs inside the usings, so any navigation the mapper reads is loaded
                    // while the context is still open. Moving it past the using would read from a
                    // disposed context.
                    return Mapper.Map<List<ReportSubtitle>, List<DtoReportSubtitle>>(dbComponent.SearchReportSubtitle(predicate.Cast<ReportSubtitle>()));
                }
            }
        }

        /// <summary>
        /// Returns number of entities meat given criteria
        /// </summary>
        /// <param name="predicate">Filter criteria</param>
        /// <returns>Number of entities</returns>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int ReportSubtitleGetCount(ServicePredicateBuilder<DtoReportSubtitle> predicate) {

            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }

            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // Counting returns a plain int from the component, and no mapping is needed.
                    return dbComponent.SearchReportSubtitleCount(predicate.Cast<ReportSubtitle>());
                }
            }
        }

        /// <summary>
        /// Adds a new entity
        /// </summary>
        /// <param name="entity">Entity to add</param>
        /// <returns>Result of operation</returns>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity) {
            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }

            // Validation
            entity.Validate();

            // Do db operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                // Validation has already run above, so the context is only opened for input that
                // passed Validate.
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    return Mapper.Map<ReportSubtitle, DtoReportSubtitle>(dbComponent.Insert(Mapper.Map<DtoReportSubtitle, ReportSubtitle>(entity)));
                }
            }
        }

        /// <summary>
        /// Edits an entity
        /// </summary>
        /// <param name="entity">Entity to edit</param>
        /// <returns>Affected entity</returns>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity) {

            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }

            // Validation
            entity.Validate();

            // Database operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    return Mapper.Map<ReportSubtitle, DtoReportSubtitle>(dbComponent.Update(Mapper.Map<DtoReportSubtitle, ReportSubtitle>(entity)));
                }
            }
        }

        /// <summary>
        /// Deletes an entity
        /// </summary>
        /// <param name="reportSubtitleNumber">Id of entity to delete</param>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void ReportSubtitleDelete(int reportSubtitleNumber) {

            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // Delete is by number only. Nothing is loaded or mapped here first.
                    dbComponent.Delete(reportSubtitleNumber);
                }
            }
        }

        /// <summary>
        /// Returns list of MonthSpecTitles meeting given criteria
        /// </summary>
        /// <returns>List of MonthSpecTitles</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Get,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.MonthSpec)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMonthSpecTitle> MonthSpecGetList(ServicePredicateBuilder<DtoMonthSpecTitle> predicate) {

            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new MonthSpecTitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // The list is mapped while the context is still open, for the same reason as
                    // the report subtitle list.
                    return Mapper.Map<List<MonthSpecTitle>, List<DtoMonthSpecTitle>>(dbComponent.GetList(predicate.Cast<MonthSpecTitle>()));
                }
            }
        }

        /// <summary>
        /// Edits an entity
        /// </summary>
        /// <param name="entity">Entity to edit</param>
        /// <returns>Affected entity</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.MonthSpec)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMonthSpecTitle MonthSpecEdit(DtoMonthSpecTitle entity) {
            // The single edit goes through the list path so that one and many edits share the same
            // validation, mapping and component call. FirstOrDefault gives null if UpdateForList
            // hands back an empty list.
            return MonthSpecEditForList(new List<DtoMonthSpecTitle>{entity}).FirstOrDefault();
        }

        /// <summary>
        /// Edits a list of entities
        /// </summary>
        /// <param name="entities">Entities to edit</param>
        /// <returns>Affected entities</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.MonthSpec)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMonthSpecTitle> MonthSpecEditForList(List<DtoMonthSpecTitle> entities) {
            // Only a null list is rejected here. An empty list passes and goes to UpdateForList
            // unchanged.
            if (entities == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // Every entity is validated before the context is opened. One invalid entry stops the
            // whole batch, and no row is written.
            foreach (var entity in entities) {
                entity.Validate();
            }
            // Database operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new MonthSpecTitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // The whole list goes to the component in one UpdateForList call on one
                    // context. The result is mapped back as a list, so the caller sees what the
                    // component returned, not the input.
                    return Mapper.Map<List<MonthSpecTitle>, List<DtoMonthSpecTitle>>(dbComponent.UpdateForList(Mapper.Map<List<DtoMonthSpecTitle>, List<MonthSpecTitle>>(entities)));
                }
            }
        }

    }
}
#endregion // Code
