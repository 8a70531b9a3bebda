/*
 * WCF service operations for notifications, EzReason records, mail sending, employee-group
 * changes, groups and data files, each a thin pass-through to a business component. Every call
 * opens its own DalnoroEntities context and builds the matching component from it and from
 * CreateSharedParameters(), so nothing carries over between calls. Most methods first reject a
 * null predicate or entity with a DalnoroException carrying an OperationResultStatus. Predicates
 * are converted from DTO to entity type with Cast, entities are converted both ways with the
 * static AutoMapper Mapper, and nullable DateTime inputs become nullable PersianDateTime values.
 */
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

#region .. WorkFlow ..

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region .. Notification ..

        #region .. NotificationGetListForEmployeeInDate ..

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotification> NotificationGetListForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // The null check runs before the context is created, so a bad request fails with a
            // status code and never opens a database connection.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            // The nested usings dispose the component first and the context after it, since the
            // inner block ends first; the component works only through this context.
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                // The mapping to DTOs runs inside the using block, while the context that loaded
                // the entities is still open. A null date stays null (an empty PersianDateTime?);
                // any other value is converted, so a given DateTime reaches the component as the
                // matching Persian calendar date.
                return Mapper.Map<List<Notification>, List<DtoNotification>>(
                    notificationComponent.NotificationGetListForEmployeeInDate(
                        predicate.Cast<Notification>(),
                        employeeNumber,
                        date == null ? new PersianDateTime?() : new PersianDateTime(date.Value)));
            }
        }

        #endregion

        #region .. NotificationGetListSummaryInfoForEmployeeInDate ..

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // Same flow as the full-list call, but the component returns NotificationSummaryInfo
            // entities, which are mapped to the summary DTO type rather than DtoNotification.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<NotificationSummaryInfo>, List<DtoNotificationSummaryInfo>>(
                    notificationComponent.NotificationGetListSummaryInfoForEmployeeInDate(
                        predicate.Cast<Notification>(),
                        employeeNumber,
                        date == null ? new PersianDateTime?() : new PersianDateTime(date.Value)));
            }
        }

        #endregion

        #region .. NotificationGetCountForEmployeeInDate ..

        /// <summary>
        /// مشخص کردن تعداد نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int NotificationGetCountForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // The count is returned as the component computes it, with the same predicate,
            // employee number and date conversion as the list calls; there is no mapping.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return notificationComponent.NotificationGetCountForEmployeeInDate(
                    predicate.Cast<Notification>(),
                    employeeNumber,
                    date == null ? new PersianDateTime?() : new PersianDateTime(date.Value));
            }
        }

        #endregion

        #region .. NotificationGetList ..

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotification> NotificationGetList(ServicePredicateBuilder<DtoNotification> predicate)
        {
            // Unlike the InDate variants, only the predicate filters the result; no employee
            // number or date is passed.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<Notification>, List<DtoNotification>>(
                    notificationComponent.NotificationGetList(predicate.Cast<Notification>()));
            }
        }

        #endregion

        #region .. NotificationGetListSummaryInfo ..

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(ServicePredicateBuilder<DtoNotification> predicate)
        {
            // Summary counterpart of NotificationGetList: same predicate, but the result is mapped
            // from NotificationSummaryInfo.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<NotificationSummaryInfo>, List<DtoNotificationSummaryInfo>>(
                    notificationComponent.NotificationGetListSummaryInfo(predicate.Cast<Notification>()));
            }
        }

        #endregion

        #region .. NotificationGetCount ..

        /// <summary>
        /// مشخص کردن تعداد نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int NotificationGetCount(ServicePredicateBuilder<DtoNotification> predicate)
        {
            // Count counterpart of NotificationGetList; it takes the same predicate, so it can be
            // paired with the list call for paging.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return notificationComponent.NotificationGetCount(predicate.Cast<Notification>());
            }
        }

        #endregion

        #endregion

        #region .. EzReason ..

        /// <summary>
        /// مشخص کردن لیست علل تردد
        /// </summary>
        [PersianTextRequired]
        public List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> predicate)
        {
            // EzReason reads go through OversComponent; these two read methods carry only
            // PersianTextRequired, not ApplicationAndUserInformationRequired like the notification
            // methods.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<EzReason>, List<DtoEzReason>>(
                    oversComponent.EzReasonGetList(predicate.Cast<EzReason>()));
            }
        }

        /// <summary>
        /// مشخص کردن تعدادعلل تردد
        /// </summary>
        [PersianTextRequired]
        public int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate)
        {
            // Uses the same predicate cast as EzReasonGetList, so list and count agree on the
            // filter.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                return oversComponent.EzReasonGetCount(predicate.Cast<EzReason>());
            }
        }

        /// <summary>
        /// اضافه کردن علت تردد
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoEzReason EzReasonAdd(DtoEzReason entity)
        {
            // Null is rejected with an EzReason-specific status, and ValidateInput runs next, both
            // before a context is opened, so invalid input never reaches the component.
            if (entity == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_EzReasonIsNull);
            ValidateInput(entity);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                // The DTO is mapped to an entity for the component, and the entity the component
                // returns is mapped back, so the caller receives whatever the add produced rather
                // than its own input.
                return Mapper.Map<EzReason, DtoEzReason>(
                    oversComponent.EzReasonAdd(
                        Mapper.Map<DtoEzReason, EzReason>(entity)));
            }
        }

        /// <summary>
        /// ویرایش علت تردد
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoEzReason EzReasonEdit(DtoEzReason entity)
        {
            // Same checks as EzReasonAdd, with the EzReason-specific status, run before the
            // context is opened.
            if (entity == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_EzReasonIsNull);
            ValidateInput(entity);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                // Same round trip as add: the DTO goes in as an entity, and the caller gets back
                // the entity that EzReasonEdit returns, mapped to a DTO.
                return Mapper.Map<EzReason, DtoEzReason>(
                    oversComponent.EzReasonEdit(
                        Mapper.Map<DtoEzReason, EzReason>(entity)));
            }
        }

        /// <summary>
        /// حذف علت تردد
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void EzReasonDelete(int ezReasonId)
        {
            // Only the id is passed; no input check is made here, and nothing is returned to the
            // caller.
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                oversComponent.EzReasonDelete(ezReasonId);
            }
        }

        #endregion

        #region .. Utility ..

        /// <summary>
        /// Requires application and user information, like the write operations.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void SendMail(string toAddress, string subject, string body)
        {
            // A data context is opened even for mail because UtilityComponent is built from one,
            // like every other component here.
            using (var dataLayer = new DalnoroEntities())
            using (var utilityComponent = new UtilityComponent(dataLayer, CreateSharedParameters()))
            {
                // Address, subject and body go to the component unchanged.
                utilityComponent.SendMail(toAddress, subject, body);
            }
        }

        #endregion

        #region .. EmpGrp ..

        /// <summary>
        /// تغییر گروه کد همکار
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpGrp> EmpGrpChangeGroupOfEmployee(DtoEmpGrp entity)
        {
            // No null check is made on the entity here; it is mapped straight to EmpGrp.
            using (var dataLayer = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dataLayer, CreateSharedParameters()))
            {
                // One EmpGrp goes in and a list comes back; the list the component returns is
                // mapped to DTOs as is.
                return Mapper.Map<List<EmpGrp>, List<DtoEmpGrp>>(
                    employeeComponent.EmpGrpChangeGroupOfEmployee(
                        Mapper.Map<DtoEmpGrp, EmpGrp>(entity)));
            }
        }

        #endregion

        #region .. Group ..

        /// <summary>
        /// به دست آوردن لیست گروه کد
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate)
        {
            // Group reads go through GroupComponent and follow the same predicate check, cast and
            // map pattern as the other list calls.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<Group>, List<DtoGroup>>(
                    groupComponent.GroupGetList(predicate.Cast<Group>()));
            }
        }

        #endregion

        #region .. DataFile ..

        /// <summary>
        /// به دست آوردن لیست فایل های داده
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoDataFile> DataFileGetList(ServicePredicateBuilder<DtoDataFile> predicate)
        {
            // Data-file reads use DataFileComponent with the same predicate check, cast and map
            // pattern.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var dataFileComponent = new DataFileComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<DataFile>, List<DtoDataFile>>(
                    dataFileComponent.DataFileGetList(predicate.Cast<DataFile>()));
            }
        }

        #endregion
    }
}

#endregion
