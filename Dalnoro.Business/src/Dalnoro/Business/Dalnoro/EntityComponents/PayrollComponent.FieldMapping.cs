/*
 * Supports payroll field mapping. GetMappedProperties uses reflection to pick a fixed, ordered set
 * of twenty properties from the type behind PartTimeTypeHandle, and FormatField turns one value
 * into a column followed by the branch's delimiter. The property picks go through the shared
 * CharPredicateCache.Instance, whose methods serve as reusable predicates and selectors over
 * branch configs, cached employees, payroll records, branch cards, characters and properties.
 * PayrollRecord holds the four identifiers those record selectors read. Dispose lets its body run
 * once, then defers to the base component.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.IO.Compression;
using ServiceShared.HelperAndUtilities;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Transactions;
using Dalnoro.Business.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        #region Private Concepts

        static PropertyInfo[] GetMappedProperties()
        {
            // GetProperties with no binding flags returns only public properties, so each
            // predicate below can match only a public member of that type.
            var allPropertys = Type.GetTypeFromHandle(PartTimeTypeHandle.GetTypeHandle()).GetProperties();

            // First throws InvalidOperationException when nothing matches, so a missing property
            // fails the whole call instead of yielding a shorter array; IsEmpNoProperty matches
            // the name "Emp_No" exactly and case-sensitively.
            var Emp_No = allPropertys.First(CharPredicateCache.Instance.IsEmpNoProperty);
            var Year = allPropertys.First(CharPredicateCache.Instance.IsYearProperty);
            var Month = allPropertys.First(CharPredicateCache.Instance.IsMonthProperty);
            var Movazaf = allPropertys.First(CharPredicateCache.Instance.IsMovazafProperty);
            var Sabet = allPropertys.First(CharPredicateCache.Instance.IsSabetProperty);
            var Hozoor = allPropertys.First(CharPredicateCache.Instance.IsHozoorProperty);
            var RMam = allPropertys.First(CharPredicateCache.Instance.IsRMamProperty);
            var RMor = allPropertys.First(CharPredicateCache.Instance.IsRMorProperty);
            var RBh = allPropertys.First(CharPredicateCache.Instance.IsRBhProperty);
            var SMam = allPropertys.First(CharPredicateCache.Instance.IsSMamProperty);
            var SMor = allPropertys.First(CharPredicateCache.Instance.IsSMorProperty);
            var SBh = allPropertys.First(CharPredicateCache.Instance.IsSBhProperty);
            var Breakfast = allPropertys.First(CharPredicateCache.Instance.IsBreakfastProperty);
            var Lunch = allPropertys.First(CharPredicateCache.Instance.IsLunchProperty);
            var Diner = allPropertys.First(CharPredicateCache.Instance.IsDinerProperty);
            var Karkard = allPropertys.First(CharPredicateCache.Instance.IsKarkardProperty);
            var R2TMam = allPropertys.First(CharPredicateCache.Instance.IsR2TMamProperty);
            var R2TMor = allPropertys.First(CharPredicateCache.Instance.IsR2TMorProperty);
            var EzafeT = allPropertys.First(CharPredicateCache.Instance.IsEzafeTProperty);
            var Mazad = allPropertys.First(CharPredicateCache.Instance.IsMazadProperty);

            // This list fixes each position: index 0 is Emp_No, 1 Year, 2 Month, 3 Movazaf, and so
            // on up to Mazad at 19, so reordering entries moves every later field.
            return new PropertyInfo[]
            {
                Emp_No, Year, Month,
                Movazaf, Sabet, Hozoor,
                RMam, RMor, RBh,
                SMam, SMor, SBh,
                Breakfast, Lunch, Diner,
                Karkard,
                R2TMam, R2TMor,
                EzafeT, Mazad
            };
        }

        /// <summary>
        /// Builds one output column: the value is first passed to PadStartByWithDigit or left as
        /// is, depending on the branch's PayWorthlessZeroEnumeration, and the branch's delimiter is
        /// then appended.
        /// </summary>
        static string FormatField(string data, BranchConfig branchConfig,
            int budgetCodeLength, bool isWrapData)
        {
            StringBuilder temp = new StringBuilder();
            // No asks for '0' as the fill character, Yes asks for a space, and any other enum
            // value appends data unchanged, ignoring budgetCodeLength.
            switch (branchConfig.PayWorthlessZeroEnumeration)
            {
                case PayWorthlessZeroEnumeration.No:
                {
                    temp.Append(data.PadStartByWithDigit(budgetCodeLength, '0'));
                    break;
                }
                case PayWorthlessZeroEnumeration.Yes:
                {
                    temp.Append(data.PadStartByWithDigit(budgetCodeLength, ' '));
                    break;
                }
                default:
                {
                    temp.Append(data);
                    break;
                }
            }

            // The switch has no default, so a delimiter type other than Whitespace or letter
            // appends nothing and the column runs straight into the next one.
            switch (branchConfig.PayFieldDelimeterTypeEnumeration)
            {
                case PayFieldDelimeterTypeEnumeration.Whitespace:
                {
                    temp.Append("\t");
                    break;
                }
                case PayFieldDelimeterTypeEnumeration.letter:
                {
                    // A null or empty PayLetterDelimeter falls back to a tab, so letter mode never
                    // produces an empty separator.
                    temp.Append(string.IsNullOrEmpty(branchConfig.PayLetterDelimeter)
                        ? "\t"
                        : branchConfig.PayLetterDelimeter);
                    break;
                }
            }

            return temp.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so base.Dispose runs only on the first call.
            if (isDisposed)
                return;

            // The flag is set before base.Dispose, so a nested call made during base disposal also
            // returns early.
            isDisposed = true;
            
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Carries the employee number, personnel number, branch code and employee type code read
        /// by the SelectRecord methods of CharPredicateCache; Pers_No is the only long.
        /// </summary>
        private sealed class PayrollRecord
        {
            public int Emp_No { get; set; }

            public long Pers_No { get; set; }

            public int BranchCode { get; set; }

            public int Emp_TypeCode { get; set; }
        }

        [Serializable]
        private sealed partial class CharPredicateCache
        {
            /// <summary>
            /// Created once by the static constructor and shared by every caller, including
            /// GetMappedProperties.
            /// </summary>
            public static readonly CharPredicateCache Instance;

            /// <summary>
            /// Public, static and writable delegate fields whose signatures fit the instance
            /// methods below, for example BranchIdSelector fits SelectBranchId and IdentityLong
            /// fits ReturnLong. Any value stored here is shared across the whole process.
            /// </summary>
            public static Func<BranchConfig, int> BranchIdSelector;
            public static Func<EmployeeCache, int> EmployeeCodeSelector;
            public static Func<EmployeeCache, int> EmployeeNumberSelector;
            public static Func<PayrollRecord, int> RecordEmpNoSelector;
            public static Func<PayrollRecord, int> RecordBranchCodeSelector;
            public static Func<PayrollRecord, int> RecordEmpTypeCodeSelector;
            public static Func<PayrollRecord, long> RecordPersNoSelector;
            public static Func<PayrollRecord, int> RecordEmpNoSelector2;
            public static Func<PayrollRecord, int> RecordEmpNoSelector3;
            public static Func<PayrollRecord, int> RecordEmpNoSelector4;
            public static Func<PayrollRecord, int> RecordEmpNoSelector5;
            public static Func<PayrollRecord, int> RecordEmpNoSelector6;
            public static Func<BranchCard, bool> BranchCardFilter;
            public static Func<char, bool> CombinationalOperatorFilter;
            public static Func<long, long> IdentityLong;
            public static Func<PropertyInfo, bool> EmpNoPropertyPredicate;
            public static Func<PropertyInfo, bool> PersNoPropertyPredicate;
            public static Func<PropertyInfo, bool> BranchCodePropertyPredicate;
            public static Func<PropertyInfo, bool> EmpTypeCodePropertyPredicate;
            public static Func<PropertyInfo, bool> SabetPropertyPredicate;
            public static Func<PropertyInfo, bool> HozoorPropertyPredicate;
            public static Func<PropertyInfo, bool> RMamPropertyPredicate;
            public static Func<PropertyInfo, bool> RMorPropertyPredicate;
            public static Func<PropertyInfo, bool> RBhPropertyPredicate;
            public static Func<PropertyInfo, bool> SMamPropertyPredicate;
            public static Func<PropertyInfo, bool> SMorPropertyPredicate;
            public static Func<PropertyInfo, bool> SBhPropertyPredicate;
            public static Func<PropertyInfo, bool> BreakfastPropertyPredicate;
            public static Func<PropertyInfo, bool> LunchPropertyPredicate;
            public static Func<PropertyInfo, bool> DinerPropertyPredicate;
            public static Func<PropertyInfo, bool> KarkardPropertyPredicate;
            public static Func<PropertyInfo, bool> NamePropertyPredicate;
            public static Func<PropertyInfo, bool> R2TMorPropertyPredicate;
            public static Func<PropertyInfo, bool> EzafeTPropertyPredicate;
            public static Func<PropertyInfo, bool> MazadPropertyPredicate;

            /// <summary>
            /// The CLR runs a static constructor once, before the first access to any static
            /// member, so Instance is set before any use.
            /// </summary>
            static CharPredicateCache()
            {
                Instance = new CharPredicateCache();
            }

            internal int SelectBranchId(BranchConfig branchConfig)
            {
                return branchConfig.BranchId;
            }

            /// <summary>
            /// Returns Emp_No, which is the same value SelectEmployeeNumber returns.
            /// </summary>
            internal int SelectEmployeeCode(EmployeeCache employee)
            {
                return employee.Emp_No;
            }

            internal int SelectEmployeeNumber(EmployeeCache employee)
            {
                return employee.Emp_No;
            }

            /// <summary>
            /// SelectRecordEmpNo and SelectRecordEmpNo2 through SelectRecordEmpNo6 all return the
            /// same Emp_No, so any one of them can stand in for another.
            /// </summary>
            internal int SelectRecordEmpNo(PayrollRecord record)
            {
                return record.Emp_No;
            }

            internal int SelectRecordBranchCode(PayrollRecord record)
            {
                return record.BranchCode;
            }

            internal int SelectRecordEmpTypeCode(PayrollRecord record)
            {
                return record.Emp_TypeCode;
            }

            /// <summary>
            /// Returns the full long personnel number without narrowing, matching the long-typed
            /// RecordPersNoSelector.
            /// </summary>
            internal long SelectRecordPersNo(PayrollRecord record)
            {
                return record.Pers_No;
            }

            internal int SelectRecordEmpNo2(PayrollRecord record)
            {
                return record.Emp_No;
            }

            internal int SelectRecordEmpNo3(PayrollRecord record)
            {
                return record.Emp_No;
            }

            internal int SelectRecordEmpNo4(PayrollRecord record)
            {
                return record.Emp_No;
            }

            internal int SelectRecordEmpNo5(PayrollRecord record)
            {
                return record.Emp_No;
            }

            internal int SelectRecordEmpNo6(PayrollRecord record)
            {
                return record.Emp_No;
            }

            /// <summary>
            /// Only Active counts. A card with any other status is rejected.
            /// </summary>
            internal bool IsActiveBranchCard(BranchCard branchCard)
            {
                return branchCard.Status == BranchCardStatus.Active;
            }

            internal bool IsCombinationalOperator(char character)
            {
                // True when the character occurs in ServiceConstants.CombinationalOpeator; the
                // comparison is an exact character match.
                return ServiceConstants.CombinationalOpeator.Contains(character);
            }

            /// <summary>
            /// Returns its argument unchanged and fits the IdentityLong delegate shape.
            /// </summary>
            internal long ReturnLong(long value)
            {
                return value;
            }

            internal bool IsEmpNoProperty(PropertyInfo property)
            {
                // Uses plain string equality, which is ordinal and case-sensitive, so "emp_no" or
                // "EmpNo" would not match and GetMappedProperties would throw.
                return property.Name == "Emp_No";
            }
        }
    }
}
