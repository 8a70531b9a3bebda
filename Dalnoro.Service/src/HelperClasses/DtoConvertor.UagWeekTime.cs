/*
 * Converts week-time records between the NewUagWeekTime entity and the DtoUagWeekTime transfer
 * object in both directions, and converts NewDalnoroUserAccessInfo records into
 * DtoNewUserAccessInfo. Each list method builds a new result list and returns it empty when the
 * helper reports the input null or empty. It skips null elements, so the output can be shorter
 * than the input while keeping the input order. The single-record overloads return null for null
 * input; otherwise they wrap the record in a one-element list, call the list method and take its
 * first item, so both paths share one set of property assignments.
 */
using System;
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
        /// Maps entities to DTOs by assigning each listed property to the member of the same name;
        /// the caller gets a new list even when nothing is mapped, never null. For example, an
        /// input of three items with the middle one null yields a list of two DTOs in their
        /// original order.
        /// </summary>
        public static List<DtoUagWeekTime> MapUagWeekTimeToDtoUagWeekTime(List<NewUagWeekTime> entities)
        {
            // Created before the guard so the empty case and the normal case return the same kind
            // of list.
            var returnList = new List<DtoUagWeekTime>();

            // Covers both a null reference and a list with no items, so the loop below never runs
            // on null.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return returnList;
            }

            foreach (var entity in entities)
            {
                // Null elements are dropped silently rather than mapped to null or raising an
                // error.
                if (entity != null)
                {
                    // The day fields and their P counterparts are paired one to one, along with
                    // Id, UagId and IsHoliday; a property added to both types but not listed here
                    // stays at its default in the result.
                    returnList.Add(new DtoUagWeekTime
                    {
                        Id = entity.Id,
                        UagId = entity.UagId,
                        FriTime = entity.FriTime,
                        MonTime = entity.MonTime,
                        SatTime = entity.SatTime,
                        SunTime = entity.SunTime,
                        ThuTime = entity.ThuTime,
                        TueTime = entity.TueTime,
                        WedTime = entity.WedTime,
                        FriTimeP = entity.FriTimeP,
                        MonTimeP = entity.MonTimeP,
                        SatTimeP = entity.SatTimeP,
                        SunTimeP = entity.SunTimeP,
                        ThuTimeP = entity.ThuTimeP,
                        TueTimeP = entity.TueTimeP,
                        WedTimeP = entity.WedTimeP,
                        IsHoliday = entity.IsHoliday
                    });
                }
            }
            return returnList;
        }

        /// <summary>
        /// Single-record form of the mapping above, so a change to the list version also applies
        /// here.
        /// </summary>
        public static DtoUagWeekTime MapUagWeekTimeToDtoUagWeekTime(NewUagWeekTime entity)
        {
            // Checked here as well because the list method would skip a null item and
            // FirstOrDefault would then give null anyway; returning early avoids building the
            // list.
            if (entity == null)
            {
                return null;
            }

            var entities = new List<NewUagWeekTime> { entity };

            // The one-element list is non-empty and its item is not null, so the list method
            // returns exactly one DTO and FirstOrDefault gets it.
            return MapUagWeekTimeToDtoUagWeekTime(entities).FirstOrDefault();
        }
      

        /// <summary>
        /// Reverse of the first list method: builds NewUagWeekTime entities from DTOs using the
        /// same property pairs, with the same empty-input and null-element rules.
        /// </summary>
        public static List<NewUagWeekTime> MapDtoUagWeekTimeToUagWeekTime(List<DtoUagWeekTime> entities)
        {
            var returnList = new List<NewUagWeekTime>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return returnList;
            }

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    // Keep this property set in step with the DTO mapping above, or a round trip
                    // through both methods would lose values.
                    returnList.Add(new NewUagWeekTime
                    {
                        Id = entity.Id,
                        UagId = entity.UagId,
                        FriTime = entity.FriTime,
                        MonTime = entity.MonTime,
                        SatTime = entity.SatTime,
                        SunTime = entity.SunTime,
                        ThuTime = entity.ThuTime,
                        TueTime = entity.TueTime,
                        WedTime = entity.WedTime,
                        FriTimeP = entity.FriTimeP,
                        MonTimeP = entity.MonTimeP,
                        SatTimeP = entity.SatTimeP,
                        SunTimeP = entity.SunTimeP,
                        ThuTimeP = entity.ThuTimeP,
                        TueTimeP = entity.TueTimeP,
                        WedTimeP = entity.WedTimeP,
                        IsHoliday = entity.IsHoliday
                    });
                }
            }
            return returnList;
        }

        /// <summary>
        /// Single-record reverse mapping; returns null for null input, otherwise the one entity
        /// produced by the list method.
        /// </summary>
        public static NewUagWeekTime MapDtoUagWeekTimeToUagWeekTime(DtoUagWeekTime entity)
        {
            if (entity == null)
            {
                return null;
            }

            var entities = new List<DtoUagWeekTime> { entity };

            // The wrapped DTO is not null, so the list method yields one entity and FirstOrDefault
            // returns it.
            return MapDtoUagWeekTimeToUagWeekTime(entities).FirstOrDefault();
        }

        /// <summary>
        /// Maps user access records to DTOs; unlike the week-time conversions there is no
        /// single-record overload or reverse direction here.
        /// </summary>
        public static List<DtoNewUserAccessInfo> MapUserAccessInfoToDtoUserAccessInfo(List<NewDalnoroUserAccessInfo> entities)
        {
            var returnResult = new List<DtoNewUserAccessInfo>();

            // Returns a separate empty list rather than returnResult; both are empty, so callers
            // see the same result either way.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<DtoNewUserAccessInfo>();
            }

            // Iterates in input order, so the result keeps the order of the non-null records.
            foreach (var entity in entities)
            {
                // A null record is skipped, so the count of the result can be less than the input
                // count.
                if (entity != null)
                {
                    // Each property is assigned to the member of the same name on the DTO; a
                    // property not listed here keeps its default value in the result.
                    returnResult.Add(new DtoNewUserAccessInfo
                    {
                        PersonalCode = entity.PersonalCode,
                        FirstName = entity.FirstName,
                        Family = entity.Family,
                        PositionTitle = entity.PositionTitle,
                        OrganId = entity.OrganId,
                        OrganTitle = entity.OrganTitle,
                        UserId = entity.UserId,
                        UserProfileTitle = entity.UserProfileTitle,
                        UserProfileId = entity.UserProfileId,
                        TotalEmpCnt = entity.TotalEmpCnt,
                        UserName = entity.UserName,
                        Mobile = entity.Mobile,
                        Location = entity.Location,
                        OfficeTel = entity.OfficeTel,
                        Fax = entity.Fax,
                        MailAddress = entity.MailAddress,
                        RuleTitle = entity.RuleTitle,
                        UagTurnoverWeekly = entity.UagTurnoverWeekly,
                        DatewTurnoverWeekly = entity.DatewTurnoverWeekly,
                        UerEffMsg = entity.UerEffMsg,
                        DatewEffWeekly = entity.DatewEffWeekly,
                        UagLeave = entity.UagLeave,
                        DatewLeave = entity.DatewLeave,
                        UagMessage = entity.UagMessage,
                        DatewMessage = entity.DatewMessage,
                        UagRequestId = entity.UagRequestId,
                        DatedUagRequestDate = entity.DatedUagRequestDate,
                        UagRequestTypeId = entity.UagRequestTypeId,
                        UagRequestTypeTitle = entity.UagRequestTypeTitle,
                        RequestInfo = entity.RequestInfo,
                        RuleId = entity.RuleId,
                        IsDefaultRule = entity.IsDefaultRule,
                        GreenTurnOverWeekly = entity.GreenTurnOverWeekly,
                        RedTurnOverWeekly = entity.RedTurnOverWeekly,
                        YellowTurnOverWeekly = entity.YellowTurnOverWeekly,
                        DatedTurnOverWeekly = entity.DatedTurnOverWeekly,
                        EffMsgGreen = entity.EffMsgGreen,
                        EffMsgRed = entity.EffMsgRed,
                        EffMsgYellow = entity.EffMsgYellow,
                        Text = entity.Text,
                        GreenMigrated = entity.GreenMigrated,
                        RedMigrated = entity.RedMigrated,
                        YellowMigrated = entity.YellowMigrated,
                        DatedMonthEffGreen = entity.DatedMonthEffGreen,
                        DatedMonthEffRed = entity.DatedMonthEffRed,
                        DatedMonthEffYellow = entity.DatedMonthEffYellow,
                        ThirtyDayEffGreen = entity.ThirtyDayEffGreen,
                        ThirtyDayEffRed = entity.ThirtyDayEffRed,
                        ThirtyDayEffYellow = entity.ThirtyDayEffYellow,
                        DayEffGreen = entity.DayEffGreen,
                        DayEffRed = entity.DayEffRed,
                        DayEffYellow = entity.DayEffYellow,
                        DalyLeaveChecked = entity.DalyLeaveChecked,
                        MonthEffMesageGreen = entity.MonthEffMesageGreen,
                        MonthEffMesageRed = entity.MonthEffMesageRed,
                        MonthEffMesageYellow = entity.MonthEffMesageYellow,
                        ThirtyDayEffMsgGreen = entity.ThirtyDayEffMsgGreen,
                        ThirtyDayEffMsgRed = entity.ThirtyDayEffMsgRed,
                        ThirtyDayEffMsgYellow = entity.ThirtyDayEffMsgYellow,
                        ExpireDate = entity.ExpireDate,
                        Version = entity.Version,
                        Remain_Minute = entity.Remain_Minute

                    });
                }
            }
            // The list holds one DTO for every non-null input record and may be empty but is not
            // null.
            return returnResult;
        }
    }
}
