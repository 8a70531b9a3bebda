/*
 * Converts shift records between the Dto types and the New types by copying properties one at a
 * time into freshly created objects. Shift parts, rest parts and overtime entries go from Dto to
 * New, summaries go from New to Dto together with their nested collections, and hp shifts go both
 * ways. Each list mapper returns a new list: empty when the helper reports the input null or
 * empty, otherwise holding one mapped item per non-null element, in input order. The single-item
 * overloads wrap their argument in a one-element list and reuse the list mapper. No state is
 * shared, so the methods can be called in any order.
 */
namespace Dalnoro.Service.HelperClasses
{
    using System.Collections.Generic;
    using System.Linq;
    using Dalnoro.Common;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.SharedConcepts.Dto;

    /// <summary>
    /// convertor dto
    /// </summary>
    public static partial class DtoConvertor
    {
        #region Public Methods and Operators

        /// <summary>
        /// The map dto shift part to shift part.
        /// </summary>
        /// <param name="entities">
        /// The entity
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> Dalnoro.ServiceShared.Dto.Dalnoro.NewShiftPart].
        /// </returns>
        public static List<NewShiftPart> MapDtoShiftPartToShiftPart(List<DtoShiftPart> entities)
        {
            // The result list is created before the input check so that callers get an empty list
            // rather than null, and can enumerate it without a null test.
            var shifts = new List<NewShiftPart>();

            // The early return on null or empty input skips the loop; an empty list is the same
            // result the loop would produce for an empty input.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return shifts;
            }

            foreach (var dtoShift in entities)
            {
                // Null elements are skipped, so the output can be shorter than the input. For
                // example, three inputs with the middle one null give two parts, holding the first
                // and third in that order.
                if (dtoShift != null)
                {
                    var s = new NewShiftPart();

                    // Every value is copied straight across with no conversion or range check, so
                    // hours, minutes and seconds keep whatever values the Dto held.
                    s.Delay = dtoShift.Delay;
                    s.EarlyLeaveOff = dtoShift.EarlyLeaveOff;
                    s.EndHour = dtoShift.EndHour;
                    s.EndMinute = dtoShift.EndMinute;
                    s.EndSecond = dtoShift.EndSecond;
                    s.ExtraTime = dtoShift.ExtraTime;
                    s.HpShiftId = dtoShift.HpShiftId;
                    s.ShiftPartIndex = dtoShift.ShiftPartIndex;
                    s.ShiftPartType = dtoShift.ShiftPartType;
                    s.StartHour = dtoShift.StartHour;
                    s.StartMinute = dtoShift.StartMinute;
                    s.StartSecond = dtoShift.StartSecond;

                    shifts.Add(s);
                }
            }

