/*
 * Looks up users and user cache rows for the account component by building filtered IQueryable
 * queries over the user business object. Most lookups come in two forms: a plain one that expands
 * the caller's predicate and queries directly, and a checked one that first requires a portal id
 * from ExecutionOptions and ANDs in an extra filter before querying. Single-item finders take the
 * first match or null, and list selectors run the query with ToList.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;
#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        internal User FindUserById(Guid userId, List<string> includes = null)
        {
            // Plain path: there is no portal id requirement and no extra filter, so users are
            // matched by id alone.
            return this.QueryUsersExpanded(t => t.UserId == userId, includes).FirstOrDefault();
        }

        internal User FindUserByKey(Guid userId, List<string> includes = null)
        {
            // Same id lookup through the checked path, so it also requires a portal id and applies
            // the extra user filter; it returns null when nothing matches.
            return this.BuildFilteredUserQuery(t => t.UserId == userId, includes).FirstOrDefault();
        }

        internal List<User> SelectUsers(Expression<Func<User, bool>> predicate, List<string> includes = null)
        {
            return this.QueryUsersExpanded(predicate, includes).ToList();
        }

        internal List<User> SelectUsersChecked(Expression<Func<User, bool>> predicate, List<string> includes = null)
        {
            return this.BuildFilteredUserQuery(predicate, includes).ToList();
        }
        //-------------------------user data cache

        internal UserCache FindUserCacheByKey(Guid userId)
        {
            return this.SelectUserCachesChecked(t => t.UserId == userId).FirstOrDefault();
        }

        internal List<UserCache> SelectUserCachesChecked(Expression<Func<UserCache, bool>> predicate)
        {
            // The value is not used afterwards; the call only fails with
            // InvalidSessionInformationOnDBContext when ExecutionOptions has no portal id.
            Guid portalId = this.ExecutionOptions.PortalId.GetValueOrThrowEx(OperationResultStatus.InvalidSessionInformationOnDBContext);
            Expression<Func<UserCache, bool>> tempPredicate;
            // Seeding with an always-true expression means the first And leaves the caller's
            // predicate unchanged, so the result is predicate AND the detail filter.
            Expression<Func<UserCache, bool>> andPredicate = t => true;
            tempPredicate = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(andPredicate, predicate), GetUsersDetailPredicateWithNoCache());
            return SelectUserCaches(tempPredicate);
        }

        internal IQueryable<User> QueryUsers(ServicePredicateBuilder<User> servicePredicate)
        {
            // A null builder is rejected up front with SequenceContainsNoElements rather than
            // reaching BuildQuery.
            if (servicePredicate == null)
                throw new InputParameterValidationException(OperationResultStatus.SequenceContainsNoElements);

            return this.BuildQuery(this.GetUserBusinessObject(), servicePredicate);
        }

        internal IQueryable<User> BuildUserQuery(ServicePredicateBuilder<User> servicePredicate)
        {
            if (servicePredicate == null)
                throw new InputParameterValidationException(OperationResultStatus.SequenceContainsNoElements);

            Guid portalId = this.ExecutionOptions.PortalId.GetValueOrThrowEx(OperationResultStatus.InvalidSessionInformationOnDBContext);

            UserBusinessObject businessObject = this.GetUserBusinessObject();

            // The combined criteria are written back into the caller's builder, so reusing the
            // same builder for a second call adds the user criteria again.
            servicePredicate.Criteria = servicePredicate.Criteria.And(this.BuildUserCriteria());

            return BuildQuery(businessObject, servicePredicate);
        }

        internal IQueryable<User> QueryUsersExpanded(Expression<Func<User, bool>> predicate, List<string> includes = null)
        {
            // Expand inlines invoked sub-expressions so the query provider receives a tree it can
            // translate.
            return this.BuildQuery(this.GetUserBusinessObject(), LinqKit.ExtensionsCore.Expand(predicate), includes);
        }

        internal IQueryable<User> BuildFilteredUserQuery(Expression<Func<User, bool>> predicate, List<string> includes = null)
        {
            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.SequenceContainsNoElements);

            Guid portalId = this.ExecutionOptions.PortalId.GetValueOrThrowEx(OperationResultStatus.InvalidSessionInformationOnDBContext);

            UserBusinessObject businessObject = this.GetUserBusinessObject();
            // The caller's filter and the extra user filter must both hold, for example the id
            // match AND whatever GetUsersPredicateWithNoCache requires.
            Expression<Func<User, bool>> tempPredicate = LinqKit.PredicateBuilder.And(predicate, GetUsersPredicateWithNoCache());

            return BuildQuery(businessObject, LinqKit.ExtensionsCore.Expand(tempPredicate), includes);
        }
    }
}
