/*
 * Exposes message, part-time and Radeh operations as thin service wrappers over business
 * components. Each call checks its input where the code does so, then opens a fresh
 * DalnoroEntities context and hands it, together with GetSharedParameters(), to a
 * MessageComponent, PartTimeComponent or RadehComponent. Results are converted between entities
 * and DTOs through the shared AutoMapper provider. No state is kept between calls, because the
 * context and the component live only for one method call. The message list also fills in employee
 * names from the cached employee collection.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using Dalnoro.Common;
using System.Data.Entity;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{

    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Casts the DTO predicate to Message, loads the matching messages and maps them to DTOs.
        /// Then, for each message that carries a UniversalEmp_No, it fills UniversalEmp_Name from
        /// the employee cache.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Message)]
        [PersianTextRequired]
        public List<DtoMessage> MessageGetList(ServicePredicateBuilder<DtoMessage> predicate
            , bool GetUnread = true)
        {
            // A null predicate is rejected with InvalidInputData before any database context is
            // opened.
            if (predicate == null)
                throw new ServiceException(OperationResultStatus.InvalidInputData);

            if (GetUnread)
            {
                var cr = predicate.Cast<DtoMessage>();
                cr = cr.And<DateTime?>(x => x.ReadDate, OperatorEnum.Equal, string.Empty);
            }
            // The nested usings dispose the component first and then the context, so all querying
            // and mapping must finish inside this block.
            using (var karadb = new DalnoroEntities())
            {
                using (var cls = new MessageComponent(karadb, GetSharedParameters()))
                {
                    // This mapped list is the value returned on all three return paths below,
                    // whether or not names were filled in.
                    var lst = AutoMapperProvider.MapperProvider.Map<List<Message>, List<DtoMessage>>(cls.MessageGetList(predicate.Cast<Message>()));
                    // A null or empty result is returned as is, which skips the cache lookup.
                    if (CollectionHelper.IsCollectionNullOrEmpty(lst))
                        return lst;

                    // This is a deferred query, so it is evaluated again each time it is
                    // enumerated: in the emptiness check and inside the cache filter.
                    var univemps = lst.Where(a => a.UniversalEmp_No != null).Select(b => b.UniversalEmp_No);
                    // If no message has a universal employee number, there are no names to look
                    // up.
                    if (CollectionHelper.IsCollectionNullOrEmpty(univemps))
                        return lst;

                    // A single cache query fetches every EmployeeCache entry whose Emp_No is among
                    // the collected numbers, rather than one lookup per message.
                    var cched = DalnoroCacheManager.DefaultInstance.GetCachedEntityCollection<EmployeeCache>(a => univemps.Contains(a.Emp_No));
                    // Each message with a number gets the FullName of the first cached employee
                    // with that Emp_No, or null if none is cached. For example, two messages with
                    // number 17 both receive the same name.
                    lst.Where(a => a.UniversalEmp_No != null).ToList().ForEach(b => b.UniversalEmp_Name = cched.Where(c => c.Emp_No == b.UniversalEmp_No).Select(c => c.FullName).FirstOrDefault());

                    return lst;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Message)]
        [PersianTextRequired]
        public int MessageGetCount(ServicePredicateBuilder<DtoMessage> predicate)
        {
            // The same null check as the list call, so a missing predicate fails fast.
            if (predicate == null)
                throw new ServiceException(OperationResultStatus.InvalidInputData);

            using (var karadb = new DalnoroEntities())
            {
                using (var cls = new MessageComponent(karadb, GetSharedParameters()))
                {
                    // The count is computed by the component against the cast Message predicate,
                    // so no DTO mapping is needed.
                    return cls.MessageGetCount(predicate.Cast<Message>());
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Message)]
        [PersianTextRequired]
        public DtoMessage MessageAdd(DtoMessage entity)
        {
            using (var karadb = new DalnoroEntities())
            {
                using (var cls = new MessageComponent(karadb, GetSharedParameters()))
                {
                    // The DTO is mapped to a Message and passed to MessageSend. The entity it
                    // returns is mapped back, so the caller sees any values the component set.
                    return AutoMapperProvider.MapperProvider.Map<Message, DtoMessage>(cls.MessageSend(AutoMapperProvider.MapperProvider.Map<DtoMessage, Message>(entity)));
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Message)]
        public void MarkMessageAsRead(long messageId)
        {
            using (var karadb = new DalnoroEntities())
            using (var cls = new MessageComponent(karadb, GetSharedParameters()))
            {
                // The message is identified only by its id, and the caller gets nothing back.
                cls.MarkMessageAsRead(messageId);
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Message)]
        public void MessageDelete(long messageId)
        {
            using (var karadb = new DalnoroEntities())
            using (var cls = new MessageComponent(karadb, GetSharedParameters()))
            {
                // Removal is delegated to the component by id.
                cls.MessageDelete(messageId);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoPartTime PartTimeSave(DtoPartTime entity)
        {
            // A null entity is rejected before its Id is read below.
            if (entity == null)
                throw new ServiceException(OperationResultStatus.InvalidInputData);

            using (var karadb = new DalnoroEntities())
            using (var cls = new PartTimeComponent(karadb, GetSharedParameters()))
            {
                // An Id greater than zero is treated as an existing record and goes to Edit, while
                // zero or a negative Id goes to Add. For example, Id 5 is edited and Id 0 is
                // added. Either result is mapped back to DtoPartTime.
                return AutoMapperProvider.MapperProvider.Map<PartTime, DtoPartTime>((entity.Id > 0) ? cls.Edit(AutoMapperProvider.MapperProvider.Map<DtoPartTime, PartTime>(entity))
                        : cls.Add(AutoMapperProvider.MapperProvider.Map<DtoPartTime, PartTime>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public void PartTimeDelete(int id)
        {
            using (var karadb = new DalnoroEntities())
            using (var cls = new PartTimeComponent(karadb, GetSharedParameters()))
            {
                // Removal is delegated to the component by id, with nothing returned.
                cls.Delete(id);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPartTime> PartTimeGetList(ServicePredicateBuilder<DtoPartTime> predicate)
        {
            using (var karadb = new DalnoroEntities())
            using (var cls = new PartTimeComponent(karadb, GetSharedParameters()))
            {
                // The DTO predicate is cast to PartTime for the query, and the resulting entity
                // list is mapped to DTOs.
                return AutoMapperProvider.MapperProvider.Map<List<PartTime>, List<DtoPartTime>>(cls.PartTimeGetList(predicate.Cast<PartTime>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int PartTimeGetCount(ServicePredicateBuilder<DtoPartTime> predicate)
        {
            if (predicate == null)
                throw new ServiceException(OperationResultStatus.InvalidInputData);

            using (var karadb = new DalnoroEntities())
            using (var cls = new PartTimeComponent(karadb, GetSharedParameters()))
            {
                // The count is computed by the component against the cast PartTime predicate.
                return cls.PartTimeGetCount(predicate.Cast<PartTime>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPartTimeKarkard> PartTimeKarkerd(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, int persianMonth)
        {
            using (var karadb = new DalnoroEntities())
            using (var cls = new PartTimeComponent(karadb, GetSharedParameters()))
            {
                // The employee predicate is cast to ViewEmployee, and the year and month are
                // passed to the component unchanged.
                var lst = cls.PartTimeKarkerd(predicate.Cast<ViewEmployee>(), persianYear, persianMonth);
                return AutoMapperProvider.MapperProvider.Map<List<PartTimeKarkard>, List<DtoPartTimeKarkard>>(lst);
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Radeh)]
        [PersianTextRequired]
        public List<DtoRadeh> RadehGetList(ServicePredicateBuilder<DtoRadeh> predicate)
        {
            if (predicate == null)
                throw new ServiceException(OperationResultStatus.InvalidInputData);

            using (var karadb = new DalnoroEntities())
            using (var cls = new RadehComponent(karadb, GetSharedParameters()))
            {
                // The predicate is cast to Radeh for the component, and the entities are mapped to
                // DtoRadeh before the context is disposed.
                return AutoMapperProvider.MapperProvider.Map<List<Radeh>, List<DtoRadeh>>(cls.RadehGetList(predicate.Cast<Radeh>()));
            }
        }
    }
}
