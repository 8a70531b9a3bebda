/*
 * Loads access groups filtered by an expression and optional access keys, and builds the user
 * summary list for group management by narrowing the caller's user predicate, adding an
 * employee-section include and copying user and employee fields into summary objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using LinqKit;
using System.Data.Entity;
using Dalnoro.Business.Dalnoro.Dto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        internal UserAccessGroup FindAccessGroup(int id,List<string> accessKeys=null)
        {
            // Yields the first matching group or null when none passes the id and access-key
            // filters.
            return QueryAccessGroups(p=>p.Id==id,accessKeys).FirstOrDefault();
        }

        internal List<UserAccessGroup> QueryAccessGroups(System.Linq.Expressions.Expression<Func<UserAccessGroup, bool>> predicate, List<string> accessKeys = null)
        {
            // Expand inlines invoked sub-expressions so Entity Framework can translate the
            // predicate, and ToList runs the query immediately.
            return Database.UserAccessGroups.Where(predicate.Expand(),accessKeys).ToList();
        }

        /// <summary>
        /// برای نمایش لیست کاربران در قسمت مدیریت گروه ها استفاده می شود
        /// </summary>
        public List<UserSummaryInformation> PublicSearchForCurrentUserUserSummaryInfo(ServicePredicateBuilder<User> predicate)
        {
            ApplyUserPredicate(predicate);
            List<Expression<Func<User, object>>> includes = new List<Expression<Func<User, object>>>();
            includes.Add(x => x.Employee.Section);
            // Replaces any includes the caller already set on the predicate.
            predicate.Include = includes;

            var result = BuildUserQuery(predicate).Include("Employee").ToList();
            var se = new List<UserSummaryInformation>(result.Count);

            foreach (var item in result)
            {
                var res = new UserSummaryInformation();
                res.Username = item.Username;
                res.RealName = item.RealName;
                res.EducationLevelCode = item.EducationLevelCode;
                // Each row expects Employee, its Section and its Company to be present.
                res.SectionTitle = item.Employee.Section.Title;
                res.BirthDate = item.Employee.BirthDate;
                res.CompanyTitle = item.Employee.Company.Title;
                res.EmployeeId = item.EmployeeId;
                res.Id = item.Id;
                res.IssueDate = item.Employee.IssueDate;

                // Any value other than ServiceBoolean.True, including zero, becomes false.
                res.IsActive = item.IsActive != 0 && item.IsActive == (int)ServiceBoolean.True;
                res.SectionCode = item.Employee.SectionCode;
              

                se.Add(res);
            }
            return se;
        }
    }
}
