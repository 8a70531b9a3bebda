/*
 * Copies user-employee and group records property by property between the service's entity types
 * and their DTO types, in both directions, and projects group summary info onto a DTO that carries
 * only its chat token fields. Each list mapper builds and returns a new list, never null, and
 * drops null elements. Each single-item overload returns null for null input. Otherwise it wraps
 * the item in a one-element list, calls the matching list mapper and takes the first result, so
 * the property set for each pair is written only in the list version.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// A null or empty input gives an empty list. Null elements are skipped, so the output can
        /// be shorter than the input and positions need not line up: [a, null, b] gives two DTOs,
        /// with b's DTO at index 1. Only Id, Username, FirstName and LastName are carried over.
        /// </summary>
        public static List<DtoNewUserEmployee> MapUserEmployeeToDtoNewUserEmployee(List<NewUserEmployee> entities)
        {
            var dtos = new List<DtoNewUserEmployee>();
            // Returns a separate new list instead of dtos. The caller gets an empty list either
            // way, so both branches behave the same.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return new List<DtoNewUserEmployee>();

            foreach (var entity in entities)
            {
                // Without this check, reading entity.Id on a null element would throw and abort
                // the whole batch.
                if (entity != null)
                    dtos.Add(new DtoNewUserEmployee()
                    {
                        Id = entity.Id,
                        Username = entity.Username,
                        FirstName = entity.FirstName,
                        LastName = entity.LastName,
                    });
            }

            return dtos;
        }

        /// <summary>
        /// The wrapped list holds exactly one non-null item, so the list mapper always yields one
        /// element here. FirstOrDefault therefore never returns null on this path.
        /// </summary>
        public static DtoNewUserEmployee MapUserEmployeeToDtoNewUserEmployee(NewUserEmployee entity)
        {
            if (entity == null)
                return null;
            var entities = new List<NewUserEmployee>();
            entities.Add(entity);
            return MapUserEmployeeToDtoNewUserEmployee(entities).FirstOrDefault();
        }

        /// <summary>
        /// Mirrors the entity-to-DTO mapper with the same four properties. Any other property of
        /// NewUserEmployee is left at whatever the object initializer does not set.
        /// </summary>
        public static List<NewUserEmployee> MapDtoNewUserEmployeeToUserEmployee(List<DtoNewUserEmployee> entities)
        {
            var dtos = new List<NewUserEmployee>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return new List<NewUserEmployee>();

            foreach (var entity in entities)
            {
                if (entity != null)
                    dtos.Add(new NewUserEmployee()
                    {
                        Id = entity.Id,
                        Username = entity.Username,
                        FirstName = entity.FirstName,
                        LastName = entity.LastName,
                    });
            }

            return dtos;
        }

        /// <summary>
        /// Same wrap-and-delegate pattern as the entity-to-DTO single overload: null in gives null
        /// out, anything else gives one mapped object.
        /// </summary>
        public static NewUserEmployee MapDtoNewUserEmployeeToUserEmployee(DtoNewUserEmployee entity)
        {
            if (entity == null)
                return null;
            var entities = new List<DtoNewUserEmployee>();
            entities.Add(entity);
            return MapDtoNewUserEmployeeToUserEmployee(entities).FirstOrDefault();
        }

        /// <summary>
        /// Copies the full group record, including status flags, requester ids and names, the chat
        /// token and its expiration, unread counters and lifecycle dates. The property list must
        /// match MapDtoGroupToGroup exactly. A property added to only one side is silently dropped
        /// when a group goes to a DTO and back.
        /// </summary>
        public static List<DtoGroup> MapGroupToDtoGroup(List<NewGroup> entities)
        {
            var dtos = new List<DtoGroup>();
            // Here the empty-input path returns dtos itself rather than a second new list. The
            // result is still a fresh, empty, non-null list.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtos;

            foreach (var entity in entities)
            {
                // Null groups are skipped, so a caller cannot tell from the result how many nulls
                // the input held.
                if (entity != null)
                    dtos.Add(new DtoGroup()
                    {
                        Id = entity.Id,
                        Title = entity.Title,
                        EmployeeId = entity.EmployeeId,
                        EmployeeName = entity.EmployeeName,
                        IsActive = entity.IsActive,
                        IsPatched = entity.IsPatched,
                        IsPending = entity.IsPending,
                        Question = entity.Question,
                        ChatToken = entity.ChatToken,
                        ChatTokenExpiration = entity.ChatTokenExpiration,
                        OwnerId = entity.OwnerId,
                        OwnerName = entity.OwnerName,
                        PatchRequesterName = entity.PatchRequesterName,
                        PatchRequesterId = entity.PatchRequesterId,
                        GroupCatId = entity.GroupCatId,
                        GroupCatTitle = entity.GroupCatTitle,
                        NumberOfMembers = entity.NumberOfMembers,
                        RecentSenmessageTime = entity.RecentSenmessageTime,
                        InMemberOfGroup = entity.InMemberOfGroup,
                        DateCreated = entity.DateCreated,
                        DateConverted = entity.DateConverted,
                        DateDeactiveted = entity.DateDeactiveted,
                        DateActivated = entity.DateActivated,
                        DateRemoved = entity.DateRemoved,
                        ActivationRequesterId = entity.ActivationRequesterId,
                        ActivationRequesterName = entity.ActivationRequesterName,
                        DeactivationRequesterId = entity.DeactivationRequesterId,
                        DeactivationRequesterName = entity.DeactivationRequesterName,
                        DateUpdated = entity.DateUpdated,
                        DateLastViewed = entity.DateLastViewed,
                        DateReminderViewed = entity.DateReminderViewed,
                        DatePatched = entity.DatePatched,
                        NumberOfUnReadedMessageByOwner = entity.NumberOfUnReadedMessageByOwner,
                        NumberOfUnReadedMessageByEmployee = entity.NumberOfUnReadedMessageByEmployee,
                    });
            }

            return dtos;
        }

        /// <summary>
        /// Null input returns null without allocating anything. Otherwise exactly one DtoGroup
        /// comes back, built by the list mapper above.
        /// </summary>
        public static DtoGroup MapGroupToDtoGroup(NewGroup entity)
        {
            if (entity == null)
                return null;
            var entities = new List<NewGroup>();
            entities.Add(entity);
            return MapGroupToDtoGroup(entities).FirstOrDefault();
        }

        /// <summary>
        /// Reverse of MapGroupToDtoGroup, assigning the same properties in the same order from
        /// DtoGroup onto a new NewGroup. A round trip through both mappers keeps only the
        /// properties listed in both methods.
        /// </summary>
        public static List<NewGroup> MapDtoGroupToGroup(List<DtoGroup> entities)
        {
            var dtos = new List<NewGroup>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtos;

            foreach (var entity in entities)
            {
                // The null filter matches the other mappers, so a list of DTOs containing nulls
                // maps to a shorter list of groups.
                if (entity != null)
                    dtos.Add(new NewGroup()
                    {
                        Id = entity.Id,
                        Title = entity.Title,
                        EmployeeId = entity.EmployeeId,
                        EmployeeName = entity.EmployeeName,
                        IsActive = entity.IsActive,
                        IsPatched = entity.IsPatched,
                        IsPending = entity.IsPending,
                        Question = entity.Question,
                        ChatToken = entity.ChatToken,
                        ChatTokenExpiration = entity.ChatTokenExpiration,
                        OwnerId = entity.OwnerId,
                        OwnerName = entity.OwnerName,
                        PatchRequesterName = entity.PatchRequesterName,
                        PatchRequesterId = entity.PatchRequesterId,
                        GroupCatId = entity.GroupCatId,
                        GroupCatTitle = entity.GroupCatTitle,
                        NumberOfMembers = entity.NumberOfMembers,
                        RecentSenmessageTime = entity.RecentSenmessageTime,
                        InMemberOfGroup = entity.InMemberOfGroup,
                        DateCreated = entity.DateCreated,
                        DateConverted = entity.DateConverted,
                        DateDeactiveted = entity.DateDeactiveted,
                        DateActivated = entity.DateActivated,
                        DateRemoved = entity.DateRemoved,
                        ActivationRequesterId = entity.ActivationRequesterId,
                        ActivationRequesterName = entity.ActivationRequesterName,
                        DeactivationRequesterId = entity.DeactivationRequesterId,
                        DeactivationRequesterName = entity.DeactivationRequesterName,
                        DateUpdated = entity.DateUpdated,
                        DateLastViewed = entity.DateLastViewed,
                        DateReminderViewed = entity.DateReminderViewed,
                        DatePatched = entity.DatePatched,
                        NumberOfUnReadedMessageByOwner = entity.NumberOfUnReadedMessageByOwner,
                        NumberOfUnReadedMessageByEmployee = entity.NumberOfUnReadedMessageByEmployee,
                    });
            }

            return dtos;
        }

        /// <summary>
        /// Delegates to the list overload so the single and batch paths cannot diverge in which
        /// properties they copy.
        /// </summary>
        public static NewGroup MapDtoGroupToGroup(DtoGroup entity)
        {
            if (entity == null)
                return null;
            var entities = new List<DtoGroup>();
            entities.Add(entity);
            return MapDtoGroupToGroup(entities).FirstOrDefault();
        }

        /// <summary>
        /// Only ChatToken and ChatTokenExpiration are copied into each summary DTO. Any other data
        /// on NewGroupSummaryInfo does not reach the result. There is no reverse mapper or
        /// single-item overload for this pair.
        /// </summary>
        public static List<DtoGroupSummaryInformation> MapGroupSummaryToDtoGroupSummary(List<NewGroupSummaryInfo> entities)
        {
            var dtos = new List<DtoGroupSummaryInformation>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtos;

            foreach (var entity in entities)
            {
                // As in the other mappers, null entries are dropped rather than turned into empty
                // DTOs.
                if (entity != null)
                    dtos.Add(new DtoGroupSummaryInformation()
                    {
                        ChatToken = entity.ChatToken,
                        ChatTokenExpiration = entity.ChatTokenExpiration,
                    });
            }

            return dtos;
        }

    }
}
