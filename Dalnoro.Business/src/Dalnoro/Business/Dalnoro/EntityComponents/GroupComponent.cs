/*
 * Reads groups from the database under a caller's filter narrowed by the current user's branch,
 * and reads, updates and removes entries in the shared group cache. GetFilteredGroups checks its
 * input and the logged-in user, then ANDs a constant-true seed, the caller's filter and the branch
 * predicate into one expression before asking the group business object for a simple-level query.
 * The branch rule is built twice, as an expression and as a Criteria object, each using
 * short-lived account and branch components that share this component's database and shared
 * parameter.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
   using Data;
   using Framework.BusinessBase.Dalnoro.BusinessObject;
   using global::Dalnoro.Common.Predicate;
   using global::Dalnoro.SharedConcepts;
   using LinqKit;
   using SharedConcepts.DalnoroDefinitions;
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Linq.Expressions;

   public partial class GroupComponent : BaseComponent
   {
      #region Public Methods

      /// <summary>
      /// Gets the specified criteria.
      /// </summary>
      /// <param name="criteria">The criteria.</param>
      /// <exception cref="DalnoroOperationException"></exception>
      internal IQueryable<Group> GetFilteredGroups(Expression<Func<Group, bool>> criteria)
      {
         if (criteria == null)
            throw new InputParameterValidationException(OperationResultStatus.InvalidInputValueForProcess);
         GroupBusinessObject bizObj;

         // A missing UserId is reported as an expired login, and the method throws before any
         // database access.
         Guid? userid = this.UserId;
         if (!userid.HasValue)
         {
            throw new InputParameterValidationException(OperationResultStatus.UserLoginExpiredDataContinueProcessFailed);
         }
         bizObj = this.Database.GroupBusinessObject;
         // The constant-true lambda over parameter "q" is only a neutral seed for the AND chain,
         // so it does not change which groups match.
         ParameterExpression pe = Expression.Parameter(typeof(Group), "q");
         Expression exp = Expression.Constant(true);
         ParameterExpression[] paramerters = new ParameterExpression[1];
         paramerters[0] = pe;
         // The result reads seed AND criteria AND branch rule; an admin outside the branch
         // exception therefore never sees other branches' groups, whatever the caller passes.
         criteria = PredicateBuilder.And(PredicateBuilder.And(Expression.Lambda<Func<Group, bool>>(exp, paramerters),criteria),BuildBranchPredicate());

         // Expand (LinqKit) inlines invocations in the combined tree so the query provider gets
         // one plain expression.
         return bizObj.GetDetailedGroup(criteria.Expand(), DetailedLevel.Simple);         
      }

      #endregion Public Methods

      #region Internal Methods

      /// <summary>
      /// Gets the groups.
      /// </summary>
      /// <param name="criteria">The criteria.</param>
      internal List<Shared.Cache.GroupCache> GetGroupCaches(Expression<Func<Shared.Cache.GroupCache, bool>> criteria)
      {
         // ToList runs the cache query at once and hands back a new list rather than a deferred
         // query.
         return Cache.Current.Groups.Query(criteria).ToList();
      }
      #endregion Internal Methods

      #region Private Static Methods

      /// <summary>
      /// Updates the cache item.
      /// </summary>
      /// <param name="groupEntity">The group entity.</param>
      private static void UpdateGroupCache(Group groupEntity)
      {
         Cache.Current.Groups.Update(groupEntity.Map<Shared.Cache.GroupCache>());
      }

      /// <summary>
      /// Inserts the cache item.
      /// </summary>
      /// <param name="groupEntity">The group entity.</param>
      private static void AddGroupToCache(Group groupEntity)
      {
         // Adding goes through the cache's Update call, the same as UpdateGroupCache.
         Cache.Current.Groups.Update(groupEntity.Map<Shared.Cache.GroupCache>());
      }

      /// <summary>
      /// Removes the cache group.
      /// </summary>
      /// <param name="groupId">The group identifier.</param>
      private static void RemoveGroupCacheById(int groupId)
      {
         Cache.Current.Groups.Remove(groupId);
      }

      #endregion Private Static Methods
      /// <summary>
      /// When IsAdmin is false this returns the always-true predicate. For an admin, the user's
      /// cached branch must exist or the call throws a no-access error; a BranchAdmin whose branch
      /// has a PostalChequeCode gets all groups, anyone else only groups of their own branch.
      /// </summary>
      private Expression<Func<Group, bool>> BuildBranchPredicate()
      {
         Expression<Func<Group, bool>> allGroups = q => true;
         if (IsAdmin)
         {
            AccountComponent ac = new AccountComponent(this.Database, SharedParameter);
            try
            {
               BranchComponent bc = new BranchComponent(this.Database, SharedParameter);
               try
               {
                  Shared.Cache.UserCache userCache = ac.GetUserCache();

                  Shared.Cache.BranchCache bch = bc.SearchCachedBranches(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
                  if (bch == null)
                     throw new InputParameterValidationException(OperationResultStatus.UserRoleHasNoAccessForPerformedOperation);

                  // Example: role BranchAdmin on branch 12 with PostalChequeCode null gives
                  // row.BranchCode == 12; the same role with a code set gives all groups.
                  if (userCache.Role != UserRole.BranchAdmin || !bch.PostalChequeCode.HasValue)
                     return PredicateBuilder.And(allGroups, row => row.BranchCode == bch.BranchCode);
                  else
                     return allGroups;

               }
               finally
               {
                  // The branch component is disposed before the account component because its try
                  // block is nested inside the account one.
                  if (bc != null)
                     bc.Dispose();
               }
            }
            finally
            {
               if (ac != null)
                  ac.Dispose();
            }
         }
         else
            return allGroups;
      }
      /// <summary>
      /// Applies the same rules as BuildBranchPredicate but returns a Criteria object, filtering on
      /// the user's own branch code, which equals bch.BranchCode because the branch was looked up
      /// by it.
      /// </summary>
      private Criteria<Group> BuildBranchCriteria()
      {
         if (IsAdmin)
         {
            AccountComponent ac = new AccountComponent(this.Database, SharedParameter);
            try
            {
               BranchComponent bc = new BranchComponent(this.Database, SharedParameter);
               try
               {
                  Shared.Cache.UserCache userCache = ac.GetUserCache();

                  Shared.Cache.BranchCache bch = bc.SearchCachedBranches(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
                  if (bch == null)
                     throw new InputParameterValidationException(OperationResultStatus.UserRoleHasNoAccessForPerformedOperation);

                  if (userCache.Role != UserRole.BranchAdmin || !bch.PostalChequeCode.HasValue)
                     return Criteria<Group>.True().And<int>(row => row.BranchCode, OperatorEnum.Equal, userCache.BranchCode);
                  else
                     return Criteria<Group>.True();

               }
               finally
               {
                  if (bc != null)
                     bc.Dispose();
               }
            }
            finally
            {
               if (ac != null)
                  ac.Dispose();
            }
         }
         else
            return Criteria<Group>.True();
      }
   }
}
