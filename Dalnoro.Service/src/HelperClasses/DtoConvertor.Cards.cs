/*
 * Converts between the service's Dto shapes and the New-prefixed card models for branch cards,
 * cards and card types, one field at a time. Each list mapper starts from an empty result, skips
 * null elements and builds one target object per remaining element in input order. Each
 * single-object overload returns null for null input, and otherwise wraps the object in a
 * one-element list and reuses the list mapper. No state is shared between calls, so the methods
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        #region BranchCard

        /// <summary>
        /// Builds a full NewBranchCard for each element, renaming Type to BranchCardType and
        /// CreatedDate to CreatedTime, and passing Count through ToInt.
        /// </summary>
        public static List<NewBranchCard> MapDtoBranchCardToBranchCard(List<DtoBranchCard> entities)
        {
            // The result list is created before the null-or-empty check, so a null or empty input
            // still gives the caller an empty list rather than null.
            var l = new List<NewBranchCard>();
            if (entities.IsCollectionNullOrEmpty())
                return l;
            foreach (var e in entities)
            {
                // Null elements are dropped instead of mapped, so the output can be shorter than
                // the input: three inputs with a null in the middle give two cards, in their
                // original order.
                if (e != null)
                    l.Add(new NewBranchCard
                    {
                        Id = e.Id,
                        Title = e.Title,
                        SerialNumber = e.SerialNumber,
                        BranchCardType = e.Type,
                        Active = e.Active,
                        Count = e.Count.ToInt(),
                        DepartmentId = e.DepartmentId,
                        CashDeskId = e.CashDeskId,
                        BranchId = e.BranchId,
                        UserId = e.UserId,
                        RegisterDate = e.RegisterDate,
                        CreatedTime = e.CreatedDate,
                    });
            }
            return l;
        }

        /// <summary>
        /// Returns null for null input; otherwise the result carries exactly the fields the list
        /// overload copies.
        /// </summary>
        public static NewBranchCard MapDtoBranchCardToBranchCard(DtoBranchCard entity)
        {
            if (entity == null)
                return null;

            // Wrapping the one entity in a list lets the list mapper hold the only copy of the
            // field mapping, so a field added there also reaches this overload.
            var l = new List<DtoBranchCard> { entity };
            // The list holds one non-null element, so the list mapper returns one card and
            // FirstOrDefault takes it.
            return MapDtoBranchCardToBranchCard(l).FirstOrDefault();
        }

        /// <summary>
        /// Copies only Active and Type (as BranchCardType); every other NewBranchCard property is
        /// left at its default value.
        /// </summary>
        public static List<NewBranchCard> MapDtoBranchCardRepActiveToBranchCard(List<DtoBranchCardRepActive> entities)
        {
            var l = new List<NewBranchCard>();
            if (entities.IsCollectionNullOrEmpty())
                return l;
            foreach (var e in entities)
            {
                // Null elements are skipped here as in the other list mappers.
                if (e != null)
                    l.Add(new NewBranchCard
                    {
                        Active = e.Active,
                        BranchCardType = e.Type
                    });
            }
            return l;
        }

        /// <summary>
        /// Copies only Active and Id, leaving BranchCardType and the remaining properties at their
        /// defaults.
        /// </summary>
        public static List<NewBranchCard> MapDtoBranchCardSysActiveToBranchCard(List<DtoBranchCardSysActive> entities)
        {
            var l = new List<NewBranchCard>();
            if (entities.IsCollectionNullOrEmpty())
                return l;
            foreach (var e in entities)
            {
                if (e != null)
                    l.Add(new NewBranchCard
                    {
                        Active = e.Active,
                        Id = e.Id
                    });
            }
            return l;
        }

        #endregion

        #region Card

        /// <summary>
        /// Maps NewCard to DtoCard, copying the identifiers, description, expiration date, serial
        /// number and every usage-rule flag. CurrencyId and BranchId go through ToInt before they
        /// are stored.
        /// </summary>
        public static List<DtoCard> MapCardToDtoCard(List<NewCard> entities)
        {
            var d = new List<DtoCard>();
            if (entities.IsCollectionNullOrEmpty())
                return d;
            foreach (var e in entities)
            {
                // A null NewCard adds nothing, so output positions can differ from input
                // positions.
                if (e != null)
                    d.Add(new DtoCard
                         {
                             Id = e.Id,
                             BatchNumber = e.BatchNumber,
                             DepartmentManagementId = e.DepartmentManagementId,
                             CurrencyId = e.CurrencyId.ToInt(),
                             BranchId = e.BranchId.ToInt(),
                             Description = e.Description,
                             ExpirationDate = e.ExpirationDate,
                             SerialNumber = e.SerialNumber,
                             UseDateDurationProgram = e.UseDateDurationProgram,
                             UseDurationProgramAfterReceive = e.UseDurationProgramAfterReceive,
                             UseDurationProgramAfterUse = e.UseDurationProgramAfterUse,
                             UseAmountProgram = e.UseAmountProgram,
                             UseInEveryShifts = e.UseInEveryShifts,
                             UseInEveryShiftsDay = e.UseInEveryShiftsDay,
                             UseInFiscalYears = e.UseInFiscalYears,
                             UseInEveryFiscalYears = e.UseInEveryFiscalYears,
                             UseInFirstOfFiscalYear = e.UseInFirstOfFiscalYear,
                             UseInFirstOfWeek = e.UseInFirstOfWeek
                         });
            }
            return d;
        }

        /// <summary>
        /// Null in gives null out; any other card goes through the list mapper, so both overloads
        /// map the same fields.
        /// </summary>
        public static DtoCard MapCardToDtoCard(NewCard entity)
        {
            if (entity == null)
                return null;
            var l = new List<NewCard> { entity };
            return MapCardToDtoCard(l).FirstOrDefault();
        }

        /// <summary>
        /// Copies the same fields as MapCardToDtoCard in the other direction. Here CurrencyId and
        /// BranchId are assigned directly, with no ToInt conversion.
        /// </summary>
        public static List<NewCard> MapDtoCardToCard(List<DtoCard> entities)
        {
            var l = new List<NewCard>();
            if (entities.IsCollectionNullOrEmpty())
                return l;
            foreach (var e in entities)
            {
                if (e != null)
                    l.Add(new NewCard
                    {
                        Id = e.Id,
                        BatchNumber = e.BatchNumber,
                        DepartmentManagementId = e.DepartmentManagementId,
                        CurrencyId = e.CurrencyId,
                        BranchId = e.BranchId,
                        Description = e.Description,
                        ExpirationDate = e.ExpirationDate,
                        SerialNumber = e.SerialNumber,
                        UseDateDurationProgram = e.UseDateDurationProgram,
                        UseDurationProgramAfterReceive = e.UseDurationProgramAfterReceive,
                        UseDurationProgramAfterUse = e.UseDurationProgramAfterUse,
                        UseAmountProgram = e.UseAmountProgram,
                        UseInEveryShifts = e.UseInEveryShifts,
                        UseInEveryShiftsDay = e.UseInEveryShiftsDay,
                        UseInFiscalYears = e.UseInFiscalYears,
                        UseInEveryFiscalYears = e.UseInEveryFiscalYears,
                        UseInFirstOfFiscalYear = e.UseInFirstOfFiscalYear,
                        UseInFirstOfWeek = e.UseInFirstOfWeek
                    });
            }
            return l;
        }

        /// <summary>
        /// Null in gives null out; otherwise the list overload maps the card and FirstOrDefault
        /// returns its single result.
        /// </summary>
        public static NewCard MapDtoCardToCard(DtoCard entity)
        {
            if (entity == null)
                return null;

            var l = new List<DtoCard> { entity };
            return MapDtoCardToCard(l).FirstOrDefault();
        }

        #endregion

        #region CardType

        /// <summary>
        /// Copies only Id, Title and Description into each DtoCardType and skips null elements.
        /// </summary>
        public static List<DtoCardType> MapCardTypeToDtoCardType(List<NewCardType> entities)
        {
            var l = new List<DtoCardType>();
            if (entities.IsCollectionNullOrEmpty())
                return l;
            foreach (var e in entities)
            {
                if (e != null)
                    l.Add(new DtoCardType
                    {
                        Id = e.Id,
                        Title = e.Title,
                        Description = e.Description,
                    });
            }
            return l;
        }

        /// <summary>
        /// Returns null for null input and otherwise delegates through a one-element list.
        /// </summary>
        public static DtoCardType MapCardTypeToDtoCardType(NewCardType entity)
        {
            if (entity == null)
                return null;
            var l = new List<NewCardType> { entity };
            return MapCardTypeToDtoCardType(l).FirstOrDefault();
        }

        /// <summary>
        /// The reverse of MapCardTypeToDtoCardType, copying the same three fields, so mapping a
        /// card type one way and then back keeps Id, Title and Description.
        /// </summary>
        public static List<NewCardType> MapDtoCardTypeToCardType(List<DtoCardType> entities)
        {
            var l = new List<NewCardType>();
            if (entities.IsCollectionNullOrEmpty())
                return l;
            foreach (var e in entities)
            {
                if (e != null)
                    l.Add(new NewCardType
                    {
                        Id = e.Id,
                        Title = e.Title,
                        Description = e.Description
                    });
            }
            return l;
        }

        /// <summary>
        /// Null in gives null out; otherwise the one-element list mapping gives exactly one card
        /// type, which FirstOrDefault returns.
        /// </summary>
        public static NewCardType MapDtoCardTypeToCardType(DtoCardType entity)
        {
            if (entity == null)
                return null;

            var l = new List<DtoCardType> { entity };
            return MapDtoCardTypeToCardType(l).FirstOrDefault();
        }

        #endregion
    }
}
