/*
 * Turns one payroll field value into output text for a branch. The value is first padded on the
 * left to a width set by the branch's worthless-zero setting. A separator is then appended
 * according to the branch's delimiter-type setting. EmployeeKey is a small mutable holder for an
 * employee number, a personnel number, a branch code and a type code.
 */
using System;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using MD.PersianDateTime;
using ServiceShared.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;

using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared;
using System.IO.Compression;
using System.Text;
using System.Data.SqlClient;
using LinqKit;
using System.Net.Mail;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        #region private Structs/Classes/enums

        /// <summary>
        /// Plain get/set wrapper over private fields. It does not override Equals or GetHashCode,
        /// so two instances holding the same values still compare as different references.
        /// </summary>
        private sealed class EmployeeKey
        {
            private long empNo;
            private long persNo;
            private int branchCode;
            private int empTypeCode;

            public long EmpNo { get => empNo; set => empNo = value; }
            public long Pers_No { get => persNo; set => persNo = value; }
            public int BranchCode { get => branchCode; set => branchCode = value; }
            public int Emp_TypeCode { get => empTypeCode; set => empTypeCode = value; }
        }

        #endregion private Structs/Classes/enums
        #region prvate methods
        /// <summary>
        /// The width comes from worthless. PadLeft leaves a value already at or beyond that width
        /// unchanged, and a negative width throws ArgumentOutOfRangeException. isNegative only
        /// matters in the zero-padding case.
        /// </summary>
        private static string BuildFieldText(string fieldValue, NewDalnoroBranchConfig branchConfig, int worthless, bool isNegative)
        {
            StringBuilder replaceString = new StringBuilder();
            // The cast from the stored integer does not validate it, so an unrecognised setting
            // reaches the default branch and the value is appended with no padding.
            PayWorthlessZeroEnumeration worthlessZeroEnumeration = (PayWorthlessZeroEnumeration)branchConfig.PayWorthlessZero;
            switch (worthlessZeroEnumeration)
            {
                case PayWorthlessZeroEnumeration.ReplaceByBlanck:
                    // Example: "42" with width 5 gives "   42".
                    replaceString.Append(fieldValue.PadLeft(worthless, ' '));
                    break;
                case PayWorthlessZeroEnumeration.ReplaceByZero:
                    // Zero padding goes on the left, after the sign of a negative value, so "-7"
                    // with width 4 becomes "-007".
                    if (isNegative && fieldValue.StartsWith("-", StringComparison.Ordinal) && worthless > fieldValue.Length)
                        replaceString.Append('-').Append(fieldValue.Substring(1).PadLeft(worthless - 1, '0'));
                    else
                        replaceString.Append(fieldValue.PadLeft(worthless, '0'));
                    break;
                default:
                    replaceString.Append(fieldValue);
                    break;
            }
            // The delimiter is appended after the padded value, so the returned text always ends
            // with it whenever one applies.
            PayFieldDelimeterTypeEnumeration fieldDelimiter = (PayFieldDelimeterTypeEnumeration)branchConfig.PayFieldDelimeterType;
            switch (fieldDelimiter)
            {
                case PayFieldDelimeterTypeEnumeration.Tab:
                    replaceString.Append("\t");
                    break;
                case PayFieldDelimeterTypeEnumeration.Comma:
                    // With the Comma setting the separator comes from PayFieldDelimeter,
                    // not a literal comma; a null or empty value falls back to a tab so fields
                    // stay split.
                    replaceString.Append(string.IsNullOrEmpty(branchConfig.PayFieldDelimeter) ? "\t" : branchConfig.PayFieldDelimeter);
                    break;
                // Any other delimiter type appends nothing, so consecutive fields built this way
                // run together with no separator.
                default:
                    break;
            }
            return replaceString.ToString();
        }

        #endregion private methods
    }

}
