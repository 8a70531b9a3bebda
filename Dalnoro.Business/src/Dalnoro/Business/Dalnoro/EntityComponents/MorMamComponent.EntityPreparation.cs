/*
 * Prepares Mor_Mam records for saving and reads their logs. Two copy helpers pass a reject list of
 * field names to two extension calls, so listed fields are left out. NormalizeEntity and
 * InitializeNewEntity fill type, standard-date, timestamp and owner fields, and the two stamp
 * helpers set Issue_Date to today's Persian date. Two private row classes compute values from
 * stored integers on first access and cache them. Dispose uses the isBusy flag so that it runs
 * only once.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        /// <summary>
        /// Builds the log source from this component's Entities and login user, then applies the
        /// predicate. ToList runs the query at once, so the result does not depend on the context
        /// later.
        /// </summary>
        public List<LogMorMam> GetMorMamLogs(ServicePredicateBuilder<LogMorMam> predicate)
        {
            return GetMorMamQueryable(GetLogMorMamSource(this.Entities, this.DalnoroLoginUserJson), predicate).ToList();
        }

        private static void CopyAllExceptIssueDateAndBranch(Mor_Mam loginParamEmpMorMam, Mor_Mam changedMorMam)
        {
            // The base reject list gets Issue_Date and BranchCode added, and that same list goes
            // to both calls below, so neither call touches these two fields.
            var rejectList = GetBasePropertyListToReject();

            rejectList.Add("Issue_Date");
            rejectList.Add("BranchCode");
            //overwrite values
            changedMorMam.WriteStandardDateTimeToOriginalFieldsWithException(rejectList);
            changedMorMam.OverWriteValuesWithExceptionList(loginParamEmpMorMam, rejectList);
        }

        private static void CopyAllExceptDateAndTypeFields(Mor_Mam loginParamEmpMorMam, Mor_Mam changedMorMam)
        {
            // Like the helper above, but E_Date, E_DateStandard, Type and Inc_Type are also
            // excluded from both calls.
            var rejectList = GetBasePropertyListToReject();

            rejectList.Add("E_Date");
            rejectList.Add("E_DateStandard");
            rejectList.Add("Issue_Date");
            rejectList.Add("Type");
            rejectList.Add("Inc_Type");
            rejectList.Add("BranchCode");
            //overwrite values
            changedMorMam.WriteStandardDateTimeToOriginalFieldsWithException(rejectList);
            changedMorMam.OverWriteValuesWithExceptionList(loginParamEmpMorMam, rejectList);
        }

        private void NormalizeEntity(Mor_Mam changedMorMam)
        {
            if (string.IsNullOrWhiteSpace(changedMorMam.Mor_MamNote))
                changedMorMam.Mor_MamNote = string.Empty;

            // Inc_Type is kept only for the CSalaryPreT type and cleared for every other type.
            if (changedMorMam.Type != (short) MorMamBaseTypeEnumeration.CSalaryPreT)
                changedMorMam.Inc_Type = null;

            // This runs after the clearing step above, so the fixed subtype it sets for
            // CHelpAssignmentLeave is not wiped out by it.
            if (changedMorMam.Type == (short) MorMamBaseTypeEnumeration.CHelpAssignmentLeave)
                changedMorMam.Inc_Type = (short) HelpAssignmentLeaveSubTypeEnumeration.JebranMorkhasi;

            changedMorMam.S_DateStandard = changedMorMam.S_Date.ToStandardDateTime();

            // When E_Date is null, E_DateStandard is left as it was rather than cleared.
            if (changedMorMam.E_Date.HasValue)
                changedMorMam.E_DateStandard = changedMorMam.E_Date.Value.ToStandardDateTime();

            changedMorMam.LastModifyDate = DateTime.Now;
            var dalnoroLoginUserJsonPartyId = this.DalnoroLoginUserJson.DalnoroPartyId;
            // DalnoroPartyId is nullable, so .Value throws InvalidOperationException when the
            // login user has no party id.
            changedMorMam.DalnoroPartyId = dalnoroLoginUserJsonPartyId.Value;
        }

        private void InitializeNewEntity(Mor_Mam newMorMam)
        {
            // A new record always starts Active and has no end date, whatever the caller passed
            // in.
            newMorMam.E_Date = null;
            newMorMam.E_DateStandard = null;
            newMorMam.S_TimeInMinutes = newMorMam.S_Time.ConvertTimeToMinutes();
            newMorMam.Status = (short) MorMamStatusEnumeration.Active;

            if (string.IsNullOrWhiteSpace(newMorMam.Mor_MamNote))
                newMorMam.Mor_MamNote = string.Empty;

            // Any Inc_Type other than Daily or Hourly, including null, is replaced by a half-day
            // value based on the start time. For example, an S_Time at or after MidDayTime gives
            // SecondHalf, and an earlier time gives FirstHalf.
            if (newMorMam.Inc_Type != IncTypeEnumeration.Daily && newMorMam.Inc_Type != IncTypeEnumeration.Hourly)
            {
                if (newMorMam.S_Time >= AttendanceTimes.MidDayTime)
                    newMorMam.Inc_Type = (short) IncTypeEnumeration.SecondHalf;
                else
                    newMorMam.Inc_Type = (short) IncTypeEnumeration.FirstHalf;
            }

            newMorMam.S_DateStandard = newMorMam.S_Date.ToStandardDateTime();
            newMorMam.LastModifyDate = DateTime.Now;
            var dalnoroLoginUserJsonPartyId = this.DalnoroLoginUserJson.DalnoroPartyId;
            newMorMam.DalnoroPartyId = dalnoroLoginUserJsonPartyId.Value;
        }

        private static void StampPersianDate(Mor_Mam changedMorMam)
        {
            // ToShortDateInt stores today's Persian calendar date as an integer. The standard-date
            // write then uses the StringListHolder.Items exceptions.
            changedMorMam.Issue_Date = PersianDateTime.Today.ToShortDateInt();

            changedMorMam.WriteStandardDateTimeToOriginalFieldsWithException(StringListHolder.Items);
        }

        private static void StampPersianDateVariant(Mor_Mam changedMorMam)
        {
            // Does the same two steps as StampPersianDate.
            changedMorMam.Issue_Date = PersianDateTime.Today.ToShortDateInt();

            changedMorMam.WriteStandardDateTimeToOriginalFieldsWithException(StringListHolder.Items);
        }

        protected override void Dispose(bool disposing)
        {
            // A second call returns early, so base.Dispose runs only once.
            if (isBusy)
                return;

            isBusy = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds employee card settings from storage and exposes the short and int codes as enums.
        /// </summary>
        private sealed class CardKind
        {
            private int? kasrEsthMinutes;
            private int? mazadTimeMinutes;

            public int Emp_No { get; set; }

            public int? Grp_No { get; set; }

            public short Is_Uniq { get; set; }

            public short Kasr_EsthType { get; set; }

            public int Kasr_Esth { get; set; }

            public int Emp_Type { get; set; }

            public int Mazad_TimeR { get; set; }

            public bool IsShiftEmployee
            {
                get { return Emp_Type == (int) EmployeeTypeEnumeration.Shift; }
            }

            public short Ez_Type { get; set; }

            public KasrEsthTypeEnumeration KasrEsthTypeEnum
            {
                get { return (KasrEsthTypeEnumeration) Kasr_EsthType; }
            }

            public IsUniqueEnumeration IsUniqueEnum
            {
                get { return (IsUniqueEnumeration) Is_Uniq; }
            }

            /// <summary>
            /// Converted on first read and then cached. If Kasr_Esth is changed after that read,
            /// this property still returns the old minutes.
            /// </summary>
            public int KasrEsthMinutes
            {
                get
                {
                    if (!kasrEsthMinutes.HasValue)
                        kasrEsthMinutes = Kasr_Esth.ConvertTimeToMinutes();
                    return kasrEsthMinutes.Value;
                }
            }

            /// <summary>
            /// Uses the same one-time caching as KasrEsthMinutes, so it can also go stale if
            /// Mazad_TimeR changes.
            /// </summary>
            public int MazadTimeMinutes
            {
                get
                {
                    if (!mazadTimeMinutes.HasValue)
                        mazadTimeMinutes = Mazad_TimeR.ConvertTimeToMinutes();
                    return mazadTimeMinutes.Value;
                }
            }

            public EzTypeEmployeeEnumeration EzTypeEnum
            {
                get { return (EzTypeEmployeeEnumeration) Ez_Type; }
            }
        }

        /// <summary>
        /// One log row. Its integer dates are parsed into PersianDateTime only when first asked
        /// for.
        /// </summary>
        private sealed class MorMamLogRow
        {
            private PersianDateTime? startDatePersian;
            private PersianDateTime? endDatePersian;

            public long RefNumber { get; set; }

            public int Emp_No { get; set; }

            public int S_Date { get; set; }

            public int? E_Date { get; set; }

            public int Type { get; set; }

            public PersianDateTime StartDatePersian
            {
                get
                {
                    if (!startDatePersian.HasValue)
                        startDatePersian = PersianDateTime.Parse(S_Date);
                    return startDatePersian.Value;
                }
            }

            /// <summary>
            /// When E_Date is null nothing is cached, so each read checks again and returns null.
            /// </summary>
            public PersianDateTime? EndDatePersian
            {
                get
                {
                    if (!endDatePersian.HasValue)
                    {
                        var endDate = E_Date;
                        if (endDate.HasValue)
                            endDatePersian = PersianDateTime.Parse(endDate.Value);
                    }
                    return endDatePersian;
                }
            }
        }
    }
}
