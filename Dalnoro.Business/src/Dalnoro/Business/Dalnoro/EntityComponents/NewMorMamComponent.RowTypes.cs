/*
 * Defines two private row types for NewMorMamComponent: an employee profile that exposes raw short
 * and int columns as enums and day numbers, and an entry that turns integer start and end dates
 * into PersianDateTime values. Derived properties are computed on first read and cached in private
 * fields, so the raw setters must be filled before any derived property is read, because later
 * changes are not reflected.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;

namespace Dalnoro.Business.Dalnoro.EntityComponents 
{
    
    public partial class NewMorMamComponent : NewBaseComponent
    {
        private sealed class EmployeeProfile
        {
            private int? startDayCache;
            private int? endDayCache;

            public long EmpNo { get; set; }

            public short? GrpNo { get; set; }

            public short Is_Uniq { get; set; }

            public short Kasr_EsthType { get; set; }

            public int Kasr_Esth { get; set; }

            public int Emp_Type { get; set; }

            public int Mazad_TimeR { get; set; }

            public bool IsPermanent
            {
                // Only an Emp_Type of 1 counts as permanent; every other value, including 0, does
                // not.
                get { return Emp_Type == 1; }
            }

            public short Ez_Type { get; set; }

            public KasrEsthTypeEnumeration KasrEsthKind
            {
                // A plain cast with no range check, so a stored value with no matching enum member
                // passes through unchanged; the same holds for IsUniqueKind and EzTypeKind.
                get { return (KasrEsthTypeEnumeration)Kasr_EsthType; }
            }

            public IsUniqueEnumeration IsUniqueKind
            {
                get { return (IsUniqueEnumeration)Is_Uniq; }
            }

            /// <summary>
            /// Copied from Kasr_Esth on first read and then kept, so setting Kasr_Esth afterwards
            /// does not change StartDay.
            /// </summary>
            public int StartDay
            {
                get
                {
                    if (!startDayCache.HasValue)
                        startDayCache = Kasr_Esth;
                    return startDayCache.Value;
                }
            }

            /// <summary>
            /// Copied from Mazad_TimeR on first read and then kept in the same way as StartDay.
            /// </summary>
            public int EndDay
            {
                get
                {
                    if (!endDayCache.HasValue)
                        endDayCache = Mazad_TimeR;
                    return endDayCache.Value;
                }
            }

            public EzTypeEmployeeEnumeration EzTypeKind
            {
                get { return (EzTypeEmployeeEnumeration)Ez_Type; }
            }
        }

        private sealed class MorMamEntry
        {
            private PersianDateTime? startDateCache;
            private PersianDateTime? endDateCache;

            public long RefNumber { get; set; }

            public long Emp_No { get; set; }

            public int S_Date { get; set; }

            public int? E_Date { get; set; }

            public int Type { get; set; }

            public PersianDateTime StartDate
            {
                get
                {
                    // Parse runs only on the first read, so a later change to S_Date is not picked
                    // up.
                    if (!startDateCache.HasValue)
                        startDateCache = PersianDateTime.Parse(S_Date);
                    return startDateCache.Value;
                }
            }

            public PersianDateTime? EndDate
            {
                get
                {
                    // While E_Date is null nothing is cached, so each read checks again and
                    // returns null. Once a date is parsed, it stays cached even if E_Date changes.
                    if (!endDateCache.HasValue)
                    {
                        var eDate = E_Date;
                        if (eDate.HasValue)
                            endDateCache = PersianDateTime.Parse(E_Date.Value);
                    }
                    return endDateCache;
                }
            }
        }
    }
}
