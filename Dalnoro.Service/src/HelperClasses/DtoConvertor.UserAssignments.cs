/*
 * Converts user-assignment records between the service's New* model types and their Dto*
 * counterparts, for gates, sections, cards and functions in both directions, plus a single-item
 * summary mapping. Each list method builds a fresh output list, skips null elements and copies the
 * named properties one by one. Each single-item overload returns null for null input; otherwise it
 * wraps the item in a one-element list, calls the list method of the same name and takes the first
 * result. These methods read and write no shared fields, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Maps one summary by delegating to the list overload of the same name, so the single and
        /// list paths share one set of property assignments.
        /// </summary>
        public static NewDalnoroUserSummary MapDtoUserSummaryToUserSummary(DtoNewDalnoroUserSummary entity)
        {
            // A null entity returns null directly instead of passing a one-element list that holds
            // null to the list mapping.
            if (entity == null)
            {
                return null;
            }
            var list = new List<DtoNewDalnoroUserSummary>();
            list.Add(entity);
            // FirstOrDefault returns null, rather than throwing, if the list mapping yields no
            // items.
            return MapDtoUserSummaryToUserSummary(list).FirstOrDefault();
        }

        /// <summary>
        /// Maps gates to DTOs. The output can be shorter than the input, because null elements are
        /// dropped rather than mapped to null. For example, [gateA, null, gateB] gives two DTOs, so
        /// output positions no longer match input positions.
        /// </summary>
        public static List<DtoUserGate> MapUserGateToDtoUserGate(List<NewUserGate> entities)
        {
            List<DtoUserGate> dtoEntities = new List<DtoUserGate>();
            // For a null or empty input, the result is a new empty list rather than null, so
            // callers can enumerate it without a null check.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<DtoUserGate>();
            }
            foreach (NewUserGate entity in entities)
            {
                // Skipping nulls here is what lets every list method accept sparse input without a
                // NullReferenceException on the property reads.
                if (entity != null)
                {
                    // The same four properties are copied back by MapDtoUserGateToUserGate, so a
                    // gate keeps these values through a round trip.
                    dtoEntities.Add(new DtoUserGate
                    {
                        GateName = entity.GateName,
                        GateCode = entity.GateCode,
                        GateAction = entity.GateAction,
                        UserGateGroupId = entity.UserGateGroupId
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Null is handled first, and the list overload drops nulls, so for non-null input the
        /// one-element result holds exactly the mapped gate.
        /// </summary>
        public static DtoUserGate MapUserGateToDtoUserGate(NewUserGate entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<NewUserGate>();
            list.Add(entity);
            return MapUserGateToDtoUserGate(list).FirstOrDefault();
        }

        /// <summary>
        /// Mirrors MapUserGateToDtoUserGate in the opposite direction, with the same null-skipping
        /// and empty-list rules. The local dtoEntities actually holds model objects.
        /// </summary>
        public static List<NewUserGate> MapDtoUserGateToUserGate(List<DtoUserGate> entities)
        {
            List<NewUserGate> dtoEntities = new List<NewUserGate>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewUserGate>();
            }
            foreach (DtoUserGate entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new NewUserGate
                    {
                        GateName = entity.GateName,
                        GateCode = entity.GateCode,
                        GateAction = entity.GateAction,
                        UserGateGroupId = entity.UserGateGroupId
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Returns null for null input; otherwise returns the single model built by the list
        /// overload.
        /// </summary>
        public static NewUserGate MapDtoUserGateToUserGate(DtoUserGate entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<DtoUserGate>();
            list.Add(entity);
            return MapDtoUserGateToUserGate(list).FirstOrDefault();
        }




        /// <summary>
        /// Copies name, title, code and action for each non-null section. Null elements are dropped
        /// and a null or empty input yields a new empty list.
        /// </summary>
        public static List<DtoUserSection> MapUserSectionToDtoUserSection(List<NewUserSection> entities)
        {
            List<DtoUserSection> dtoEntities = new List<DtoUserSection>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<DtoUserSection>();
            }
            foreach (NewUserSection entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new DtoUserSection
                    {
                        SectionName = entity.SectionName,
                        SectionTitle = entity.SectionTitle,
                        SectionCode = entity.SectionCode,
                        SectionAction = entity.SectionAction
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Wraps the section in a one-element list so the list method holds the only copy of the
        /// property assignments.
        /// </summary>
        public static DtoUserSection MapUserSectionToDtoUserSection(NewUserSection entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<NewUserSection>();
            list.Add(entity);
            return MapUserSectionToDtoUserSection(list).FirstOrDefault();
        }

        /// <summary>
        /// The reverse section mapping copies the same four properties, so a section keeps these
        /// values through a round trip.
        /// </summary>
        public static List<NewUserSection> MapDtoUserSectionToUserSection(List<DtoUserSection> entities)
        {
            List<NewUserSection> dtoEntities = new List<NewUserSection>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewUserSection>();
            }
            foreach (DtoUserSection entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new NewUserSection
                    {
                        SectionName = entity.SectionName,
                        SectionCode = entity.SectionCode,
                        SectionTitle = entity.SectionTitle,
                        SectionAction = entity.SectionAction
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Returns null for null input; otherwise returns the one model produced by
        /// MapDtoUserSectionToUserSection.
        /// </summary>
        public static NewUserSection MapDtoUserSectionToUserSection(DtoUserSection entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<DtoUserSection>();
            list.Add(entity);
            return MapDtoUserSectionToUserSection(list).FirstOrDefault();
        }




        /// <summary>
        /// Card mapping copies ClosedUntilDate, ShowIn and UserCardGroupId for each non-null
        /// element, with the same null-skipping and empty-list behaviour as the other list methods.
        /// </summary>
        public static List<DtoUserCard> MapUserCardToDtoUserCard(List<NewUserCard> entities)
        {
            List<DtoUserCard> dtoEntities = new List<DtoUserCard>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<DtoUserCard>();
            }
            foreach (NewUserCard entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new DtoUserCard
                    {
                        ClosedUntilDate = entity.ClosedUntilDate,
                        ShowIn = entity.ShowIn,
                        UserCardGroupId = entity.UserCardGroupId
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// A null card returns null; otherwise the result is the first item from the list overload.
        /// </summary>
        public static DtoUserCard MapUserCardToDtoUserCard(NewUserCard entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<NewUserCard>();
            list.Add(entity);
            return MapUserCardToDtoUserCard(list).FirstOrDefault();
        }

        /// <summary>
        /// The reverse card mapping copies the same three properties, so the two directions stay
        /// symmetric.
        /// </summary>
        public static List<NewUserCard> MapDtoUserCardToUserCard(List<DtoUserCard> entities)
        {
            List<NewUserCard> dtoEntities = new List<NewUserCard>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewUserCard>();
            }
            foreach (DtoUserCard entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new NewUserCard
                    {
                        ClosedUntilDate = entity.ClosedUntilDate,
                        ShowIn = entity.ShowIn,
                        UserCardGroupId = entity.UserCardGroupId
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Returns null for null input; otherwise returns the single model built from the
        /// one-element list.
        /// </summary>
        public static NewUserCard MapDtoUserCardToUserCard(DtoUserCard entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<DtoUserCard>();
            list.Add(entity);
            return MapDtoUserCardToUserCard(list).FirstOrDefault();
        }



        /// <summary>
        /// Function mapping also carries SectionCode, the one property here that holds another
        /// record type's code field, so it must be copied in both directions for the pairing to
        /// survive a round trip.
        /// </summary>
        public static List<DtoUserFunction> MapUserFunctionToDtoUserFunction(List<NewUserFunction> entities)
        {
            List<DtoUserFunction> dtoEntities = new List<DtoUserFunction>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<DtoUserFunction>();
            }
            foreach (NewUserFunction entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new DtoUserFunction
                    {
                        FunctionName = entity.FunctionName,
                        FunctionTitle = entity.FunctionTitle,
                        FunctionCode = entity.FunctionCode,
                        FunctionAction = entity.FunctionAction,
                        SectionCode = entity.SectionCode
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Returns null for null input; otherwise delegates to the list overload and takes its
        /// first result.
        /// </summary>
        public static DtoUserFunction MapUserFunctionToDtoUserFunction(NewUserFunction entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<NewUserFunction>();
            list.Add(entity);
            return MapUserFunctionToDtoUserFunction(list).FirstOrDefault();
        }

        /// <summary>
        /// The reverse mapping assigns the same five properties in a different order, which does
        /// not change the result since each is a plain assignment.
        /// </summary>
        public static List<NewUserFunction> MapDtoUserFunctionToUserFunction(List<DtoUserFunction> entities)
        {
            List<NewUserFunction> dtoEntities = new List<NewUserFunction>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewUserFunction>();
            }
            foreach (DtoUserFunction entity in entities)
            {
                if (entity != null)
                {
                    dtoEntities.Add(new NewUserFunction
                    {
                        FunctionName = entity.FunctionName,
                        FunctionCode = entity.FunctionCode,
                        FunctionTitle = entity.FunctionTitle,
                        SectionCode = entity.SectionCode,
                        FunctionAction = entity.FunctionAction
                    });
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Returns null for null input; otherwise returns the one function model produced by
        /// MapDtoUserFunctionToUserFunction.
        /// </summary>
        public static NewUserFunction MapDtoUserFunctionToUserFunction(DtoUserFunction entity)
        {
            if (entity == null)
            {
                return null;
            }
            var list = new List<DtoUserFunction>();
            list.Add(entity);
            return MapDtoUserFunctionToUserFunction(list).FirstOrDefault();
        }
    }
}
