using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region Shift

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoShift> ShiftGetList(ServicePredicateBuilder<DtoShift> predicate)
        {
            if (predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.ErrorInvalidPredicateBuilder);

            // The context is created per call and disposed after the component, so no entity state
            // survives between requests.
            using (var dalnoroEntities = new DalnoroEntities())
            {
                // The component is disposed before the context, in reverse order of creation. The
                // shared parameters are built fresh on every call.
                using (var shiftComponent = new ShiftComponent(dalnoroEntities, CreateSharedParameters()))
                    return Mapper.Map<List<DtoShift>>(shiftComponent.GetList(predicate.Cast<Shift>()));
            }
        }

        #endregion

        #region EmployeeCard
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate,
            List<CardNumberEnumeration> cards)
        {
            // Unlike the other list methods, a missing predicate here returns null instead of
            // throwing. Callers must handle a null result.
            if (predicate == null)
            {
                return null;
            }
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var engine = new CalculationEngineComponent(dalnoroEntities, CreateSharedParameters()))
                    return engine.CalculateKarkerdDailyWithCertificateWithoutReturn(predicate.Cast<EmployeeSummaryInformation>(), startDate.Date, endDate.Date,cards);
            }
        }

        #endregion

        #region Software And Packages Information

        /// <summary>
        /// This builds the feature switches from cached flags only. It needs no database context
        /// and carries no user-information attribute, so it can be called before a user is known.
        /// </summary>
        public DtoSoftwareInformation GetSoftwareInformation()
        {
            var dto = new DtoSoftwareInformation();
            dto.EnablePasswordFieldForEmployee(CacheComponent.IsPasswordEnabled);
            dto.EnableStartDateField(CacheComponent.IsDateRestricted);
            dto.EnableEnterExitGates(CacheComponent.ModernAssistance3);
            dto.EnableEditableCalendar(CacheComponent.ModernAssistance4);
            dto.EnableShiftCountField(CacheComponent.ModernAssistance5);
            dto.EnableProjectField(CacheComponent.ModernAssistance6);
            dto.EnableBranchField(CacheComponent.ModernAssistance7);
            dto.EnableNationalCodeField(CacheComponent.IntegrationModule2);
            dto.EnableInsuranceNumberField(CacheComponent.IntegrationModule3);
            // Month editing depends on two flags together: whether the previous month is open, and
            // whether recalculating an open month is permitted.
            dto.EnableEditMonth(CacheComponent.IsPreviousMonthOpen, CacheComponent.HasOpenMontReCalculatePermission);
            dto.ExportToExecl(CacheComponent.ExportToExecl);
            dto.ShowForboddenReportStatus(CacheComponent.InsertForbiddenReportStatus);
            return dto;
        }

        #endregion

        #region SMS

        [ApplicationAndUserInformationRequired]
        public List<DtoShortMessageSendResult> SendMessage(List<DtoShortMessage> messages)
        {
            using (var shortMessageComponent = new ShortMessageComponent(CreateSharedParameters()))
                return shortMessageComponent.SendMessage(messages);
        }

        [ApplicationAndUserInformationRequired]
        public void SendSms(List<DtoShortMessageContent> shortMessageContents)
        {
            using (var shortMessageComponent = new ShortMessageComponent(CreateSharedParameters()))
                shortMessageComponent.SendSms(shortMessageContents);
        }

        #endregion

        #region Online Service

        public void CheckSubscriptionCode(string subscriptionCode)
        {
        }

        #endregion

        #region Message

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMessage> MessageGetList(ServicePredicateBuilder<DtoMessage> predicate, bool GetUnread = true)
        {
            if (predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.ErrorInvalidPredicateBuilder);

            // GetUnread narrows the criteria to messages whose ReadDate equals an empty value,
            // i.e. not yet read.
            if (GetUnread)
            {
                var criteria = predicate.GetCriteria();
                criteria = criteria.And<DateTime?>(x => x.ReadDate, OperatorEnum.EqualTo, string.Empty);

            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                {
                    // Entities are mapped to DTOs while the context is still open, so lazy-loaded
                    // members resolve before disposal.
                    var result = Mapper.Map<List<DtoMessage>>(messageComponent.GetList(predicate.Cast<Message>()));

                    // An empty or null list is returned as is, with no cache access.
                    if (CollectionHelper.IsCollectionNullOrEmpty(result))
                    {
                        return result;
                    }

                    // Messages without a sender number keep their SenderName as mapped and are
                    // left out of the name lookup.
                    var empNo = result.Where(p => p.SenderEmployeeNumber != null).Select(p => p.SenderEmployeeNumber);
                    // If no message has a sender, the cache is not touched.
                    if (CollectionHelper.IsCollectionNullOrEmpty(empNo))
                    {
                        return result;
                    }

                    var cache = DalnoroCacheManager.Create();
                    // The cache is filtered against empNo, which is a deferred query over result.
                    // Only sender numbers that actually occur are fetched, so one cache lookup
                    // covers all messages.
                    var emps = cache.Select<EmployeeCache>(p => empNo.Contains(p.Emp_No));

                    // Every message with a sender number must match exactly one cached employee.
                    // Single throws if the cache holds none or more than one entry for that
                    // number, and the whole call then fails.
                    result.Where(p => p.SenderEmployeeNumber != null).ToList().ForEach(p => p.SenderName = emps.Where(m => m.Emp_No == p.SenderEmployeeNumber).Single().EmployeeName);

                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int MessageGetCount(ServicePredicateBuilder<DtoMessage> predicate)
        {
            if (predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.ErrorInvalidPredicateBuilder);

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    return messageComponent.GetCount(predicate.Cast<Message>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMessage MessageAdd(DtoMessage entity)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    return Mapper.Map<Message, DtoMessage>(messageComponent.Add(Mapper.Map<Message>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public void MarkMessageAsRead(long messageId)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    messageComponent.MarkMessageAsRead(messageId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void MessageDelete(long messageId)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    messageComponent.MessageDelete(messageId);
            }
        }
        #endregion



        #region Check Hozour

        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeHozour> EmployeeCheckHozour(List<int> employeeNumbers, DateTime date)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var calculationEngine = new CalculationEngineComponent(dalnoroEntities, CreateSharedParameters()))
                    return calculationEngine.EmployeeCheckHozour(employeeNumbers, date.Date);
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoEmployeePersentAbsentCount EmployeeCheckHozourCount(List<int> employeeNumbers, DateTime date)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var calculationEngine = new CalculationEngineComponent(dalnoroEntities, CreateSharedParameters()))
                    return calculationEngine.EmployeeCheckHozourCount(employeeNumbers, date.Date);
            }
        }

        #endregion


    }
}
