/*
 * Converts user profile, user activity and user access group records between the entity types and
 * their Dto counterparts, in both directions. Each conversion has a list mapper that copies the
 * fields and a single-item overload that wraps its argument in a one-element list, calls that list
 * mapper and returns its first result. The list mappers return an empty list for null or empty
 * input and skip null elements. The single-item overloads return null for null. The class holds no
 * fields, so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        #region UserProfile
        /// <summary>
        /// A null or empty input gives a new empty list, never null. Null elements are dropped, so
        /// three entities with one null yield two DTOs in the original order.
        /// </summary>
        public static List<DtoUserProfile> MapUserProfileToDtoUserProfile(List<NewUserProfile> entities)
        {
            var result = new List<DtoUserProfile>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            // The filter keeps the loop body from dereferencing a null entity, so one null element
            // does not abort the whole list.
            foreach (var entity in entities.Where(entity => entity != null))
            {
                // Each property is copied straight across with no conversion. A property added to
                // either type must be added here and in the reverse mapper, or it is silently left
                // at its default.
                result.Add(new DtoUserProfile
                    {
                        Id = entity.id,
                        FullName = entity.FULL_NAME,
                        Lang = entity.lang,
                        ConfigXml = entity.CONFIG_XML,
                        IsActive = entity.IS_ACTIVE,
                        LastLoginTime = entity.LASTLOGIN_TIME
                    });
            }
            return result;
        }

        /// <summary>
        /// The null check comes first because the list mapper would otherwise turn a null into an
        /// empty list, and FirstOrDefault would then still give null. Keeping it makes the null
        /// result explicit.
        /// </summary>
        public static DtoUserProfile MapUserProfileToDtoUserProfile(NewUserProfile entity)
        {
            if (entity == null)
                return null;

            var entityList = new List<NewUserProfile> { entity };
            // The one-element list always maps to exactly one DTO because the element is not null,
            // so FirstOrDefault returns that DTO.
            return MapUserProfileToDtoUserProfile(entityList).FirstOrDefault();
        }

        /// <summary>
        /// This is the reverse of the profile mapping above and follows the same rules: empty list
        /// for null or empty input, and null elements skipped.
        /// </summary>
        public static List<NewUserProfile> MapDtoUserProfileToUserProfile(List<DtoUserProfile> entities)
        {
            var result = new List<NewUserProfile>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities.Where(entity => entity != null))
            {
                result.Add(new NewUserProfile
                {
                    id = entity.Id,
                    FULL_NAME = entity.FullName,
                    lang = entity.Lang,
                    CONFIG_XML = entity.ConfigXml,
                    IS_ACTIVE = entity.IsActive,
                    LASTLOGIN_TIME = entity.LastLoginTime
                });
            }
            return result;
        }

        public static NewUserProfile MapDtoUserProfileToUserProfile(DtoUserProfile entity)
        {
            if (entity == null)
                return null;

            var entityList = new List<DtoUserProfile> { entity };
            return MapDtoUserProfileToUserProfile(entityList).FirstOrDefault();
        }
        #endregion

        #region UserActivity

        /// <summary>
        /// Nine fields are copied one to one, including the Persian caption and the two flags. The
        /// same empty-input and null-skipping rules apply.
        /// </summary>
        public static List<DtoUserActivity> MapUserActivityToDtoUserActivity(List<NewUserActivity> entities)
        {
            var result = new List<DtoUserActivity>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities.Where(entity => entity != null))
            {
                result.Add(new DtoUserActivity
                {
                    Id = entity.id,
                    ActionCaption = entity.ACTION_CAPTION,
                    ActionName = entity.ACTION_NAME,
                    SourceFormName = entity.SOURCE_FORM_NAME,
                    DestinationFormName = entity.DESTINATION_FORM_NAME,
                    ActionCaptionPersian = entity.ACTION_CAPTION_PERSIAN,
                    OperationDescription = entity.OPERATION_DESCRIPTION,
                    IsTerminalKeyword = entity.IS_TERMINAL_KEYWORD,
                    NeedAccessCommand =entity.NEED_ACCESS_COMMAND
                });
            }
            return result;
        }

        /// <summary>
        /// The null check returns null, and a non-null entity goes through the list mapper as a
        /// single element.
        /// </summary>
        public static DtoUserActivity MapUserActivityToDtoUserActivity(NewUserActivity entity)
        {
            if (entity == null)
                return null;

            var entityList = new List<NewUserActivity> { entity };
            return MapUserActivityToDtoUserActivity(entityList).FirstOrDefault();
        }

        /// <summary>
        /// This mirrors the activity-to-DTO mapping field for field, so an entity mapped to a DTO
        /// and back keeps every copied value.
        /// </summary>
        public static List<NewUserActivity> MapDtoUserActivityToUserActivity(List<DtoUserActivity> entities)
        {
            var result = new List<NewUserActivity>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities.Where(entity => entity != null))
            {
                result.Add(new NewUserActivity()
                {
                    id = entity.Id,
                    ACTION_CAPTION = entity.ActionCaption,
                    ACTION_NAME = entity.ActionName,
                    SOURCE_FORM_NAME = entity.SourceFormName,
                    DESTINATION_FORM_NAME = entity.DestinationFormName,
                    ACTION_CAPTION_PERSIAN = entity.ActionCaptionPersian,
                    OPERATION_DESCRIPTION = entity.OperationDescription,
                    IS_TERMINAL_KEYWORD = entity.IsTerminalKeyword,
                    NEED_ACCESS_COMMAND=entity.NeedAccessCommand
                });
            }
            return result;
        }

        public static NewUserActivity MapDtoUserActivityToUserActivity(DtoUserActivity entity)
        {
            if (entity == null)
                return null;

            var entityList = new List<DtoUserActivity> { entity };
            return MapDtoUserActivityToUserActivity(entityList).FirstOrDefault();
        }

        #endregion

        #region NewUserAccessGroup

        /// <summary>
        /// The group's activity collection is flattened into the DTO's single GroupActivity value.
        /// </summary>
        public static List<DtoUserAccessGroup> MapUserAccessGroupToDtoUserAccessGroup(List<NewUserAccessGroup> entities)
        {
            var result = new List<DtoUserAccessGroup>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities.Where(entity => entity != null))
            {
                result.Add(new DtoUserAccessGroup
                {
                    Id = entity.Id,
                    GroupName = entity.GroupName,
                    GroupActivity = entity.GroupActivity.Select(_ => _.Id).ToDelimitedString()
                });
            }
            return result;
        }

        public static DtoUserAccessGroup MapUserAccessGroupToDtoUserAccessGroup(NewUserAccessGroup entity)
        {
            if (entity == null)
                return null;

            var entityList = new List<NewUserAccessGroup> { entity };
            return MapUserAccessGroupToDtoUserAccessGroup(entityList).FirstOrDefault();
        }

        /// <summary>
        /// Only Id and GroupName are carried back. The delimited activity ids in the DTO are not
        /// read.
        /// </summary>
        public static List<NewUserAccessGroup> MapDtoUserAccessGroupToUserAccessGroup(List<DtoUserAccessGroup> entities)
        {
            var result = new List<NewUserAccessGroup>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities.Where(entity => entity != null))
            {
                result.Add(new NewUserAccessGroup()
                {
                    Id = entity.Id,
                    GroupName = entity.GroupName,
                    GroupActivity = null,
                });
            }
            return result;
        }

        /// <summary>
        /// A null DTO gives null. Any other DTO is mapped through the list overload, so it gets the
        /// same null GroupActivity.
        /// </summary>
        public static NewUserAccessGroup MapDtoUserAccessGroupToUserAccessGroup(DtoUserAccessGroup entity)
        {
            if (entity == null)
                return null;

            var entityList = new List<DtoUserAccessGroup> { entity };
            return MapDtoUserAccessGroupToUserAccessGroup(entityList).FirstOrDefault();
        }
        #endregion
    }
}
