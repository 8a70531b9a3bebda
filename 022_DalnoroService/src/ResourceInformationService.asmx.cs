namespace Dalnoro.Service
{
    #region Namespace

    using global::AutoMapper;
    using Business.Dalnoro.EntityComponents;
    using Common.Predicate;
    using Data;
    using global::ServiceShared.WcfCustomization;
    using MD.PersianDateTime;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroDefinitions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {

        #region [- Shift -]

        /// <summary>
        /// گرفتن تعداد
        /// </summary>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public int ShiftGetCount(ServicePredicateBuilder<DtoShift> predicate)
        {
            // Checked before Cast, because calling Cast on a null predicate would throw a
            // NullReferenceException instead of the typed argument error.
            if (predicate == null) throw Error.ArgumentNull(OperationResultStatus.ShiftGetCountPredicateIsNull);

            using (var context = new DalnoroEntities())
            {
                // The nested usings dispose the component first, then the context it was given, so
                // the component never outlives its context.
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // Cast turns the DTO-typed predicate into one over the Shift entity, so
                    // filters written against DtoShift members must map onto Shift members.
                    return cmp.ShiftGetCount(predicate.Cast<Shift>());
                }
            }
        }

        /// <summary>
        /// گرفتن اطلاعات روزانه شیفت
        /// </summary>
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime)
        {
            // Built directly over Shift, so no Cast is needed. It matches on the number alone, and
            // shiftNumber is a value type, so no null check is needed.
            var predicate = new ServicePredicateBuilder<Shift>();
            predicate.And(shift => shift.Shift_No == shiftNumber);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    var workDataShiftDayRelatedInfo =
                        cmp.ShiftGetDayRelatedInfo(predicate, dateTime.Date).FirstOrDefault();

                    return Mapper.Map<Business.Dalnoro.Dto.WorkDataShiftDayRelatedInfo, DtoWorkDataShiftDayRelatedInfo>(
                        workDataShiftDayRelatedInfo);
                }
            }
        }

        /// <summary>
        /// ShiftGetListForShiftNumber
        /// </summary>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<short> ShiftGetListForShiftNumber(ServicePredicateBuilder<DtoShift> predicate)
        {
            // As in ShiftGetCount, this fails fast with a specific status before Cast can
            // dereference null.
            if (predicate == null) throw Error.ArgumentNull(OperationResultStatus.ShiftGetListForShiftNumberPredicateIsNull);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    return cmp.ShiftGetListForShiftNumber(predicate.Cast<Shift>());
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Add, LogEverything = true)]
        public DtoShift ShiftAdd(DtoShift entity)
        {
            // Rejects null before mapping, so the mapper never gets a null DTO to turn into an
            // entity.
            if (entity == null) throw Error.ArgumentNull(OperationResultStatus.ShiftAddEntityIsNull);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // The DTO is mapped to an entity and stored, and the stored entity is mapped
                    // back. The caller therefore sees any values the component filled in, not just
                    // its own input.
                    return Mapper.Map<Shift, DtoShift>(cmp.ShiftAdd(Mapper.Map<DtoShift, Shift>(entity)));
                }
            }
        }

        /// <summary>
        /// ShiftEdit
        /// </summary>
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Edit, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoShift ShiftEdit(DtoShift entity)
        {
            if (entity == null) throw Error.ArgumentNull(OperationResultStatus.ShiftEditEntityIsNull);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // Round-trips the same way as ShiftAdd, so the returned DTO reflects the
                    // edited entity.
                    return Mapper.Map<Shift, DtoShift>(cmp.ShiftEdit(Mapper.Map<DtoShift, Shift>(entity)));
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Edit, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // Both numbers and the flag are passed through unchanged. The rules for
                    // renumbering and deactivating live in ShiftComponent.
                    cmp.ShiftChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift);
                }
            }
        }

        /// <summary>
        /// Deletes the shift if valid.
        /// </summary>
        /// <param name="shiftNumber">The shift number.</param>
        /// <returns>An instance of DtoShiftDependancy category.</returns>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Delete, LogEverything = true)]
        public DtoShiftDependancy ShiftDelete(short shiftNumber)
        {

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // The component's dependency result is mapped back, so the caller learns what
                    // still refers to the shift.
                    return Mapper.Map<Business.Dalnoro.Dto.ShiftDependancy, DtoShiftDependancy>(cmp.ShiftDelete(shiftNumber));
                }
            }
        }

        /// <summary>
        /// گرفتن شماره شیفت بعدی
        /// </summary>
        /// <returns>شماره شیفت بعدی</returns>
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public short ShiftGetNextShiftNumber()
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new UtilityComponent(context, GetSharedParameters()))
                {
                    // The table and column are named by strings. Renaming either in the store
                    // breaks this call at run time, not at compile time.
                    return cmp.GetNextId<short>("Shifts", "Shift_No");
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public bool ShiftCheckIdExistent(short id)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new UtilityComponent(context, GetSharedParameters()))
                {
                    // This uses the same string names as ShiftGetNextShiftNumber and must be kept
                    // in step with them.
                    return cmp.CheckIdExistent<short>("Shifts", "Shift_No", id);
                }
            }
        }

        #endregion [- Shift -]

        #region [- TimeSheet -]

        /// <summary>
        /// قرائت شيت زماني خروجي اکسل
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = true, LogResponse = false, LogExecutionTime = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public byte[] GetTimeSheetExcel(ServicePredicateBuilder<DtoEmployee> predicate,
            DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config,
            DtoCalculationSummaryStatusExcelInfo excelInfo)
        {
            // The DTO config is copied field by field into the business type. A null config throws
            // a NullReferenceException here. LoadType is cast by numeric value, so both enums must
            // keep the same numbering.
            var myConfig = new Business.Dalnoro.Dto.DataOrganizerConfiguration(config.ProjectCode,
                config.Machine,
                config.Terminal,
                config.TerminalType,
                config.PersonalCode,
                (Business.Dalnoro.Dto.LoadTypeEnumeration)config.LoadType,
                config.RecalculateWorkData);

            // Both inputs are built before this method opens its own context, so they do not
            // depend on that context staying open.
            var myWorkDataDtos = BuildEmployeeWorkInfoList(predicate, startDate, endDate, myConfig);
            // This takes the original DTO config, not myConfig, so changes to the conversion above
            // do not reach it.
            var sumOfShiftType = this.GetSumOfShiftType(predicate, startDate, endDate, config);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // The response is not logged, so the returned workbook bytes stay out of the
                    // log, while the request and execution time are logged.
                    return cmp.GetTimeSheetExcel(myWorkDataDtos, sumOfShiftType, excelInfo);
                }
            }
        }

        #endregion [- TimeSheet -]

        #region [- Calendar -]

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.SpecialOccasions, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes , DateTime startDate, DateTime endDate)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new CalendarComponent(context, GetSharedParameters()))
                {
                    // ToList runs the query while the context is still open. A deferred query
                    // enumerated by the mapper after disposal would fail.
                    var items = cmp.CalendarGetWithInterval(branchCodes, startDate, endDate).ToList();

                    return Mapper.Map<List<Business.Dalnoro.Dto.CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(items);
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.SpecialOccasions, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes ,int persianYear, int persianMonth)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new CalendarComponent(context, GetSharedParameters()))
                {
                    // The range runs from day 1 of the Persian month to its last day. For example,
                    // a 30-day month gives days 1 to 30, with both ends included.
                    var startDate = new PersianDateTime(persianYear, persianMonth, 1);
                    // The day count comes from DateHelper, so months of 29, 30 and 31 days are all
                    // covered.
                    var endDate = new PersianDateTime(persianYear, persianMonth, DateHelper.GetMonthDayCount(persianYear, persianMonth));

                    // The same interval query as CalendarGetWithInterval, only with bounds worked
                    // out from the Persian month.
                    var items = cmp.CalendarGetWithInterval(branchCodes, startDate, endDate).ToList();

                    return Mapper.Map<List<Business.Dalnoro.Dto.CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(items);
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.SpecialOccasions, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new CalendarComponent(context, GetSharedParameters()))
                {
                    // The whole Persian year is covered from its first day to its last, so a leap
                    // year's extra day is included by DateHelper and not counted here.
                    var startDate = DateHelper.GetFirstDayOfPersianYear(persianYear);
                    var endDate = DateHelper.GetLastDayOfPersianYear(persianYear);

                    // Materialized before disposal for the same reason as in
                    // CalendarGetWithInterval.
                    var items = cmp.CalendarGetWithInterval(branchCodes, startDate, endDate).ToList();

                    return Mapper.Map<List<Business.Dalnoro.Dto.CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(items);
                }
            }
        }

        #endregion [- Calendar -]
    }
}
