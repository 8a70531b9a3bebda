/*
 * Converts user records between the service-side types (NewDalnoroUser, NewDalnoroUserSummary) and
 * their DTO forms, in both directions. Each list method checks its input, skips null elements and
 * builds one new object per remaining element by assigning properties one by one. Each
 * single-object overload wraps its argument in a one-element list and reuses the list method, so
 * every mapping direction keeps its field list in one place. The class holds no state, so the
 * methods can be called in any order and from any thread.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    /// <summary>
    /// Converts types to other types
    /// </summary>
    public static partial class DtoConvertor
    {
        #region User
        /// <summary>
        /// Coverts a List of ServiceSharedUser  to a List of UserDto
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static List<DtoNewDalnoroUser> MapUserToDtoUser(List<NewDalnoroUser> entities)
        {
            var result = new List<DtoNewDalnoroUser>();
            // A null or empty input gives a new empty list rather than null, so callers can always
            // enumerate the result.
            if (entities.IsCollectionNullOrEmpty())
                return new List<DtoNewDalnoroUser>();

            foreach (NewDalnoroUser entity in entities)
            {
                // Null elements are dropped, not mapped to null. For example, [a, null, b] gives
                // two DTOs, so result positions may not match input positions.
                if (entity != null)
                {
                    // Every listed property is assigned straight across under the same name. A
                    // property added to both types must also be added here and in
                    // MapDtoUserToUser, or it is lost on the round trip.
                    result.Add(new DtoNewDalnoroUser
                    {
                        LastName = entity.LastName,
                        FirstName = entity.FirstName,
                        UserName = entity.UserName,
                        NationalCode = entity.NationalCode,
                        Mobile = entity.Mobile,
                        Password = entity.Password,
                        ActiveStatusId = entity.ActiveStatusId,
                        GenderId = entity.GenderId,
                        IsActive = entity.IsActive,
                        ActiveStatus = entity.ActiveStatus,
                        LastUpdatedByUser = entity.LastUpdatedByUser,
                        User1 = entity.User1,
                        User11 = entity.User11,
                        Id = entity.Id,
                        InsertTimestamp = entity.InsertTimestamp,
                        ModifiedRecordTimestamp = entity.ModifiedRecordTimestamp,
                        UpdateTimestamp = entity.UpdateTimestamp,
                        LastUpdatedByUserId = entity.LastUpdatedByUserId,
                        IsDeleted = entity.IsDeleted
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Coverts a NewDalnoroUser to DtoNewDalnoroUser
        /// </summary>
        public static DtoNewDalnoroUser MapUserToDtoUser(NewDalnoroUser entity)
        {
            // Returning null here keeps the null-skipping list method from ever seeing a null it
            // would silently drop.
            if (entity == null)
                return null;

            // After the null check the one-element list maps to exactly one DTO, so FirstOrDefault
            // returns that DTO, not its default.
            var dto = MapUserToDtoUser(new List<NewDalnoroUser>
            {
                entity
            }).FirstOrDefault();

            return dto;
        }

        /// <summary>
        /// Coverts a 
        /// List of UserDto  
        /// to a List of ServiceSharedUser
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static List<NewDalnoroUser> MapDtoUserToUser(List<DtoNewDalnoroUser> entities)
        {
            var result = new List<NewDalnoroUser>();
            // Same contract as MapUserToDtoUser: a null or empty input gives a new empty list,
            // never null.
            if (entities.IsCollectionNullOrEmpty())
                return new List<NewDalnoroUser>();

            foreach (DtoNewDalnoroUser entity in entities)
            {
                // Null DTOs are skipped, so the output can be shorter than the input.
                if (entity != null)
                {
                    // This is the inverse of the assignments in MapUserToDtoUser and covers the
                    // same properties, so a user mapped there and back has all of these properties
                    // reassigned from the original.
                    result.Add(new NewDalnoroUser
                    {

                        LastName = entity.LastName,
                        FirstName = entity.FirstName,
                        UserName = entity.UserName,
                        NationalCode = entity.NationalCode,
                        Mobile = entity.Mobile,
                        Password = entity.Password,
                        ActiveStatusId = entity.ActiveStatusId,
                        GenderId = entity.GenderId,
                        IsActive = entity.IsActive,
                        ActiveStatus = entity.ActiveStatus,
                        LastUpdatedByUser = entity.LastUpdatedByUser,
                        User1 = entity.User1,
                        User11 = entity.User11,
                        Id = entity.Id,
                        InsertTimestamp = entity.InsertTimestamp,
                        ModifiedRecordTimestamp = entity.ModifiedRecordTimestamp,
                        UpdateTimestamp = entity.UpdateTimestamp,
                        LastUpdatedByUserId = entity.LastUpdatedByUserId,
                        IsDeleted = entity.IsDeleted
                    });
                }
            }

            return result;
        }
        public static NewDalnoroUser MapDtoUserToUser(DtoNewDalnoroUser entity)
        {
            // A null DTO gives null, keeping the single-object overloads symmetric in both
            // directions.
            if (entity == null)
                return null;

            // The argument is known to be non-null, so the list method yields one element and
            // FirstOrDefault returns it.
            var dto = MapDtoUserToUser(new List<DtoNewDalnoroUser> { entity }).FirstOrDefault();

            return dto;
        }
        #endregion

        #region UserSummary

        /// <summary>
        /// Coverts a List of ServiceSharedUser  to a List of UserDto
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static List<DtoNewDalnoroUserSummary> MapUserSummaryToDtoUserSummary(List<NewDalnoroUserSummary> entities)
        {
            var result = new List<DtoNewDalnoroUserSummary>();
            // A null or empty input gives a fresh empty list.
            if (entities.IsCollectionNullOrEmpty())
                return new List<DtoNewDalnoroUserSummary>();

            foreach (NewDalnoroUserSummary entity in entities)
            {
                // Null summaries are left out of the result rather than kept as null entries.
                if (entity != null)
                {
                    // The summary DTO exposes the updater under the name Updater, taken from
                    // LastUpdatedByUser. The reverse mapping reads it back from Updater, so both
                    // methods must change together if either name changes.
                    result.Add(new DtoNewDalnoroUserSummary
                    {
                        Id = entity.Id,
                        UserName = entity.UserName,
                        FirstName = entity.FirstName,
                        LastName = entity.LastName,
                        Mobile = entity.Mobile,
                        NationalCode = entity.NationalCode,
                        Updater= entity.LastUpdatedByUser,
                        InsertTimestamp = entity.InsertTimestamp,
                        UpdateTimestamp = entity.UpdateTimestamp,
                        LastUpdatedByUserId = entity.LastUpdatedByUserId,
                        ActiveStatusId = entity.ActiveStatusId,
                        GenderId = entity.GenderId,
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Coverts a ServiceSharedUser  to a  UserDto
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static DtoNewDalnoroUserSummary MapUserSummaryToDtoUserSummary(NewDalnoroUserSummary entity)
        {
            // A null summary gives null instead of reaching the list method, which would drop it
            // and leave FirstOrDefault with nothing to return.
            if (entity == null)
                return null;

            // A non-null argument in a one-element list yields exactly one mapped summary.
            var dto = MapUserSummaryToDtoUserSummary(new List<NewDalnoroUserSummary>
            {
                entity
            }).FirstOrDefault();

            return dto;
        }

        /// <summary>
        /// Coverts a List of UserDto to a List of ServiceSharedUser
        /// </summary>
        public static List<NewDalnoroUserSummary> MapDtoUserSummaryToUserSummary(List<DtoNewDalnoroUserSummary> entities)
        {
            var result = new List<NewDalnoroUserSummary>();
            // A null or empty input gives a new empty list of summaries.
            if (entities.IsCollectionNullOrEmpty())
                return new List<NewDalnoroUserSummary>();

            foreach (DtoNewDalnoroUserSummary entity in entities)
            {
                // Null DTOs are skipped, so the output can be shorter than the input.
                if (entity != null)
                {
                    // Updater is written back to LastUpdatedByUser, mirroring
                    // MapUserSummaryToDtoUserSummary. The remaining properties keep the same names
                    // on both sides.
                    result.Add(new NewDalnoroUserSummary
                    {
                        Id = entity.Id,
                        UserName = entity.UserName,
                        FirstName = entity.FirstName,
                        LastName = entity.LastName,
                        Mobile = entity.Mobile,
                        NationalCode = entity.NationalCode,
                        LastUpdatedByUser = entity.Updater,
                        InsertTimestamp = entity.InsertTimestamp,
                        UpdateTimestamp = entity.UpdateTimestamp,
                        LastUpdatedByUserId = entity.LastUpdatedByUserId,
                        ActiveStatusId = entity.ActiveStatusId,
                        GenderId = entity.GenderId
                    });
                }
            }

            return result;
        }

        #endregion

    }
}
