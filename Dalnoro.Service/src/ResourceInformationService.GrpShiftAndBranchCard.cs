/*
 * Exposes group-shift and branch-card operations through the resource information service, each as
 * a thin wrapper over a business component. Each method may first reject null input with a
 * DatabaseException carrying Persian text, then opens its own DalnoroEntities context. Over that
 * context it builds a GroupComponent or CardComponent with GetSharedParameters(), maps service
 * DTOs to business types through the shared AutoMapper instance, calls the component and maps any
 * result back to DTOs. Calls share no context or component, so each request works on a fresh unit
 * of work. The Persian-calendar query turns a month range into a Gregorian range and reuses the
 * interval query, and the two year-rollover methods pass the component the year before the one
 * asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using Dalnoro.Common.Predicate;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService
        : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Logged as an Add on group shift definitions, with every detail recorded; the whole list
        /// goes to the component in one call.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.GroupShiftDefinition),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public void GrpShiftAdd(List<DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            // The null check runs before any context is opened, so a null list costs no database
            // connection.
            if (allGrpShiftEntries == null)
                throw new DatabaseException(OperationResultStatus.InputListIsNull.ToPersianText());

            // The context is created first and the component is built over it, so disposal runs in
            // reverse: the component is disposed before the context it uses.
            using (var context = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(context, GetSharedParameters()))
            {
                // The DTO list is mapped to business GrpShiftStandardFormat objects here, because
                // the component works only with business types.
                groupComponent.GrpShiftAdd(AutoMapperProvider.MapperProvider.Map<List<DtoGrpShiftStandardFormat>, List<GrpShiftStandardFormat>>(allGrpShiftEntries));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.GroupShiftDefinition),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoGrpShiftStandardFormat> GrpShiftEdit(List<DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            // Same null guard as in GrpShiftAdd, reusing the InputListIsNull status.
            if (allGrpShiftEntries == null)
                throw new DatabaseException(OperationResultStatus.InputListIsNull.ToPersianText());

            using (var context = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(context, GetSharedParameters()))
            {
                // The component's return value is mapped back, so the caller gets the entries as
                // the component returns them after editing rather than its own input.
                return
                    AutoMapperProvider.MapperProvider.Map<List<GrpShiftStandardFormat>, List<DtoGrpShiftStandardFormat>>(
                        groupComponent.GrpShiftEdit(
                            AutoMapperProvider.MapperProvider.Map<List<DtoGrpShiftStandardFormat>, List<GrpShiftStandardFormat>>(allGrpShiftEntries)));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.GroupShiftDefinition),
         ApplicationAndUserInformationRequired]
        public OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear)
        {
            // Returns the component's OperationResultStatus unchanged, so callers read success or
            // failure from the status, not from an exception.
            using (var context = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(context, GetSharedParameters()))
            {
                // The component gets the year before the target: a targetYear of 1403 arrives as
                // 1402.
                return groupComponent.GrpShiftContinueInNewYear(groupNumber, targetYear - 1);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.GroupShiftDefinition),
         ApplicationAndUserInformationRequired]
        public List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear)
        {
            using (var context = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(context, GetSharedParameters()))
            {
                // Same year shift as GrpShiftContinueInNewYear, applied to a whole branch; the
                // list of shorts comes straight from the component.
                return groupComponent.GrpShiftContinueInNewYearForBranch(branchCode, targetYear - 1);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.GetList, EntityType = EntityTypeEnumeration.GroupShiftDefinition),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, DateTime startDate, DateTime endDate)
        {
            using (var context = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(context, GetSharedParameters()))
            {
                // The component query takes a list of group numbers, so the single group is
                // wrapped in a one-item list.
                var groupNumbers = new List<short> { groupNumber };
                // Both bounds go through AsSystemDateTime before they reach the component.
                var result = groupComponent.GrpShiftGetListWithInterval(groupNumbers, startDate.AsSystemDateTime(), endDate.AsSystemDateTime());
                return AutoMapperProvider.MapperProvider.Map<List<GrpShiftStandardFormat>, List<DtoGrpShiftStandardFormat>>(result);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.GetList, EntityType = EntityTypeEnumeration.GroupShiftDefinition),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth)
        {
            // The range starts on day 1 of the start month in the given Persian year.
            PersianDateTime startDate = new PersianDateTime(persianYear, persianStartMonth, 1);

            // The end day is the length of the end month from the Persian calendar library, so the
            // range ends on that month's last day. For example, year 1402 with months 1 to 6 gives
            // 1402/1/1 to 1402/6/31, since the first six Persian months have 31 days.
            PersianDateTime endDate = new PersianDateTime(persianYear, persianEndMonth, PersianDateTime.GetMonthDaysCount(persianYear, persianEndMonth));

            // Both Persian dates are turned into DateTime values and the call goes through the
            // interval method, so the logging, conversion and mapping there apply here as well.
            return GrpShiftGetListWithIntervalForSpecificGroup(groupNumber, startDate.ToDateTime(), endDate.ToDateTime());
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Branch),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public DtoBranchCard BranchCardEdit(DtoBranchCard entity)
        {
            // A single null entity is rejected with the same InputListIsNull status used for
            // lists.
            if (entity == null)
                throw new DatabaseException(OperationResultStatus.InputListIsNull.ToPersianText());

            // This line reads entity.GroupIdentity, so a null GroupIdentity throws before any
            // context is opened.
            entity.GroupIdentity.Number = entity.GroupIdentity.Number;

            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // The one entity is wrapped in a list so it can use the list-based BranchCardEdit,
                // and FirstOrDefault takes the single result back out, or null if the component
                // returns none.
                return AutoMapperProvider.MapperProvider.Map<BranchCard, DtoBranchCard>
                    (cardComponent.BranchCardEdit(AutoMapperProvider.MapperProvider.Map<List<DtoBranchCard>, List<BranchCard>>(new List<DtoBranchCard> { entity })).FirstOrDefault());
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Branch),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public void BranchCardEditSysActive(List<DtoBranchCardSysActive> entities)
        {
            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // Maps the SysActive DTOs to business BranchCardSysActive objects and hands them
                // to the component's dedicated SysActive edit.
                cardComponent.BranchCardSysActiveEdit(AutoMapperProvider.MapperProvider.Map<List<DtoBranchCardSysActive>, List<BranchCardSysActive>>(entities));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Branch),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public void BranchCardEditRepActive(List<DtoBranchCardRepActive> entities)
        {
            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // Like BranchCardEditSysActive, but for the RepActive flag through the component's
                // BranchCardRepActiveEdit.
                cardComponent.BranchCardRepActiveEdit(AutoMapperProvider.MapperProvider.Map<List<DtoBranchCardRepActive>, List<BranchCardRepActive>>(entities));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Branch),
         PersianTextRequired, ApplicationAndUserInformationRequired]
        public List<DtoBranchCard> BranchCardEditForList(List<DtoBranchCard> entities)
        {
            if (entities == null)
                throw new DatabaseException(OperationResultStatus.InputListIsNull.ToPersianText());

            // Reads GroupIdentity on every entity, so any entity with a null GroupIdentity throws
            // before the edit starts.
            entities.ForEach(w => w.GroupIdentity.Number = w.GroupIdentity.Number);

            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // Uses the same component method as BranchCardEdit, but with the whole list
                // instead of a one-item wrapper.
                var result = cardComponent.BranchCardEdit(AutoMapperProvider.MapperProvider.Map<List<DtoBranchCard>, List<BranchCard>>(entities));

                return AutoMapperProvider.MapperProvider.Map<List<BranchCard>, List<DtoBranchCard>>(result);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.GetList, EntityType = EntityTypeEnumeration.Branch),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoBranchCard> BranchCardGetList(ServicePredicateBuilder<DtoBranchCard> predicate)
        {
            // A null predicate is rejected with InputListIsNull, the same status the list methods
            // use.
            if (predicate == null)
                throw new DatabaseException(OperationResultStatus.InputListIsNull.ToPersianText());

            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // The predicate is built against DtoBranchCard and is recast to BranchCard with
                // its Cast method, so the component filters business entities; the matches are
                // then mapped back to DTOs.
                return AutoMapperProvider.MapperProvider.Map<List<BranchCard>, List<DtoBranchCard>>
                    (cardComponent.BranchCardGetList(predicate.Cast<BranchCard>()));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.GetList, EntityType = EntityTypeEnumeration.Branch),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, Boolean? isActive)
        {
            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // branchCodes, permitType and isActive are passed to the component unchanged; this
                // method does not interpret the nullable filters.
                var result = cardComponent.BranchCardGetCertificationCards(branchCodes, permitType, isActive);
                return AutoMapperProvider.MapperProvider.Map<List<BranchCard>, List<DtoBranchCard>>(result);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.GetList, EntityType = EntityTypeEnumeration.Branch),
         ApplicationAndUserInformationRequired, PersianTextRequired]
        public int BranchCardGetCount(ServicePredicateBuilder<DtoBranchCard> predicate)
        {
            // Same null guard as BranchCardGetList.
            if (predicate == null)
                throw new DatabaseException(OperationResultStatus.InputListIsNull.ToPersianText());

            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, GetSharedParameters()))
            {
                // The predicate goes through the same Cast<BranchCard>() conversion as
                // BranchCardGetList, so a count and a list built from one predicate are filtered
                // the same way.
                return cardComponent.BranchCardGetCount(predicate.Cast<BranchCard>());
            }
        }
    }
}
