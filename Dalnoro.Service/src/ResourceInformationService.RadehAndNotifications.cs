/*
 * Serves Radeh, notification and EzReason operations, each as one short-lived unit of work. Every
 * method opens a new DalnoroEntities context and builds the matching business component on it with
 * GetSharedParameters(). It then delegates the work and disposes both objects when it returns. DTO
 * predicates are cast to predicates over the data entities on the way in. Entities coming back are
 * mapped to DTOs with AutoMapper while the context is still open. The methods keep no fields of
 * their own, so each call builds its context and component afresh and calls need no particular
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ServiceModel;
using AutoMapper;

using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.Business;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    /// <summary>
    /// تامین کننده بخش خدمات کارکنان
    /// </summary>
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region Radeh Methods
        /// <summary>
        /// Counts Radeh rows matching the client predicate; the DoLogging attribute records the
        /// call as a Select on the Radeh entity type.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Radeh)]
        public int RadehGetCount(Common.Predicate.ServicePredicateBuilder<DtoRadeh> predicate)
        {
            // A null predicate is rejected with PredicateCantBeNull before any context is created,
            // so an invalid call opens no database work.
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            // The context lives only for this call and is disposed when the outer using block
            // ends.
            using (var entities = new DalnoroEntities())
            {
                // The nested using disposes the component first, while the context it was built on
                // is still alive.
                using (var main = new Business.Dalnoro.EntityComponents.RadehComponent(entities, GetSharedParameters()))
                {
                    // Cast re-targets the DTO predicate to Data.Radeh so the component filters on
                    // the data entity; its count is returned unchanged.
                    return main.GetCount(predicate.Cast<Data.Radeh>());
                }
            }
        }

        /// <summary>
        /// Inserts a Radeh given as a DTO and returns the entity the component's Add hands back,
        /// mapped to a DTO, rather than echoing the input.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Insert, EntityType = EntityTypeEnumeration.Radeh)]
        public DtoRadeh RadehAdd(DtoRadeh entity)
        {
            if (entity == null)
                throw new BaseApplicationException(OperationResultStatus.EntityCanNotBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.RadehComponent(entities, GetSharedParameters()))
                {
                    // Two mappings bracket the call: DTO to Data.Radeh going in and Data.Radeh to
                    // DTO coming out. The outbound mapping runs inside both using blocks, before
                    // the context is disposed.
                    return Mapper.Map<Data.Radeh, DtoRadeh>(main.Add(Mapper.Map<DtoRadeh, Data.Radeh>(entity)));
                }
            }
        }

        /// <summary>
        /// Same round trip as RadehAdd, but through the component's Edit, and logged as an Update.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Radeh)]
        public DtoRadeh RadehEdit(DtoRadeh entity)
        {
            if (entity == null)
                throw new BaseApplicationException(OperationResultStatus.EntityCanNotBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.RadehComponent(entities, GetSharedParameters()))
                {
                    return Mapper.Map<Data.Radeh, DtoRadeh>(main.Edit(Mapper.Map<DtoRadeh, Data.Radeh>(entity)));
                }
            }
        }


        /// <summary>
        /// Takes only a key, and an int cannot be null, so there is no guard before the context is
        /// opened. Unlike the other Radeh operations, it does not carry PersianTextRequired.
        /// </summary>
        [ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Radeh)]
        public void RadehDelete(int gateNumber)
        {
            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.RadehComponent(entities, GetSharedParameters()))
                {
                    main.Delete(gateNumber);
                }
            }
        }

        #endregion

        #region Notification Methods
        /// <summary>
        /// Lists notifications for one employee, optionally limited to a date; the predicate,
        /// employee number and converted date all go to the component together.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Notification)]
        public List<DtoNotification> NotificationGetListForEmployeeInDate(Common.Predicate.ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // Only the predicate is checked; employeeNumber is an int and date may legitimately be
            // null.
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    // A date with a value becomes a PersianDateTime built from it. A null date is
                    // passed on as a null PersianDateTime? rather than being replaced with a
                    // default.
                    var result = main.GetListForEmployeeInDate(predicate.Cast<Data.Notification>(), employeeNumber, date.HasValue ? new PersianDateTime(date.Value) : (PersianDateTime?)null);
                    // The result list is mapped element by element to DtoNotification, so an empty
                    // result yields an empty list.
                    return Mapper.Map<List<Data.Notification>, List<DtoNotification>>(result);
                }
            }
        }

        /// <summary>
        /// Takes the same inputs as NotificationGetListForEmployeeInDate, but the component returns
        /// NotificationSummaryInfo projections instead of full notification entities.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Notification)]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Common.Predicate.ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    var result = main.GetListSummaryInfoForEmployeeInDate(predicate.Cast<Data.Notification>(), employeeNumber, date.HasValue ? new PersianDateTime(date.Value) : (PersianDateTime?)null);
                    // The source type here is NotificationSummaryInfo, not Data.Notification, so
                    // this needs its own AutoMapper map to DtoNotificationSummaryInfo.
                    return Mapper.Map<List<NotificationSummaryInfo>, List<DtoNotificationSummaryInfo>>(result);
                }
            }
        }

        /// <summary>
        /// Count companion to the per-employee list. It uses the same predicate cast and the same
        /// DateTime to PersianDateTime conversion, so its count uses the same criteria as that
        /// list.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Notification)]
        public int NotificationGetCountForEmployeeInDate(Common.Predicate.ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    return main.GetCountForEmployeeInDate(predicate.Cast<Data.Notification>(), employeeNumber, date.HasValue ? new PersianDateTime(date.Value) : (PersianDateTime?)null);
                }
            }
        }

        /// <summary>
        /// Lists notifications by predicate alone, with no employee or date restriction.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Notification)]
        public List<DtoNotification> NotificationGetList(Common.Predicate.ServicePredicateBuilder<DtoNotification> predicate)
        {
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    return Mapper.Map<List<Data.Notification>, List<DtoNotification>>(main.GetList(predicate.Cast<Data.Notification>()));
                }
            }
        }

        /// <summary>
        /// Summary projection over the predicate alone; the result is mapped the same way as in the
        /// per-employee summary method.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Notification)]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Common.Predicate.ServicePredicateBuilder<DtoNotification> predicate)
        {
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    var result = main.GetListSummaryInfo(predicate.Cast<Data.Notification>());
                    return Mapper.Map<List<NotificationSummaryInfo>, List<DtoNotificationSummaryInfo>>(result);
                }
            }
        }

        /// <summary>
        /// Count over the predicate alone, matching the filter used by NotificationGetList.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.Notification)]
        public int NotificationGetCount(Common.Predicate.ServicePredicateBuilder<DtoNotification> predicate)
        {
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    return main.GetCount(predicate.Cast<Data.Notification>());
                }
            }
        }

        /// <summary>
        /// Saves a notification and forwards hasAttachment unchanged to the component's Save; the
        /// call is logged as an Insert.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Insert, EntityType = EntityTypeEnumeration.Notification)]
        public DtoNotification NotificationSave(DtoNotification entity,bool hasAttachment)
        {
            if (entity == null)
                throw new BaseApplicationException(OperationResultStatus.EntityCanNotBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    // The returned DTO is built from the entity Save returns, not from the
                    // incoming DTO.
                    return Mapper.Map<Data.Notification, DtoNotification>(main.Save(Mapper.Map<DtoNotification, Data.Notification>(entity), hasAttachment));
                }
            }
        }

        /// <summary>
        /// Removes a notification by id. As with RadehDelete, the int key needs no null guard and
        /// PersianTextRequired is not listed.
        /// </summary>
        [ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Notification)]
        public void NotificationDelete(int notificationId)
        {
            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.NotificationComponent(entities, GetSharedParameters()))
                {
                    main.Delete(notificationId);
                }
            }
        }
        #endregion


        #region EzReason Method
        /// <summary>
        /// EzReason lookups go through OversComponent; the DTO predicate is cast to Data.EzReason
        /// for it and the call is logged against the EZReason entity type.
        /// </summary>
        [PersianTextRequired, ApplicationAndUserInformationRequired,DoLogging(EnableLogging = true, LogEverything = true,ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.EZReason)]
        public List<DtoEzReason> EzReasonGetList(Common.Predicate.ServicePredicateBuilder<DtoEzReason> predicate)
        {
            if (predicate == null)
                throw new BaseApplicationException(OperationResultStatus.PredicateCantBeNull);

            using (var entities = new DalnoroEntities())
            {
                using (var main = new Business.Dalnoro.EntityComponents.OversComponent(entities, GetSharedParameters()))
                {
                    // The matching EzReason entities are mapped to DtoEzReason inside the using
                    // blocks, so the mapping finishes before the component and context are
                    // disposed.
                    return Mapper.Map<List<Data.EzReason>, List<DtoEzReason>>(main.GetList(predicate.Cast<Data.EzReason>()));
                }
            }
        }
        #endregion
    }
}
