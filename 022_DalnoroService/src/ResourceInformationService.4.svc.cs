using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// حذف نمونه
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequired]
        public void SampleDelete(int sampleCode)
        {
            // Every operation opens its own context and component, and disposes them when the call
            // ends, so no state is kept between calls.
            using (var context = new DalnoroEntities())
            using (var component = new SampleComponent(context, GetSharedParameters()))
            {
                component.SampleDelete(sampleCode);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequired]
        public int SampleGetNextId()
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Asks the utility component for the next free value of the Code column in the
                // Sample table.
                return component.GetNextId<int>("Sample", "Code");
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequired]
        public bool SampleCheckIdExistent(int id)
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Checks the Code column of the Sample table, the same column SampleGetNextId
                // uses.
                return component.CheckIdExistent<int>("Sample", "Code", id);
            }
        }

        /// <summary>
        /// Builds one transfer object per stored sample and fills its entry list from the shift
        /// properties Sh1 to Sh60, in order, so index 0 holds Sh1 and index 59 holds Sh60. A null
        /// or empty input gives an empty list, never null.
        /// </summary>
        private static List<DtoSampleStandardFormat> ConvertSamplesToDtos(List<Sample> entities)
        {
            var result = new List<DtoSampleStandardFormat>();
            if (entities.IsCollectionNotNullOrEmpty())
            {
                foreach (var element in entities)
                {
                    var sample = Mapper.Instance.Map<Sample, DtoSampleStandardFormat>(element);
                    // The partition key always comes from the current user group's customer code,
                    // never from the stored entity.
                    sample.PartitionKey = AppSettingManager.CurrentUserGroupInformation.CustomerCode;
                    const string shPropertyPrefix = "Sh";
                    const int maximumShPropertyNumber = 60;
                    var sampleType = typeof(Sample);
                    // Every one of the 60 slots is read. A missing property also gives a null
                    // amount here, so it is rejected like a stored null rather than skipped.
                    for (var counter = 1; counter <= maximumShPropertyNumber; counter++)
                    {
                        var propertyInfo = sampleType.GetProperty(shPropertyPrefix + counter);
                        var amountValue = (short?)propertyInfo?.GetValue(element, null);
                        //for some reason the previous app version saving null value (instead of zero) for undefined shifts 
                        if (!amountValue.HasValue)
                        {
                            // One null shift value aborts the whole batch with a fault, so no
                            // partial result is returned. The message is formatted with the
                            // sample's EarlyCheckout value.
                            throw new OperationResultFaultException(OperationResultStatus.UnexpectedNullValueFromPersistentStorage, string.Format(ApplicationMessages.UnexpectedNullValueFromPersistentStorage, element.EarlyCheckout));
                        }
                        sample.SampleEntryItems.Add(amountValue.Value);
                    }
                    result.Add(sample);
                }
            }
            return result;
        }

        private static DtoSampleStandardFormat ConvertSampleToDto(Sample entity)
        {
            // Relies on the list version returning exactly one item for one input. First() throws
            // if that ever yields nothing.
            return ConvertSamplesToDtos(new List<Sample> { entity }).First();
        }

        /// <summary>
        /// Reverse of ConvertSamplesToDtos. Entry item i (zero-based) is written to property
        /// Sh(i+1). A null or empty input gives an empty list.
        /// </summary>
        private static List<Sample> ConvertDtosToSamples(List<DtoSampleStandardFormat> entities)
        {
            var result = new List<Sample>();
            if (entities.IsCollectionNotNullOrEmpty())
            {
                foreach (var element in entities)
                {
                    var sample = Mapper.Instance.Map<DtoSampleStandardFormat, Sample>(element);
                    // With no entry items, the shift properties keep whatever the mapper set on
                    // the sample.
                    if (element.SampleEntryItems.IsCollectionNotNullOrEmpty())
                    {
                        const string shPropertyPrefix = "Sh";
                        const int minimumShPropertyNumber = 1;
                        const int maximumShPropertyNumber = 60;
                        var sampleType = typeof(Sample);
                        // Writes stop at the shorter of 60 and the item count. For example, 10
                        // items fill Sh1 to Sh10 and leave Sh11 to Sh60 as mapped, while 70 items
                        // fill Sh1 to Sh60 and ignore the last 10.
                        for (var iterator = minimumShPropertyNumber;
                            iterator <= maximumShPropertyNumber &&
                            iterator <= element.SampleEntryItems.Count;
                            iterator++)
                        {
                            var nonNullablePropertyInfo = sampleType.GetProperty(shPropertyPrefix + iterator);
                            // A number with no matching Sh property is skipped, and its item is
                            // dropped.
                            if (nonNullablePropertyInfo == null)
                                continue;
                            nonNullablePropertyInfo.SetValue(
                                    sample, element.SampleEntryItems[iterator - minimumShPropertyNumber], null);
                        }
                    }
                    result.Add(sample);
                }
            }
            return result;
        }

        private static Sample ConvertDtoToSample(DtoSampleStandardFormat dto)
        {
            // Same one-in, one-out rule as ConvertSampleToDto. First() throws if the result is
            // empty.
            return ConvertDtosToSamples(new List<DtoSampleStandardFormat> { dto }).First();
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave)
        {
            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // The transfer list is mapped to entities before saving, and the component's
                // results are mapped back to transfer form.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversSaveBulk(Mapper.Instance.Map<List<DtoOver>, List<Over>>(overDataForSave)));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime)
        {
            // The predicate is checked before the context is created, so a null predicate fails
            // without opening a context.
            predicate.EnsureArgumentIsNotNull();

            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Both dates go through PersianAsGregorain before they reach the component, which
                // therefore receives the converted range.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversSaveBulk(predicate.Cast<EmployeeSummaryInformation>(), startDate.PersianAsGregorain(), endDate.PersianAsGregorain(), overTime, prevTime, bainTime, afterTime));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoOverDeleteInIntervalResult OversDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, bool isStatisticsOnly)
        {
            predicate.EnsureArgumentIsNotNull();

            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Only records of type Data are deleted. With isStatisticsOnly set, the same call
                // is still made and its statistics are returned.
                var initialResult = component.OversDeleteInInterval(predicate.Cast<EmployeeSummaryInformation>(), OverDataTypeEnumeration.Data, startDate.PersianAsGregorain(), endDate.PersianAsGregorain(), isStatisticsOnly);
                
                // Only the three statistics lists are copied into the result.
                var dtoResult = new DtoOverDeleteInIntervalResult();
                dtoResult.AddedItemsStatistics = initialResult.AddedItemsStatistics;
                dtoResult.DeletedItemsStatistics = initialResult.DeletedItemsStatistics;
                dtoResult.EditedItemsStatistics = initialResult.EditedItemsStatistics;
                
                return dtoResult;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        public void OversDeleteById(List<int> ids)
        {
            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Deletion by id is also limited to records of type Data.
                component.OversDeleteById(ids, OverDataTypeEnumeration.Data);
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveBulk(List<DtoOver> overDataForSave)
        {
            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Uses the out-of-work save path of the component instead of the overtime save.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversOutOfworkSaveBulk(Mapper.Instance.Map<List<DtoOver>, List<Over>>(overDataForSave)));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int outOfWork)
        {
            predicate.EnsureArgumentIsNotNull();

            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // The predicate and both converted dates apply one outOfWork value to every
                // matching employee.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversOutOfworkSaveBulk(predicate.Cast<EmployeeSummaryInformation>(), startDate.PersianAsGregorain(), endDate.PersianAsGregorain(), outOfWork));
            }
        }
    }
}
