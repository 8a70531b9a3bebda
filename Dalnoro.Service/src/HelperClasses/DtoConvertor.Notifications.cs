/*
 * Converts notification-related records between the service's shared types and the Dto types in
 * both directions, covering notification summaries, notifications, employee-to-notification links
 * and messages. Each list mapper starts with a new empty result list, returns that list at once
 * when CollectionHelper reports the input null or empty, skips null items, and copies fields one
 * at a time into fresh objects. Each single-item overload returns null for null input, otherwise
 * wraps the item in a one-element list, runs the matching list mapper and takes its first result.
 * Notification status is reshaped on the way in both directions, and the stored file name travels
 * as SystemName on the service side but FilePath on the Dto side. All methods are static and share
 * no state, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Copies Title, CommentCount, Administrator and Date into new Dto objects. The result is
        /// never null and may be shorter than the input because null items are dropped; for
        /// example, an input of three items with a null in the middle yields two Dto items in their
        /// original order.
        /// </summary>
        public static List<DtoNotificationSummaryInfo> MapNotificationSummaryToDtoNotificationSummary(
            List<ServiceShared.Dto.Shared.NewNotificationSummary> entities)
        {
            var dtoEntities = new List<DtoNotificationSummaryInfo>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return dtoEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var dtoEntity = new DtoNotificationSummaryInfo
                    {
                        Title = entity.Title
                    };
                    dtoEntity.CommentCount = entity.CommentCount;
                    dtoEntity.Administrator = entity.Administrator;
                    dtoEntity.Date = entity.Date;
                    dtoEntities.Add(dtoEntity);
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Mirror of the summary mapping above, using the same four fields, so a summary sent out
        /// and back keeps Title, CommentCount, Administrator and Date.
        /// </summary>
        public static List<ServiceShared.Dto.Shared.NewNotificationSummary> MapDtoNotificationSummaryToNotificationSummary(
            List<DtoNotificationSummaryInfo> entities)
        {
            var newEntities = new List<ServiceShared.Dto.Shared.NewNotificationSummary>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return newEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var newEntity = new ServiceShared.Dto.Shared.NewNotificationSummary
                    {
                        Title = entity.Title
                    };
                    newEntity.CommentCount = entity.CommentCount;
                    newEntity.Administrator = entity.Administrator;
                    newEntity.Date = entity.Date;
                    newEntities.Add(newEntity);
                }
            }
            return newEntities;
        }

        /// <summary>
        /// Maps notifications to Dto form, copying Id and ten other fields. Status does not pass
        /// through unchanged, and the service's SystemName becomes the Dto's FilePath, so any
        /// caller reading the Dto must look for the file name under FilePath.
        /// </summary>
        public static List<DtoNewNotification> MapNotificationToDtoNotification(
            List<ServiceShared.Dto.Dalnoro.NewNotification> entities)
        {
            var dtoEntities = new List<DtoNewNotification>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return dtoEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var dtoEntity = new DtoNewNotification
                    {
                        Id = entity.Id
                    };
                    dtoEntity.NewPriceValue = entity.NewPriceValue;
                    dtoEntity.IsNoSymbol = entity.IsNoSymbol;
                    dtoEntity.IsSendedToEmployee = entity.IsSendedToEmployee;
                    dtoEntity.Date = entity.Date;
                    dtoEntity.Symbol = entity.Symbol;
                    dtoEntity.OldPriceValue = entity.OldPriceValue;
                    dtoEntity.CreatorName = entity.CreatorName;
                    // The Dto status is whatever PersianFontPerformer.GetPersianApproved returns
                    // for the service value, not the raw value itself.
                    dtoEntity.Status = PersianFontPerformer.GetPersianApproved(entity.Status);
                    dtoEntity.Title = entity.Title;
                    dtoEntity.TypeType = entity.TypeType;
                    // The field name changes here: SystemName on the service type is exposed as
                    // FilePath on the Dto.
                    dtoEntity.FilePath = entity.SystemName;
                    dtoEntities.Add(dtoEntity);
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Because the entity is non-null here and the list mapper drops only null items,
        /// FirstOrDefault always returns the mapped Dto rather than null.
        /// </summary>
        public static DtoNewNotification MapNotificationToDtoNotification(ServiceShared.Dto.Dalnoro.NewNotification entity)
        {
            if (entity == null)
            {
                return null;
            }
            // Reusing the list mapper through a one-element list keeps all field copying in one
            // place, so a new field only needs adding to the list version.
            var fakeList = new List<ServiceShared.Dto.Dalnoro.NewNotification>();
            fakeList.Add(entity);
            return MapNotificationToDtoNotification(fakeList).FirstOrDefault();
        }

        /// <summary>
        /// Reverse of the notification mapping. FilePath is written back into SystemName, and
        /// Status is rebuilt from the Dto value by InstancePerformer.SetByValue rather than copied,
        /// so the service-side status depends on what that method makes of the Dto's status.
        /// </summary>
        public static List<ServiceShared.Dto.Dalnoro.NewNotification> MapDtoNotificationToNotification(
            List<DtoNewNotification> entities)
        {
            var newEntities = new List<ServiceShared.Dto.Dalnoro.NewNotification>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return newEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var newEntity = new ServiceShared.Dto.Dalnoro.NewNotification
                    {
                        Id = entity.Id
                    };
                    newEntity.NewPriceValue = entity.NewPriceValue;
                    newEntity.IsNoSymbol = entity.IsNoSymbol;
                    newEntity.IsSendedToEmployee = entity.IsSendedToEmployee;
                    newEntity.Date = entity.Date;
                    newEntity.Symbol = entity.Symbol;
                    newEntity.OldPriceValue = entity.OldPriceValue;
                    newEntity.CreatorName = entity.CreatorName;
                    // Status is rebuilt from the Dto value here instead of being assigned
                    // directly.
                    newEntity.Status = InstancePerformer.SetByValue(entity.Status);
                    newEntity.Title = entity.Title;
                    newEntity.TypeType = entity.TypeType;
                    // The Dto's FilePath goes back into SystemName, the counterpart of the rename
                    // in the outbound mapping.
                    newEntity.SystemName = entity.FilePath;
                    newEntities.Add(newEntity);
                }
            }
            return newEntities;
        }
        /// <summary>
        /// Single-item form of the reverse notification mapping; a non-null Dto always yields
        /// exactly one service object.
        /// </summary>
        public static ServiceShared.Dto.Dalnoro.NewNotification MapDtoNotificationToNotification(DtoNewNotification entity)
        {
            if (entity == null)
            {
                return null;
            }
            var fakeList = new List<DtoNewNotification>();
            fakeList.Add(entity);
            return MapDtoNotificationToNotification(fakeList).FirstOrDefault();
        }

        /// <summary>
        /// Maps employee-notification links, copying only Id, NotId and EmployeeId. Null items are
        /// skipped, so the output count equals the number of non-null inputs.
        /// </summary>
        public static List<DtoNewEmpNot> MapEmpNotsToDtoEmpNots(
            List<ServiceShared.Dto.Dalnoro.NewEmpNot> entities)
        {
            var dtoEntities = new List<DtoNewEmpNot>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return dtoEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var dtoEntity = new DtoNewEmpNot
                    {
                        Id = entity.Id
                    };
                    dtoEntity.NotId = entity.NotId;
                    dtoEntity.EmployeeId = entity.EmployeeId;
                    dtoEntities.Add(dtoEntity);
                }
            }
            return dtoEntities;
        }

        /// <summary>
        /// Wraps one link in a list for the list mapper; null input gives null, not an empty
        /// object.
        /// </summary>
        public static DtoNewEmpNot MapEmpNotsToDtoEmpNots(ServiceShared.Dto.Dalnoro.NewEmpNot entity)
        {
            if (entity == null)
            {
                return null;
            }
            var fakeList = new List<ServiceShared.Dto.Dalnoro.NewEmpNot>();
            fakeList.Add(entity);
            return MapEmpNotsToDtoEmpNots(fakeList).FirstOrDefault();
        }

        /// <summary>
        /// Reverse of the link mapping with the same three fields, so a link sent out and back
        /// keeps all of them.
        /// </summary>
        public static List<ServiceShared.Dto.Dalnoro.NewEmpNot> MapDtoEmpNotsToEmpNots(
            List<DtoNewEmpNot> entities)
        {
            var newEntities = new List<ServiceShared.Dto.Dalnoro.NewEmpNot>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return newEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var newEntity = new ServiceShared.Dto.Dalnoro.NewEmpNot
                    {
                        Id = entity.Id
                    };
                    newEntity.NotId = entity.NotId;
                    newEntity.EmployeeId = entity.EmployeeId;
                    newEntities.Add(newEntity);
                }
            }
            return newEntities;
        }

        /// <summary>
        /// Single-item form of the reverse link mapping; null stays null.
        /// </summary>
        public static ServiceShared.Dto.Dalnoro.NewEmpNot MapDtoEmpNotsToEmpNots(DtoNewEmpNot entity)
        {
            if (entity == null)
            {
                return null;
            }
            var fakeList = new List<DtoNewEmpNot>();
            fakeList.Add(entity);
            return MapDtoEmpNotsToEmpNots(fakeList).FirstOrDefault();
        }

        /// <summary>
        /// Maps messages to Dto form, copying Id and ten other fields. Unlike the notification
        /// mapping, Status is copied as it is with no conversion.
        /// </summary>
        public static List<DtoMessage> MapMessageToDtoMessage(
            List<ServiceShared.Dto.Shared.NewMessage> entities)
        {
            var dtoEntities = new List<DtoMessage>();
            if (CollectionHelper
                .IsCollectionNullOrEmpty(entities))
            {
                return dtoEntities;
            }
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var dtoEntity = new DtoMessage
                    {
                        Id = entity.Id
                    };
                    dtoEntity.Date = entity.Date;
                    dtoEntity.CommentCount = entity.CommentCount;
                    dtoEntity.ModuleName = entity.ModuleName;
                    dtoEntity.Priority = entity.Priority;
                    dtoEntity.CreatorName = entity.CreatorName;
                    dtoEntity.Status = entity.Status;
                    dtoEntity.Title = entity.Title;
                    dtoEntity.ShortDescription = entity.ShortDescription;
                    dtoEntity.Text = entity.Text;
                    dtoEntity.TypeType = entity.TypeType;
                    dtoEntities.Add(dtoEntity);
                }
            }
            return dtoEntities;
        }
        /// <summary>
        /// Single-item form of the message mapping; a non-null message always comes back as one
        /// DtoMessage.
        /// </summary>
        public static DtoMessage MapMessageToDtoMessage(ServiceShared.Dto.Shared.NewMessage entity)
        {
            if (entity == null)
            {
                return null;
            }
            var fakeList = new List<ServiceShared.Dto.Shared.NewMessage>();
            fakeList.Add(entity);
            return MapMessageToDtoMessage(fakeList).FirstOrDefault();
        }
    }
}
