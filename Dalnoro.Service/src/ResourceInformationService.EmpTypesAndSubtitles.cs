/*
 * Serves employee-type and report-subtitle lookups for the service: it counts EmpTypes that match
 * a client-built filter, gets the next EmpType_No, checks a given number against that column, and
 * lists or counts report subtitles. Each operation opens its own DalnoroEntities context and hands
 * it, with GetSharedParameters(), to a component that runs the query. Nested using blocks dispose
 * the component and then the context before the result reaches the client. Filters arrive built
 * over DTO types and are converted with Cast to the matching entity type first. A null filter gets
 * a typed fault instead of a query.
 */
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
    public partial class ResourceInformationService : IResourceInformationService {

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
            // A missing predicate becomes a FaultException carrying RecieveEmptyMessage, so the
            // client receives a typed WCF fault instead of a null reference error from the Cast
            // call below.
            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // A new context per call means nothing loaded here outlives the request; the nested
            // using disposes the component before the context it was given.
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    // Cast turns the filter over DtoEmpType into one over EmpType, so the
                    // component can apply it to the entity set.
                    return dbComponent.SearchEmpTypeCount(predicate.Cast<EmpType>());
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
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new UtilityComponent(dalnoroEntities, GetSharedParameters())) {
                    // The table and column are passed as plain strings, so renaming either in the
                    // database breaks this only at runtime, not at compile time.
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
                    // This uses the same table and column strings as EmpTypeGetNextId, so both
                    // operations look at the same set of numbers.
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

            // This uses the same empty-message fault as the count operations, so clients handle a
            // missing filter the same way everywhere.
            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // Mapping to DtoReportSubtitle runs inside the using blocks, so every member
                    // AutoMapper reads from the entities is read while the context is still open.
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
                    // This applies the same Cast conversion as ReportSubtitleGetList, so a count
                    // and a list requested with one predicate use the same filter.
                    return dbComponent.SearchReportSubtitleCount(predicate.Cast<ReportSubtitle>());
                }
            }
        }

    }
}
#endregion // Code
