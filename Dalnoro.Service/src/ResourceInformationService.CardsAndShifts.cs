/*
 * Exposes card, card type, hp shift and shift queries and edits as logged service operations. Each
 * method creates its own DalnoroEntities context and a CardComponent or ShiftComponent built on
 * that context and on GetSharedParameters(). It converts any DTO predicate or DTO list to entity
 * types, lets the component do the work, and maps the entity result back to DTOs with AutoMapper.
 * The context and component are disposed when each call returns, so no database state is carried
 * between calls. The shift summary methods add eager-load includes to the caller's predicate
 * before converting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region Card

        /// <summary>
        /// Returns the cards matching the caller's predicate, after the predicate is converted from
        /// DtoCard to Card terms and the resulting Card list is mapped to DtoCard.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Card, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCard> CardGetList(ServicePredicateBuilder<DtoCard> predicate)
        {
            // The null check runs before the context is created, and the exception message comes
            // from ActionResultStatus for the InformationNullOrEmpty status.
            if (predicate == null) throw new ArgumentNullException(ActionResultStatus(OperationResultStatus.InformationNullOrEmpty));
            // The component is declared in the inner using, so it is disposed before the context
            // it was built on.
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new CardComponent(entity, GetSharedParameters()))
                return Mapper.Map<List<Card>, List<DtoCard>>(thisComponent.GetList(predicate.Cast<Card>()));
        }

        #endregion

        #region CardType

        /// <summary>
        /// Card type edits are logged under the Card entity type. The DTOs are mapped to CardType
        /// entities, and the caller gets back the list that Edit returns, mapped to DTOs, rather
        /// than its own input.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Card, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCardType> CardTypeEdit(List<DtoCardType> entities)
        {
            // Only a null list is rejected here. An empty list passes through to the component.
            if (entities == null) throw new ArgumentNullException(ActionResultStatus(OperationResultStatus.ReferenceParameterNull));
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new CardComponent(entity, GetSharedParameters()))
                return Mapper.Map<List<CardType>, List<DtoCardType>>
                    (thisComponent.Edit(Mapper.Map<List<DtoCardType>, List<CardType>>(entities)));
        }

        /// <summary>
        /// Card type listing is logged under the Card entity type and uses the same CardComponent
        /// as card listing.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Card, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCardType> CardTypeGetList(ServicePredicateBuilder<DtoCardType> predicate)
        {
            // There is no null guard here, so a null predicate reaches predicate.Cast directly.
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new CardComponent(entity, GetSharedParameters()))
                return Mapper.Map<List<CardType>, List<DtoCardType>>(thisComponent.GetList(predicate.Cast<CardType>()));
        }

        /// <summary>
        /// Counts matching card types with the same predicate conversion as CardTypeGetList.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Card, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int CardTypeGetCount(ServicePredicateBuilder<DtoCardType> predicate)
        {
            // The count comes straight from the component, so no AutoMapper step is needed.
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new CardComponent(entity, GetSharedParameters()))
                return thisComponent.Count(predicate.Cast<CardType>());
        }

        #endregion

        #region hpShift

        /// <summary>
        /// Looks up one shift by id. It calls ShiftComponent.GetShift and maps a Shift to DtoShift,
        /// not an HpShift.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Shift, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoShift HpShiftGetShift(int shiftId)
        {
            // Whatever GetShift returns for an id with no matching shift is passed straight to the
            // mapper.
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new ShiftComponent(entity, GetSharedParameters()))
                return Mapper.Map<Shift, DtoShift>(thisComponent.GetShift(shiftId));
        }

        /// <summary>
        /// Lists HpShift rows through ShiftComponent, mapping the DtoHpShift predicate to HpShift
        /// and the results back to DtoHpShift.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Shift, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoHpShift> HpShiftGetList(ServicePredicateBuilder<DtoHpShift> predicate)
        {
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new ShiftComponent(entity, GetSharedParameters()))
                return Mapper.Map<List<HpShift>, List<DtoHpShift>>(thisComponent.GetList(predicate.Cast<HpShift>()));
        }

        /// <summary>
        /// Counts HpShift rows matching the predicate. It uses the same conversion as
        /// HpShiftGetList, with no null guard.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Shift, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int HpShiftGetCount(ServicePredicateBuilder<DtoHpShift> predicate)
        {
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new ShiftComponent(entity, GetSharedParameters()))
                return thisComponent.Count(predicate.Cast<HpShift>());
        }

        #endregion

        #region Shift

        /// <summary>
        /// Lists shifts matching the predicate, mapped from Shift to DtoShift.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Shift, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoShift> ShiftGetList(ServicePredicateBuilder<DtoShift> predicate)
        {
            if (predicate == null) throw new ArgumentNullException(ActionResultStatus(OperationResultStatus.InformationNullOrEmpty));
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new ShiftComponent(entity, GetSharedParameters()))
                return Mapper.Map<List<Shift>, List<DtoShift>>(thisComponent.GetList(predicate.Cast<Shift>()));
        }

        /// <summary>
        /// Returns shifts mapped to DtoShiftSummaryInformation instead of DtoShift, loading each
        /// shift's parts and rest parts along with it.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Shift, ActionType = ActionTypeEnumeration.View)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoShiftSummaryInformation> ShiftSummaryInformationGetList(ServicePredicateBuilder<DtoShift> predicate)
        {
            if (predicate == null) throw new ArgumentNullException(ActionResultStatus(OperationResultStatus.InformationNullOrEmpty));
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new ShiftComponent(entity, GetSharedParameters()))
            {
                // Include changes the caller's predicate object itself. It is called before Cast
                // so that the two include paths are part of the predicate handed to the component.
                predicate.Include(new List<Expression<Func<DtoShift, object>>>() {shift => shift.ShiftParts
                    , shift => shift.ShiftRestParts});
                return Mapper.Map<List<Shift>, List<DtoShiftSummaryInformation>>(thisComponent.GetList(predicate.Cast<Shift>()));
            }
        }

        /// <summary>
        /// Same as ShiftSummaryInformationGetList, but it also passes the sectionNumber list to the
        /// GetList overload that takes section numbers.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Shift, ActionType = ActionTypeEnumeration.View)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(ServicePredicateBuilder<DtoShift> predicate, List<int> sectionNumber)
        {
            if (predicate == null) throw new ArgumentNullException(ActionResultStatus(OperationResultStatus.InformationNullOrEmpty));
            using (var entity = new DalnoroEntities())
            using (var thisComponent = new ShiftComponent(entity, GetSharedParameters()))
            {
                predicate.Include(new List<Expression<Func<DtoShift, object>>>() {shift => shift.ShiftParts
                    , shift => shift.ShiftRestParts});
                // The sectionNumber list is not checked here; null or empty lists go to the
                // component unchanged.
                return Mapper.Map<List<Shift>, List<DtoShiftSummaryInformation>>(thisComponent.GetList(predicate.Cast<Shift>(), sectionNumber));
            }
        }
        #endregion
    }
}
