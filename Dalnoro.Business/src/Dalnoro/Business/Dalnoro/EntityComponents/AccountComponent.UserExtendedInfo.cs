/*
 * Returns users that match a caller-supplied predicate, either as flat user records joined with
 * employee and section details or as a plain count. Both methods run ApplyUserPredicate on the
 * predicate first and then BuildUserQuery on it. Only the list method adds the Employee.Section
 * include and projects the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        public List<UserExtendedInformation> PublicSearchForCurrentUserUserExtendedInfo(
            ServicePredicateBuilder<User> predicate)
        {
            // Runs before BuildUserQuery so that whatever it applies to the predicate is in place
            // when the query is built.
            ApplyUserPredicate(predicate);
            var includes = new List<Expression<Func<User, object>>>();
            includes.Add(row => row.Employee.Section);
            // The include is appended to the caller's predicate object, so passing the same
            // predicate in again adds it again.
            predicate.Includes.AddRange(includes);
            // The Employee and Section fields are read through navigation properties inside the
            // projection, and ToList runs the query.
            return BuildUserQuery(predicate).Include("Employee")
                .Select(row => new UserExtendedInformation()
                {
                    Emp_No = row.Emp_No,
                    AccessDomain = row.AccessDomain,
                    AccessLevel = row.AccessLevel,
                    AccessTime = row.AccessTime,
                    BranchCode = row.BranchCode,
                    IsActive = row.IsActive,
                    Family = row.Employee.Family,
                    Name = row.Employee.Name,
                    Sec_No = row.Employee.Sec_No,
                    UserId = row.UserId,
                    Username = row.Username,
                    Pers_No = row.Employee.Pers_No,
                    SectionTitle = row.Employee.Section.Title,
                    MaxSession = row.MaxSession
                }).ToList();
        }

        public int PublicSearchForCurrentUserAuthorizedUserCount(
            ServicePredicateBuilder<User> predicate)
        {
            ApplyUserPredicate(predicate);
            // Counts the same built query without the projection.
            return BuildUserQuery(predicate).Count();
        }
    }
}
