/*
 * Handles read, add, edit and delete requests for Position records, and id lookups for Position
 * and Service records, as one part of the partial ResourceInformationService class. Each method
 * opens a fresh DalnoroEntities context and passes it, with GetSharedParameters(), to a component
 * that does the data work. Methods that take a predicate or entity first reject a null argument
 * with the exception built by HandleServiceException. DTOs from the client become entity types,
 * and entity results become DTOs again, through the shared AutoMapperProvider.MapperProvider. No
 * state is kept between calls, because every context and component lives only inside one method's
 * using blocks.
 */
namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Common.Predicate;
    using Data;
    using Business.Dalnoro.EntityComponents;
    using ServiceShared;
    using global::ServiceShared.WcfCustomization;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroDefinitions;
    using Dalnoro.Service.AutoMapper;

    public partial class ResourceInformationService : IResourceInformationService
    {
        #region Position Entity Service

        /// <summary>
        /// Each call opens its own DalnoroEntities context and gives it to the component. The nested
        /// usings dispose the component first and the context last, so nothing outlives the
        /// request. The list and count methods below follow the same pattern.
        /// </summary>
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoPosition> PositionGetList(ServicePredicateBuilder<DtoPosition> predicate)
        {
            // A null predicate is rejected before any context or component is created.
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            using (var entities = new DalnoroEntities())
            using (var positionComponent = new PositionComponent(entities, GetSharedParameters()))
            {
                // Cast re-types the DTO predicate to Position for SearchPosition, and the entity
                // list it returns is mapped to DtoPosition inside the using blocks, while the
                // context is still open.
                return AutoMapperProvider.MapperProvider.Map<List<Position>, List<DtoPosition>>(positionComponent.SearchPosition(predicate.Cast<Position>()));
            }
        }

        /// <summary>
        /// Takes the same predicate type as PositionGetList, and both pass it through
        /// predicate.Cast&lt;Position&gt;(), so a client can send one filter to each call.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        [PersianTextRequired]
        public int PositionGetCount(ServicePredicateBuilder<DtoPosition> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            using (var entities = new DalnoroEntities())
            using (var positionComponent = new PositionComponent(entities, GetSharedParameters()))
            {
                // The count is returned as is, with no AutoMapper step, because it is a plain int.
                return positionComponent.SearchPositionCount(predicate.Cast<Position>());
            }
        }

        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Add,
            EntityType = EntityTypeEnumeration.Position)]
        [ApplicationAndUserInformationRequired]
        public DtoPosition PositionAdd(DtoPosition entity)
        {
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            // The explicit null check above comes first, so a null entity reports
            // NullParameterNotAcceptable. ValidateModel then checks the rest.
            ValidateModel(entity);

            using (var entities = new DalnoroEntities())
            using (var positionComponent = new PositionComponent(entities, GetSharedParameters()))
            {
                // Read inside out: the DTO is mapped to a Position entity, AddPosition takes it,
                // and the entity AddPosition returns is mapped back to DtoPosition. The client
                // therefore gets the component's result, not an echo of what it sent.
                return AutoMapperProvider.MapperProvider.Map<Position, DtoPosition>(positionComponent.AddPosition(AutoMapperProvider.MapperProvider.Map<DtoPosition, Position>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Edit,
            EntityType = EntityTypeEnumeration.Position)]
        public DtoPosition PositionEdit(DtoPosition entity)
        {
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            ValidateModel(entity);

            using (var entities = new DalnoroEntities())
            using (var positionComponent = new PositionComponent(entities, GetSharedParameters()))
            {
                // Same round trip as PositionAdd. The component's UpdatePosition result, not the incoming
                // DTO, decides what goes back to the client.
                return AutoMapperProvider.MapperProvider.Map<Position, DtoPosition>(positionComponent.UpdatePosition(AutoMapperProvider.MapperProvider.Map<DtoPosition, Position>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Delete,
            EntityType = EntityTypeEnumeration.Position)]
        public void PositionDelete(int positionNumber)
        {
            // No null check is needed because positionNumber is an int. What happens for a number
            // with no matching row is left to DeletePosition.
            using (var entities = new DalnoroEntities())
            using (var positionComponent = new PositionComponent(entities, GetSharedParameters()))
            {
                // The method returns nothing, so a caller can learn of a failure only through an
                // exception raised during the call.
                positionComponent.DeletePosition(positionNumber);
            }
        }

        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoPositionSummaryInformation> PositionSummaryInformationGetList(ServicePredicateBuilder<DtoPosition> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            using (var entities = new DalnoroEntities())
            using (var positionComponent = new PositionComponent(entities, GetSharedParameters()))
            {
                // Summaries reuse the full PositionComponent.SearchPosition query and differ only in the
                // AutoMapper target. A filter here may therefore use any DtoPosition member, even
                // one the summary type does not carry.
                return AutoMapperProvider.MapperProvider.Map<List<Position>, List<DtoPositionSummaryInformation>>(positionComponent.SearchPosition(predicate.Cast<Position>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        public int PositionGetNextId()
        {
            // The variable is named positionComponent but holds a UtilityComponent. That component
            // is given table and key-column names as strings and is not tied to the Position
            // entity.
            using (var entities = new DalnoroEntities())
            using (var positionComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // "Position" and "Pos_No" are literal table and column names. Renaming either one
                // in the database means changing these strings here and in
                // PositionCheckIdExistent, because the compiler cannot check them. The int type
                // argument sets the type of the returned id.
                return positionComponent.GetNextId<int>("Position", "Pos_No");
            }
        }
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        [ApplicationAndUserInformationRequired]
        public bool PositionCheckIdExistent(int id)
        {
            using (var entities = new DalnoroEntities())
            using (var positionComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // Uses the same table and column literals as PositionGetNextId and returns the
                // component's bool answer for id unchanged.
                return positionComponent.CheckIdExistent<int>("Position", "Pos_No", id);
            }
        }
        #endregion

        #region Service Entity Service

        /// <summary>
        /// Repeats the Position id helpers for the Service table, whose key column is
        /// ServiceNumber.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        public int ServiceGetNextId()
        {
            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // The "Service" and "ServiceNumber" literals must match the database names. They
                // must also stay in step with ServiceCheckIdExistent below.
                return serviceComponent.GetNextId<int>("Service", "ServiceNumber");
            }
        }
        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        public bool ServiceCheckIdExistent(int id)
        {
            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // Returns the component's answer for whether id is already present in
                // ServiceNumber, without mapping.
                return serviceComponent.CheckIdExistent<int>("Service", "ServiceNumber", id);
            }
        }
        #endregion
    }
}
