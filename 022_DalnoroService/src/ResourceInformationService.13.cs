using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region 3 Operations For Group

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(ServicePredicateBuilder<DtoGroup> predicate)
        {
            // A null predicate is refused as a fault rather than read as "all groups".
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // The context and component last only for this call; the list is fully mapped before
            // they are disposed.
            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {

                //تبدیل لیست وحدت به لیست دی تی او <- لیست موجودیت های وحدت
                var entities = AutoMapperProvider.MapperProvider
                    //تبدیل موجودیت به دی تی او
                    .Map<List<Group>, List<DtoGroupSummaryInformation>>(component.GetList(predicate.Cast<Group>()));

                return entities;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int GroupGetCount(ServicePredicateBuilder<DtoGroup> predicate)
        {
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // The count uses the same predicate cast as the list calls, so count and list
                // match for one filter.
                return component.GetCount(predicate.Cast<Group>());
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<short> GroupGetListForGroupNumber(ServicePredicateBuilder<DtoGroup> predicate)
        {
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // ایجاد یک پریدیکیت که حتما هم گروه مورد نظر و هم گروه هایی که برای 
            //جابجایی ناوگان در آنها برنامه ریخته می شود ، در نتیجه کوئری وجود داشته باشند
            predicate.PairWith(gp => gp.Type == GroupDefinition.ShiftToFleet)
            .Or()
            .PairWith(gp => gp.Type == GroupDefinition.ProductionReview)
            .Or()
            .PairWith(gp => gp.Type == GroupDefinition.ProductionPlanning)
            .Or()
            .PairWith(gp => gp.Type == GroupDefinition.ProductionOperations);

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                var result = component.GetListForGroupNumber(predicate.Cast<Group>());

                return result;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoGroup GroupAdd(DtoGroup entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // Checked before a context is opened, so invalid input never reaches the data layer.
            entity.ValidateProperties();

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // Maps the DTO to an entity, adds it, and maps the stored entity back so the
                // caller sees the values as saved.
                return AutoMapperProvider.MapperProvider.Map<Group, DtoGroup>(component.Add(AutoMapperProvider.MapperProvider.Map<DtoGroup, Group>(entity)));

            }
        }//DtoGroup GroupAdd()

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoGroup GroupEdit(DtoGroup entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            entity.ValidateProperties();

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // Same round trip as GroupAdd, but through Edit.
                return AutoMapperProvider.MapperProvider.Map<Group, DtoGroup>(component.Edit(AutoMapperProvider.MapperProvider.Map<DtoGroup, Group>(entity)));
            }
        }//DtoGroup GroupEdit()



        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Group)]
        public void GroupDelete(short groupNumber)
        {
            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // A delete with no null check; groupNumber is a value type and is handed straight
                // to the component.
                component.Delete(groupNumber);
            }
        }//void GroupDelete()


        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        public short GroupGetNextGroupNumber()
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Next free Grp_No from the Groups table; the value is read here and not reserved,
                // so two callers can get the same number.
                return component.GetNextId<short>("Groups", "Grp_No");
            }
        } //short GroupGetNextGroupNumber()

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        public bool GroupCheckIdExistent(short id)
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Checks Grp_No in Groups directly, apart from the group component's filters.
                return component.CheckIdExistent<short>("Groups", "Grp_No", id);
            }
        } //bool GroupCheckIdExistent()

        #endregion

        #region قبلا در سرویس منابع 
        #region GetCycleProgram CRUD

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoGroupCycleProgram GroupEditCycleProgram(DtoGroupCycleProgram entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // The mapped entity is changed further below, so the shift slots sent by the client
            // win over anything the mapper set.
            var entityGroup = AutoMapperProvider.MapperProvider.Map<DtoGroupCycleProgram, Group>(entity);

            #region Copy the values of list to entity group shift
            // Slots are only overwritten when ids were sent; a null or empty ShiftsIds leaves
            // whatever the mapper put on entityGroup.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(entity.ShiftsIds))
            {
                //در واقع ما شماره شیفت را داشتیم در سرویس گیرنده و اینجا فقط ان را در 
                //در اینجا فقط همان منقدار جایگزین لیست میکنیم
                var entityGroupShiftPropertiesInfo = typeof(Group);

                int count = 1;
                // Copies at most 16 slots, Sh1..Sh16, and never more than ShiftsIds holds; e.g. 5
                // ids fill Sh1..Sh5 and leave Sh6..Sh16 as mapped. ShiftsIds[count - 1] fills
                // property Sh{count}, so list order is cycle order.
                while (count <= 16 && count <= entity.ShiftsIds.Count)
                {
                    var matchedPropertyInfo = entityGroupShiftPropertiesInfo.GetProperty("Sh" + count.ToString());

                    // A slot name that Group does not declare is skipped quietly, so the id at
                    // that position is dropped without an error.
                    if (matchedPropertyInfo != null)
                        matchedPropertyInfo.SetValue(entityGroup, entity.ShiftsIds[count - 1]);

                    count += 1;
                }
            }
            #endregion

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                var groups = new List<Group>();
                // Edit returns one group; it is wrapped in a list only to reuse the shared
                // converter, so the result is that group's cycle program or null if the converter
                // returns nothing.
                groups.Add(component.Edit(entityGroup));

                return ConvertGroupsToCyclePrograms(groups)
                    .FirstOrDefault(); //single record would be fetched
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoGroupCycleProgram> GroupGetListForCycleProgram(ServicePredicateBuilder<DtoGroup> predicate)
        {
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                return ConvertGroupsToCyclePrograms(component.GetList(predicate.Cast<Group>()));
            }
        }

        private static List<DtoGroupCycleProgram> ConvertGroupsToCyclePrograms(List<Group> groups)
        {
            var entities = new List<DtoGroupCycleProgram>();

            // Null or empty input gives an empty list, never null.
            if (CollectionHelper.IsCollectionNullOrEmpty(groups))
                return entities;

            foreach (var gp in groups)
            {
                var dto = AutoMapperProvider.MapperProvider.Map<Group, DtoGroupCycleProgram>(gp);

                // Every converted item carries the same employer details from StaticValues.
                dto.EmployerDetails = StaticValues.Employer;

                // A group without ShiftsNumber is still returned, with no shift ids added to it.
                if (gp.ShiftsNumber.HasValue)
                {
                    var groupTypeInfo = typeof(Group);

                    // Reads exactly ShiftsNumber slots, Sh1..Sh{ShiftsNumber}, in order; a group
                    // with ShiftsNumber 3 yields ShiftsIds of Sh1, Sh2, Sh3, and slots past that
                    // count are ignored even if set.
                    for (int count = 1; count <= gp.ShiftsNumber.Value; count++)
                    {
                        var matchedPropertyInfo = groupTypeInfo.GetProperty("Sh" + count.ToString());
                        // A slot name that Group does not declare is read as null and so fails the
                        // same way as an empty slot.
                        var shiftNumber = (short?)(matchedPropertyInfo == null ? null : matchedPropertyInfo.GetValue(gp, null));

                        // Every slot within ShiftsNumber must hold a shift; one empty slot fails
                        // the whole call, not just this group, and the fault names the group
                        // number.
                        if (!shiftNumber.HasValue)
                            throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid,
                                string.Format(ServiceMessages.ShiftOfGroupIsNotDefined, gp.GroupNumber));

                        dto.ShiftsIds.Add(shiftNumber.Value);
                    } // records for
                }

                entities.Add(dto);
            }

            return entities;
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, List<DtoDateInterval> intervals)
        {
            // No null check on intervals; it goes to GetWorkProgram as given.
            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // The work program is built by the component for the given date ranges and only
                // mapped to its DTO here.
                return AutoMapperProvider.MapperProvider.Map<WorkDataGroupWorkProgram, DtoWorkDataGroupWorkProgram>(component.GetWorkProgram(groupNumber, intervals));
            }
        }
        #endregion GetCycleProgram CRUD
        #endregion قبلا در سرویس منابع
    } // class ResourceInformationService


} // namespace Dalnoro.Service