            return shifts;
        }

        /// <summary>
        /// The map dto shift rest part to shift rest part.
        /// </summary>
        /// <param name="entities">
        /// The entity list.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> Dalnoro.ServiceShared.Dto.Dalnoro.NewShiftRestPart].
        /// </returns>
        public static List<NewShiftRestPart> MapDtoShiftRestPartToShiftRestPart(List<DtoShiftRestPart> entities)
        {
            // This follows the same empty-list-instead-of-null rule as the shift part mapper.
            var shiftrests = new List<NewShiftRestPart>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return shiftrests;
            }

            foreach (var dtoShiftrest in entities)
            {
                // A null rest part is dropped rather than mapped, so list positions in the result
                // need not match positions in the input.
                if (dtoShiftrest != null)
                {
                    var s = new NewShiftRestPart();

                    s.DailyOffdayType = dtoShiftrest.DailyOffdayType;
                    s.EndHour = dtoShiftrest.EndHour;
                    s.EndMinute = dtoShiftrest.EndMinute;
                    // The source properties here are EndSeconds and StartSeconds, which differ in
                    // name from the target's EndSecond and StartSecond. Renaming either side means
                    // updating this pairing by hand.
                    s.EndSecond = dtoShiftrest.EndSeconds;
                    s.HpShiftId = dtoShiftrest.HpShiftId;
                    s.StartHour = dtoShiftrest.StartHour;
                    s.StartMinute = dtoShiftrest.StartMinute;
                    s.StartSecond = dtoShiftrest.StartSeconds;

                    shiftrests.Add(s);
                }
            }

            return shiftrests;
        }

        /// <summary>
        /// The map dto shift over time to shift over time.
        /// </summary>
        /// <param name="entities">
        /// The entity
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> Dalnoro.ServiceShared.Dto.Dalnoro.NewShiftOverTime].
        /// </returns>
        public static List<NewShiftOverTime> MapDtoShiftOverTimeToShiftOverTime(List<DtoShiftOverTime> entities)
        {
            var shiftOverTimes = new List<NewShiftOverTime>();

            // A null or empty overtime list yields an empty list, so the summary mapper never
            // receives null from this direction.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return shiftOverTimes;
            }

            foreach (var dtoShiftOverTime in entities)
            {
                // Only non-null overtime entries are mapped; a null entry leaves no placeholder in
                // the result.
                if (dtoShiftOverTime != null)
                {
                    var sh = new NewShiftOverTime();
                    // AcceptableFrom and AcceptableTo are copied as given alongside the start and
                    // end time fields, with no check that they fit inside that range.
                    sh.AcceptableFrom = dtoShiftOverTime.AcceptableFrom;
                    sh.AcceptableTo = dtoShiftOverTime.AcceptableTo;
                    sh.EndHour = dtoShiftOverTime.EndHour;
                    sh.EndMinute = dtoShiftOverTime.EndMinute;
                    sh.EndSecond = dtoShiftOverTime.EndSecond;
                    sh.HpShiftId = dtoShiftOverTime.HpShiftId;
                    sh.StartHour = dtoShiftOverTime.StartHour;
                    sh.StartMinute = dtoShiftOverTime.StartMinute;
                    sh.StartSecond = dtoShiftOverTime.StartSecond;

                    shiftOverTimes.Add(sh);
                }
            }

            return shiftOverTimes;
        }

        /// <summary>
        /// The map shift summary to dto shift summary.
        /// </summary>
        /// <param name="entities">
        /// The entity
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation].
        /// </returns>
        public static List<DtoShiftSummaryInformation> MapShiftSummaryToDtoShiftSummary(
            List<NewShiftSummaryInfo> entities)
        {
            // This is also the worker behind the single-summary overload, which passes it a
            // one-element list.
            var lst = new List<DtoShiftSummaryInformation>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return lst;
            }

            foreach (var shiftSummaryInfo in entities)
            {
                // Null summaries are skipped, so the single-item overload relies on this loop
                // mapping its one non-null argument to get exactly one result.
                if (shiftSummaryInfo != null)
                {
                    var dtoInfo = new DtoShiftSummaryInformation();

                    // Only flat values are copied here; the three nested collections are handled
                    // separately below.
                    dtoInfo.CloseToCenter = shiftSummaryInfo.CloseToCenter;
                    dtoInfo.DailyOffTypeId = shiftSummaryInfo.DailyOffTypeId;
                    dtoInfo.Description = shiftSummaryInfo.Description;
                    dtoInfo.DisplayOrder = shiftSummaryInfo.DisplayOrder;
                    dtoInfo.EmployeeId = shiftSummaryInfo.EmployeeId;
                    dtoInfo.HoldOverLastMonth = shiftSummaryInfo.HoldOverLastMonth;
                    dtoInfo.HpShiftId = shiftSummaryInfo.HpShiftId;
                    dtoInfo.OwghAccOtHoliday = shiftSummaryInfo.OwghAccOtHoliday;
                    dtoInfo.OwgHrs = shiftSummaryInfo.OwgHrs;
                    dtoInfo.PersianDate = shiftSummaryInfo.PersianDate;
                    dtoInfo.ProjectType = shiftSummaryInfo.ProjectType;
                    dtoInfo.UndoneHrsAbsDly = shiftSummaryInfo.UndoneHrsAbsDly;
                    dtoInfo.UndoneHrsLeverage = shiftSummaryInfo.UndoneHrsLeverage;
                    dtoInfo.UndoneHrsMis = shiftSummaryInfo.UndoneHrsMis;

                    // Child parts are converted only when there is something to convert. Otherwise
                    // DtoShiftParts stays as the new DtoShiftSummaryInformation left it, rather
                    // than being set to a mapped empty list.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftSummaryInfo.Shiftparts))
                    {
                        dtoInfo.DtoShiftParts = MapShiftPartToDtoShiftPart(shiftSummaryInfo.Shiftparts);
                    }

                    // Rest parts follow the same rule: for an empty or null source,
                    // DtoShiftRestParts is not assigned at all.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftSummaryInfo.Shiftrestparts))
                    {
                        dtoInfo.DtoShiftRestParts = MapShiftRestPartToDtoShiftRestPart(
                            shiftSummaryInfo.Shiftrestparts);
                    }

                    // Overtime records follow the same rule. A summary with parts but no overtime
                    // entries therefore gets DtoShiftParts set and DtoShiftOverTimes left
                    // untouched.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftSummaryInfo.Shiftovtimerecs))
                    {
                        dtoInfo.DtoShiftOverTimes = MapShiftOverTimeToDtoShiftOverTime(
                            shiftSummaryInfo.Shiftovtimerecs);
                    }

                    // The summary is added only after its child collections are attached, so each
                    // returned item is complete.
                    lst.Add(dtoInfo);
                }
            }

            return lst;
        }

        /// <summary>
        /// The map shift summary to dto shift summary.
        /// </summary>
        /// <param name="entity">
        /// The entity
        /// </param>
        /// <returns>
        /// The Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation.
        /// </returns>
        public static DtoShiftSummaryInformation MapShiftSummaryToDtoShiftSummary(NewShiftSummaryInfo entity)
        {
            // A null argument returns null here, unlike the list overload, which returns an empty
            // list for null input.
            if (entity == null)
            {
                return null;
            }

            // Wrapping the argument in a list keeps a single copy of the property mapping, so a
            // field added in the list version also reaches this overload.
            var ls = new List<NewShiftSummaryInfo>();
            ls.Add(entity);

            // The list holds one non-null entry, so FirstOrDefault returns its mapped summary.
            return MapShiftSummaryToDtoShiftSummary(ls).FirstOrDefault();
        }

        /// <summary>
        /// The map hp shift to dto hp shift list.
        /// </summary>
        /// <param name="entities">
        /// The entity
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> Dalnoro.SharedConcepts.Dto.DtoHpShift].
        /// </returns>
        public static List<DtoHpShift> MapHpShiftToDtoHpShift(List<NewHpShift> entities)
        {
            // Maps hp shifts from New to Dto. MapDtoHpShiftToHpShift copies the same eleven
            // properties in the opposite direction.
            var hps = new List<DtoHpShift>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return hps;
            }

            foreach (var newHpShift in entities)
            {
                // Null hp shifts are dropped, so the result can hold fewer items than the input.
                if (newHpShift != null)
                {
                    var dtoHpShift = new DtoHpShift();

                    // These assignments mirror those in MapDtoHpShiftToHpShift. A property added
                    // to one direction but not the other would be lost on a round trip through
                    // both mappers.
                    dtoHpShift.AcceptedHomineNum = newHpShift.AcceptedHomineNum;
                    dtoHpShift.Description = newHpShift.Description;
                    dtoHpShift.DisplayOrder = newHpShift.DisplayOrder;
                    dtoHpShift.HpShiftCode = newHpShift.HpShiftCode;
                    dtoHpShift.HpShiftId = newHpShift.HpShiftId;
                    dtoHpShift.NoPair = newHpShift.NoPair;
                    dtoHpShift.NotDelay = newHpShift.NotDelay;
                    dtoHpShift.OwghOption = newHpShift.OwghOption;
                    dtoHpShift.ProjectType = newHpShift.ProjectType;
                    dtoHpShift.ShiftType = newHpShift.ShiftType;
                    dtoHpShift.TotalObligatoryHour = newHpShift.TotalObligatoryHour;

                    hps.Add(dtoHpShift);
                }
            }

            return hps;
        }

        /// <summary>
        /// The map hp shift to dto hp shift.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        /// <returns>
        /// The Dalnoro.SharedConcepts.Dto.DtoHpShift.
        /// </returns>
        public static DtoHpShift MapHpShiftToDtoHpShift(NewHpShift entity)
        {
            // Null input gives null rather than an empty or default DtoHpShift.
            if (entity == null)
            {
                return null;
            }

            // Delegating to the list overload keeps the property copy in one place.
            var ls = new List<NewHpShift>();
            ls.Add(entity);

            // With one non-null element in the list, FirstOrDefault yields that element's mapped
            // DtoHpShift.
            return MapHpShiftToDtoHpShift(ls).FirstOrDefault();
        }

        /// <summary>
        /// The map dto hp shift to hp shift.
        /// </summary>
        /// <param name="entities">
        /// The entity.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> Dalnoro.ServiceShared.Dto.Dalnoro.NewHpShift].
        /// </returns>
        public static List<NewHpShift> MapDtoHpShiftToHpShift(List<DtoHpShift> entities)
        {
            var hps = new List<NewHpShift>();

            // Returns an empty list instead of null for null or empty input, matching the other
            // list mappers.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return hps;
            }

            foreach (var dtoHpShift in entities)
            {
                // A null DtoHpShift is skipped instead of producing an empty NewHpShift.
                if (dtoHpShift != null)
                {
                    var newHpShift = new NewHpShift();

                    // These are the same eleven properties as in MapHpShiftToDtoHpShift, so
                    // mapping an hp shift to Dto and back gives a NewHpShift with equal property
                    // values.
                    newHpShift.AcceptedHomineNum = dtoHpShift.AcceptedHomineNum;
                    newHpShift.Description = dtoHpShift.Description;
                    newHpShift.DisplayOrder = dtoHpShift.DisplayOrder;
                    newHpShift.HpShiftCode = dtoHpShift.HpShiftCode;
                    newHpShift.HpShiftId = dtoHpShift.HpShiftId;
                    newHpShift.NoPair = dtoHpShift.NoPair;
                    newHpShift.NotDelay = dtoHpShift.NotDelay;
                    newHpShift.OwghOption = dtoHpShift.OwghOption;
                    newHpShift.ProjectType = dtoHpShift.ProjectType;
                    newHpShift.ShiftType = dtoHpShift.ShiftType;
                    newHpShift.TotalObligatoryHour = dtoHpShift.TotalObligatoryHour;

                    hps.Add(newHpShift);
                }
            }

            return hps;
        }

        /// <summary>
        /// The map dto hp shift to hp shift.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        /// <returns>
        /// The Dalnoro.ServiceShared.Dto.Dalnoro.NewHpShift.
        /// </returns>
        public static NewHpShift MapDtoHpShiftToHpShift(DtoHpShift entity)
        {
            // Returns null for a null argument, which differs from the list overload's empty-list
            // result.
            if (entity == null)
            {
                return null;
            }

            // Wraps the single item so the list overload performs the mapping.
            var ls = new List<DtoHpShift>();
            ls.Add(entity);

            // The one non-null item maps to one result, which FirstOrDefault returns.
            return MapDtoHpShiftToHpShift(ls).FirstOrDefault();
        }

        #endregion Public Methods and Operators
    }
}
