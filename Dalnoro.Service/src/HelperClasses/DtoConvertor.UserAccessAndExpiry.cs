/*
 * Converts lists of user access records and user expiry records between DTO types and their
 * counterpart types. Each method builds a new list and copies properties, field by field, from
 * each non-null source element. Null or empty input yields an empty list rather than null. Access
 * records are mapped only from DTO form here. Expiry records are mapped both ways over the same
 * eleven fields, so a round trip through both expiry methods preserves each of them.
 */
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Produces one access item per non-null input element, in input order. For example, three
        /// inputs where one is null give a two-item result, so callers must not assume the output
        /// length matches the input.
        /// </summary>
        public static List<NewDalnoroUserAccessInfo> MapDtoUserAccessInfoToUserAccessInfo(
            List<DtoNewUserAccessInfo> entities)
        {
            var result = new List<NewDalnoroUserAccessInfo>();
            // When the helper reports the argument null or empty, the caller gets a fresh empty
            // list, so it can iterate the result without a null check.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return new List<NewDalnoroUserAccessInfo>();

            foreach (var entity in entities)
            {
                // Null elements are skipped silently instead of throwing, which is why the result
                // can be shorter than the input.
                if (entity == null)
                    continue;
                var item = new NewDalnoroUserAccessInfo();
                // Every property is assigned by hand; a property added to either type is not
                // carried across until a matching line is added here.
                item.NewUserAccessInfoId = entity.NewUserAccessInfoId;
                item.UserId = entity.UserId;
                item.UserCustomGroup = entity.UserCustomGroup;
                item.ExpertId = entity.ExpertId;
                item.DoConsult = entity.DoConsult;
                item.DoReport = entity.DoReport;
                item.DoTravel = entity.DoTravel;
                item.DoVerify = entity.DoVerify;
                item.DoExecute = entity.DoExecute;
                item.LetterAccess = entity.LetterAccess;
                item.KourseAccess = entity.KourseAccess;
                item.KourseExamAccess = entity.KourseExamAccess;
                item.DocumentAccess = entity.DocumentAccess;
                item.InformationAccess = entity.InformationAccess;
                item.ForumAccess = entity.ForumAccess;

                // Values pass through unchanged, with no defaulting or validation, so any value
                // the DTO holds, including unset defaults, reaches the result.
                item.WelcomeView = entity.WelcomeView;
                item.DalnoroSetup = entity.DalnoroSetup;
                item.DalnoroPeriodSetup = entity.DalnoroPeriodSetup;
                item.DalnoroGoalSetup = entity.DalnoroGoalSetup;
                item.DalnoroSubjectSetup = entity.DalnoroSubjectSetup;
                item.DalnoroSecondarySubjectSetup = entity.DalnoroSecondarySubjectSetup;
                item.UserAccessInfoSetup = entity.UserAccessInfoSetup;
                item.RoleAccessInfoSetup = entity.RoleAccessInfoSetup;
                item.DalnoroMyInboxView = entity.DalnoroMyInboxView;
                item.DalnoroMyInboxSetup = entity.DalnoroMyInboxSetup;
                item.DalnoroInboxSetup = entity.DalnoroInboxSetup;
                item.DalnoroMyFlowTimingTableView = entity.DalnoroMyFlowTimingTableView;
                item.DalnoroMyFlowTimingTableSetup = entity.DalnoroMyFlowTimingTableSetup;
                item.DalnoroMyAgendaTableView = entity.DalnoroMyAgendaTableView;
                item.DalnoroMyAgendaTableSetup = entity.DalnoroMyAgendaTableSetup;
                item.DalnoroWorkContextSetup = entity.DalnoroWorkContextSetup;
                item.DalnoroKarInboxSetup = entity.DalnoroKarInboxSetup;
                item.DalnoroConceptSetup = entity.DalnoroConceptSetup;
                item.DalnoroSettingView = entity.DalnoroSettingView;
                // The Begining name must match on both types; renaming it on one side breaks this
                // assignment at compile time.
                item.Begining = entity.Begining;

                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Maps expiry records to DTO form, keeping input order and dropping null elements, as the
        /// access mapping does.
        /// </summary>
        public static List<DtoNewUserExpireDate> MapUserExpireDateToDtoUserExpireDate(
            List<NewUserExpireDate> entities)
        {
            var result = new List<DtoNewUserExpireDate>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return new List<DtoNewUserExpireDate>();

            foreach (var entity in entities)
            {
                if (entity == null)
                    continue;
                var item = new DtoNewUserExpireDate();
                item.NewUserExpireDateId = entity.NewUserExpireDateId;
                item.NewUserId = entity.NewUserId;
                item.ExpDate = entity.ExpDate;
                item.UserName = entity.UserName;
                // PassWord is copied exactly as held, like every other field in this method.
                item.PassWord = entity.PassWord;
                item.PersonnelFirstName = entity.PersonnelFirstName;
                item.PersonnelLastName = entity.PersonnelLastName;
                item.PersonnelCode = entity.PersonnelCode;
                item.NationalCode = entity.NationalCode;
                item.UserStatus = entity.UserStatus;
                item.UserType = entity.UserType;

                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Reverses the method above over the identical field list, so a field added to one of the
        /// two expiry methods should also be added to the other to keep round trips lossless.
        /// </summary>
        public static List<NewUserExpireDate> MapDtoUserExpireDateToUserExpireDate(
            List<DtoNewUserExpireDate> entities)
        {
            var result = new List<NewUserExpireDate>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return new List<NewUserExpireDate>();

            foreach (var entity in entities)
            {
                // Skipping nulls here, as in the other direction, means a list with null entries
                // does not round trip to the same length.
                if (entity == null)
                    continue;
                var item = new NewUserExpireDate();
                item.NewUserExpireDateId = entity.NewUserExpireDateId;
                item.NewUserId = entity.NewUserId;
                item.ExpDate = entity.ExpDate;
                item.UserName = entity.UserName;
                item.PassWord = entity.PassWord;
                item.PersonnelFirstName = entity.PersonnelFirstName;
                item.PersonnelLastName = entity.PersonnelLastName;
                item.PersonnelCode = entity.PersonnelCode;
                item.NationalCode = entity.NationalCode;
                item.UserStatus = entity.UserStatus;
                item.UserType = entity.UserType;

                result.Add(item);
            }
            return result;
        }
    }
}
