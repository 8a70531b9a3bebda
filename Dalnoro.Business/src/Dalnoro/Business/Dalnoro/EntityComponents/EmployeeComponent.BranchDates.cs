/*
 * Extends the employee component with branch lookups: it pairs employees with the calculation year
 * and month of their branch, and resolves an employee number to a branch name. The pairing method
 * reads employee-branch rows from a shared employee component and branch settings from a param
 * file component. Both are opened on this component's Database and TransactionState and disposed
 * before it returns. The title lookup reads one employee row with raw SQL, then searches branches
 * by that row's BranchCode. Nested types hold per-day times, group assignments and a
 * value-equality key.
 */
using System.Collections.Generic;
using System.Linq;

using Dalnoro.Data;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using MD.PersianDateTime;
using System.Data.Entity;
using System.Data;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent 
    {
        #region Methods

        /// <summary>
        /// Returns one entry per employee-branch row whose DatabaseId has a branch config, so rows
        /// of branches without config are silently dropped.
        /// </summary>
        internal List<EmployeeBranchAndCalcDateInfo> GetEmployeeBranchAndCalcDates(List<int> databaseIds, PersianDateTime dateOfShamsiAdjustDate)
        {
            // A null or empty list widens the query to the DatabaseId of every cached row instead
            // of returning nothing.
            if (CollectionHelper.IsCollectionNullOrEmpty(databaseIds))
            {
                databaseIds = ToCacheList(row => true).Select(x => x.DatabaseId).ToList();
            }
            var result = new List<EmployeeBranchAndCalcDateInfo>();
            using (var paramFileComponent = new ParamFileComponent(Database, TransactionState))
            using (var sharedEmployee = SharedEmployeeComponent.CreateInstance())
            {
                var empBranchInfoList = sharedEmployee.GetEmployeeBranches(databaseIds, dateOfShamsiAdjustDate);
                // Distinct keeps each branch's config lookup and calc-date computation to one
                // pass, even when many employees or duplicate ids share a branch.
                foreach (var databaseId in empBranchInfoList.Select(x => x.DatabaseId).Distinct().ToList())
                {
                    BranchConfig branchConfig = paramFileComponent.FindBranchConfigByCode(databaseId, PropertyConstants.Inocr2Is);
                    if (branchConfig == null)
                    {
                        continue;
                    }
                    // When the helper is enabled, the month comes from the branch's
                    // PurposesNoCalcDate via the helper; otherwise each row gets the year and
                    // month of dateOfShamsiAdjustDate itself.
                    if (BranchCalcDateHelper.IsBranchCalcDateEnabled())
                    {
                        var branchCalcDate = BranchCalcDateHelper.GetBranchCalcDate(branchConfig.PurposesNoCalcDate, dateOfShamsiAdjustDate);
                        foreach (var row in empBranchInfoList.Where(x => x.DatabaseId == databaseId).ToList())
                        {
                            result.Add(new EmployeeBranchAndCalcDateInfo
                            {
                                EmpNo = row.EmpNo,
                                DatabaseId = row.DatabaseId,
                                PurposesNoCalcDate = branchConfig.PurposesNoCalcDate,
                                CalcYear = branchCalcDate.Year,
                                CalcMonth = branchCalcDate.Month
                            });
                        }
                        // Skips the fallback loop so rows of this branch are not added a second
                        // time.
                        continue;
                    }
                    foreach (var row in empBranchInfoList.Where(x => x.DatabaseId == databaseId).ToList())
                    {
                        result.Add(new EmployeeBranchAndCalcDateInfo
                        {
                            EmpNo = row.EmpNo,
                            DatabaseId = row.DatabaseId,
                            PurposesNoCalcDate = branchConfig.PurposesNoCalcDate,
                            CalcYear = dateOfShamsiAdjustDate.Year,
                            CalcMonth = dateOfShamsiAdjustDate.Month
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// بازگرداندن نام شعبه کارمند
        /// </summary>
        /// <param name="empNo">شماره کارمند</param>
        /// <returns></returns>
        public string GetEmployeeBranchTitle(long empNo)
        {
            // Zero and negative numbers return an empty title without querying.
            if(empNo < 1)
            {
                return string.Empty;
            }
            // SqlQuery binds {0} as a parameter, and FirstOrDefault takes the first matching row
            // or null.
            var employee = Database.Database.SqlQuery<Employee>("Select * from employee where Emp_No = {0}", empNo).FirstOrDefault();
            // A missing employee, or a Dalnoro_Place that HasInvalidValue flags, yields an empty
            // string rather than a branch search.
            if(employee == null || employee.Dalnoro_Place.HasInvalidValue())
            {
                return string.Empty;
            }
            using (var branchComponent = new BranchComponent(Database, TransactionState))
            {
                var branch = branchComponent.SearchBranches(x => x.BranchCode == employee.BranchCode, PropertyConstants.Inocr2Is).FirstOrDefault();
                // No matching branch, or a null BranchName, both come back as an empty string.
                return branch?.BranchName ?? string.Empty;
            }
        }

        #endregion

        #region protected methods

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls no-ops, so the base cleanup runs
            // once.
            if (disposed)
            {
                return;
            }
            disposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region nested types

        internal sealed class DayBreakdown
        {
            public int DayMazadTime { get; set; }

            public int DayHpTime { get; set; }
        }

        private sealed class GroupAssignment
        {
            public int Date { get; set; }

            public short Grp_No { get; set; }

            public int? DatabaseId { get; set; }
        }

        /// <summary>
        /// Value key over Gender, Emp_Type and GroupingField; equal keys give equal hashes, so
        /// instances can group or deduplicate in hashed collections.
        /// </summary>
        private sealed class EmployeeEqualityComparer
        {
            public byte Gender { get; set; }

            public int Emp_Type { get; set; }

            public int? GroupingField { get; set; }

            private bool MatchesKey(EmployeeEqualityComparer other)
            {
                return Gender == other.Gender
                       && Emp_Type == other.Emp_Type
                       && GroupingField == other.GroupingField;
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Unchecked lets the multiplications wrap on overflow. A null GroupingField
                    // hashes to 0. With Gender 1, Emp_Type 2 and a null GroupingField: 1*397 is
                    // 397, 397 ^ 2 is 399, 399*397 is 158403, and 158403 ^ 0 stays 158403.
                    return (Gender.GetHashCode() * 397 ^ Emp_Type) * 397 ^ GroupingField.GetHashCode();
                }
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                // An exact type match is required, so an object of any other type is never equal
                // even if it has matching fields.
                if (obj.GetType() == GetType())
                {
                    return MatchesKey((EmployeeEqualityComparer)obj);
                }
                return false;
            }

            public static bool operator ==(EmployeeEqualityComparer left, EmployeeEqualityComparer right)
            {
                // Reference equality comes first, so two nulls compare equal, and exactly one null
                // compares unequal before MatchesKey could dereference it.
                if (ReferenceEquals(left, right))
                {
                    return true;
                }
                if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                {
                    return false;
                }
                return left.MatchesKey(right);
            }

            public static bool operator !=(EmployeeEqualityComparer left, EmployeeEqualityComparer right)
            {
                return !(left == right);
            }
        }

        #endregion
    }
}
