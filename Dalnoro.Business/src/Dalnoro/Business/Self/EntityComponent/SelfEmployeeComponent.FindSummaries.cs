/*
 * Filters employee rows by a caller-supplied predicate and optional sort list, then projects each
 * match into a summary object that copies fifteen fields one-to-one. The result is an unexecuted
 * query that the caller can refine further.
 */
using Dalnoro.Business.Self.Dto;
using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// sortingList defaults to null and is passed unchanged to the repository lookup.
        /// </summary>
        internal IQueryable<SelfEmployeeSummaryInformation> FindSummaries(Expression<Func<SelfEmployee, bool>> condition, List<string> sortingList = null)
        {
            var organ = us.SelfEmployeeRepository.GetByWhereCondition(condition, sortingList);
            // The result is IQueryable, so this Select becomes part of the query instead of
            // running here, and rows are projected only when the caller enumerates it.
            return organ.Select(row => new SelfEmployeeSummaryInformation()
            {
                Emp_No = row.Emp_No,
                Sys_Active = row.Sys_Active,
                BranchCode = row.BranchCode,
                IsCut = row.IsCut,
                Emp_Type = row.Emp_Type,
                Sec_No = row.Sec_No,
                EmpTypeTitle = row.EmpTypeTitle,
                Family = row.Family,
                FamilyName = row.FamilyName,
                Gender = row.Gender,
                Name = row.Name,
                NameFamily = row.NameFamily,
                Pers_No = row.Pers_No,
                SectionTitle = row.SectionTitle,
                IsMehman = row.IsMehman
            }
                                );
        }
    }
}
