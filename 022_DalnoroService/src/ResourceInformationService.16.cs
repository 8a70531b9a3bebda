namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using global::AutoMapper;
    using Dalnoro.Business.Dalnoro;
    using Dalnoro.Business.Dalnoro.Dto;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using Dalnoro.Common.Predicate;
    using Dalnoro.Data;
    using Dalnoro.SharedConcepts.Dto;
    using global::ServiceShared.WcfCustomization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel.Activation;
    using MD.PersianDateTime;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Dalnoro.Service.AutoMapper;

    public partial class ResourceInformationService : IResourceInformationService
    {
        /// <summary>
        /// Returns the stored status of one Persian calendar day for the given branches.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.Calendar)]
        [ApplicationAndUserInformationRequiredAttribute]
        public DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            PersianDateTime date;
            // Invalid year, month or day parts fail here, before any database context is opened.
            DtoConvertedHelper.CheckAndCreatePersianDateTime(out date, persianYear, persianMonth, persianDay);
            // The component is built on this context, so the nested usings dispose the component
            // first and the context after it.
            using (var dBContext = new DalnoroEntities())
            using (var calendarComponent = CalendarComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // The range starts and ends on the same date, so only that one day is read. With
                // several branch codes only the first returned entry decides the status, and the
                // rest are ignored.
                var dateFilter = calendarComponent.RetrieveStandardFormat(branchCodes, date, date).FirstOrDefault();

                if (dateFilter != null)
                {
                    return dateFilter.GetDayType();
                }
                else
                {
                    // A day with no calendar entry for these branches gives NotSet rather than an
                    // exception, so callers must handle NotSet as a normal result.
                    return DayStatusCalenEnumeration.NotSet;
                }
            }
        }

        /// <summary>
        /// Saves a batch of calendar entries and returns them as the component gives them back
        /// after the edit, mapped to DTOs again.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.Calendar)]
        [ApplicationAndUserInformationRequiredAttribute]
        public List<DtoCalendarStandardFormat> CalendarEdit(List<DtoCalendarStandardFormat> allCalendarEntries)
        {
            using (var dBContext = new DalnoroEntities())
            using (var calendarComponent = CalendarComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // DTOs are mapped to entities for the component, and the result is mapped back, so
                // both AutoMapper maps must exist for this pair of types.
                return AutoMapperProvider.MapperProvider.Map<List<DtoCalendarStandardFormat>>(calendarComponent.BulkEdit(AutoMapperProvider.MapperProvider.Map<List<DtoCalendarStandardFormat>, List<CalendarStandardFormat>>(allCalendarEntries)));
            }
        }

        /// <summary>
        /// Sets one day's status for the given items. How the items are read depends on updateType,
        /// which is passed through unchanged.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.Calendar)]
        [ApplicationAndUserInformationRequiredAttribute]
        public void CalendarChangeStatusOfSpecificDay(List<int> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType)
        {
            using (var dBContext = new DalnoroEntities())
            using (var calendarComponent = CalendarComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // The incoming DateTime is turned into a Persian date here, because the component
                // works only with Persian dates.
                calendarComponent.ChangeTypeOfSpecificDay(updateableItems, date.ToPersian(), dayStatus, updateType);
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoHospitalProductivity> HospitalProductivityBulkEdit(List<DtoHospitalProductivity> allEntities)
        {
            // Null input is rejected before a database context is created, so a bad call never
            // opens a connection.
            if (allEntities == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // Mapped to entities, edited as one batch, then mapped back so the caller sees the
                // values as they are after the edit.
                return AutoMapperProvider.MapperProvider.Map<List<DtoHospitalProductivity>>(hospitalProductivityComponent.BulkEdit(AutoMapperProvider.MapperProvider.Map<List<HospitalProductivity>>(allEntities)));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [PersianTextRequiredAttribute]
        [ApplicationAndUserInformationRequiredAttribute]
        public DtoHospitalProductivity HospitalProductivityEdit(DtoHospitalProductivity entity)
        {
            // Null input is rejected before any database work starts.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // Returns the edited record as the component returns it, which can differ from the
                // input.
                return AutoMapperProvider.MapperProvider.Map<DtoHospitalProductivity>(hospitalProductivityComponent.Edit(AutoMapperProvider.MapperProvider.Map<HospitalProductivity>(entity)));
            }
        }

        /// <summary>
        /// - Get list of hospital Productivity based on given predicate
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoHospitalProductivity> HospitalProductivityGetList(ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // Cast turns the DTO predicate into one over the HospitalProductivity entity, so
                // filters must name members that exist on both types.
                return AutoMapperProvider.MapperProvider.Map<List<DtoHospitalProductivity>>(hospitalProductivityComponent.RetrieveList(predicate.Cast<HospitalProductivity>()));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoHospitalProductivitySummaryInformation> HospitalProductivitySummaryInformationGetList(ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            // The predicate is validated before the context is opened, so a bad predicate costs no
            // database round trip.
            predicate.Validate();

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // Runs the same query as HospitalProductivityGetList but maps each record to the
                // summary DTO instead of the full one.
                return AutoMapperProvider.MapperProvider.Map<List<DtoHospitalProductivitySummaryInformation>>(hospitalProductivityComponent.RetrieveList(predicate.Cast<HospitalProductivity>()));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public int HospitalProductivityGetCount(ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                    // Uses the same cast predicate as the list methods, so the count covers the
                    // same filtered records.
                    return hospitalProductivityComponent.RetrieveCount(predicate.Cast<HospitalProductivity>());
                }
        }

        /// <summary>
        /// Works out productivity for one Persian year across all branches.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvity(int yearPersian)
        {
            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // Uses the overload without a branch code, so the result is not limited to any
                // branch.
                return AutoMapperProvider.MapperProvider.Map<List<DtoYearlyHospitalProductivity>>(hospitalProductivityComponent.CaculateYearProductvty(yearPersian));
            }
        }

        /// <summary>
        /// Works out productivity for one Persian year, limited to a single branch.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvityForBranch(int yearPersian, int branchCode)
        {
            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = HospitalProductivityComponent.CreateInstance(dBContext, GetSharedParameters()))
            {
                // The branch code is passed straight to the component, which applies the branch
                // limit.
                return AutoMapperProvider.MapperProvider.Map<List<DtoYearlyHospitalProductivity>>(hospitalProductivityComponent.CaculateYearProductvty(yearPersian, branchCode));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoSampleStandardFormat> SampleGetList(ServicePredicateBuilder<DtoSample> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Samples use the ConvertSamplesToDtos helper instead of AutoMapper, so any change
                // to the sample shape has to be made in those helpers as well.
                return ConvertSamplesToDtos(sampleComponent.SearchSample(predicate.Cast<Sample>()));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public int SampleGetCount(ServicePredicateBuilder<DtoSample> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Counts with the same cast predicate that SampleGetList uses.
                return sampleComponent.SearchSampleCount(predicate.Cast<Sample>());
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.CreateNew, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public DtoSampleStandardFormat SampleAdd(DtoSampleStandardFormat entity)
        {
            // Null input is rejected before a database context is created.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Returns the sample as stored by the component, converted back, so values set
                // during the add show up in the reply.
                return ConvertSampleToDto(sampleComponent.Add(ConvertDtoToSample(entity)));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public DtoSampleStandardFormat SampleEdit(DtoSampleStandardFormat entity)
        {
            // Null input is rejected before any database work starts.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Converted with the same helpers as SampleAdd, so the add and edit replies have
                // the same shape.
                return ConvertSampleToDto(sampleComponent.Edit(ConvertDtoToSample(entity)));
            }
        }
    }
}
