/*
 * Returns card-number enum values for the cards the current company holds in the card cache. Each
 * public-facing method builds an expression tree "row => numbers.Contains(row.Card_No)" from a
 * number set supplied by CardNoBuilder, and GetActiveCardNumbers also requires Sys_Active. The
 * tree goes to GetOwnedCards, which requires CompanyId to be set and ANDs in the ActiveCard()
 * predicate. QueryCards then runs the combined filter against the CardCache source, and the
 * matching rows' Card_No values are cast back to CardNumberEnumeration.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    using LinqKit;

    #endregion

    /// <summary>
    /// The new card component.
    /// </summary>
    public partial class NewCardComponent : NewBaseComponent
    {
        #region Methods

        /// <summary>
        /// this method returns all card cache matching <paramref name="lambda"/>
        /// </summary>
        /// <param name="lambda">
        /// The lambda.
        /// </param>
        /// <returns>
        /// all matching cache of cards
        /// </returns>
        internal List<CardCache> QueryCards(
            System.Linq.Expressions.Expression<Func<CardCache, bool>> lambda)
        {
            // The expression tree, not a compiled delegate, is passed to Where, so the filter is
            // applied by that source's query provider.
            return CardCache.Where(lambda).ToList();
        }

        /// <summary>
        /// this method returns all valid card cache including <paramref name="lambda"/>
        /// </summary>
        /// <param name="lambda">
        /// The lambda.
        /// </param>
        /// <exception cref="Exception">
        /// </exception>
        /// <returns>
        /// all valid cache of cards
        /// </returns>
        internal List<CardCache> GetOwnedCards(
            System.Linq.Expressions.Expression<Func<CardCache, bool>> lambda)
        {
            System.Linq.Expressions.Expression<Func<CardCache, bool>> filter;
            var companyId = this.CompanyId;
            // Only the presence of a company id is checked here; with none, nothing is queried and
            // the exception carries the CompanyIdIsEmpty status.
            if (!companyId.HasValue)
            {
                throw new Exception(OperationType.CompanyIdIsEmpty.CastObjectTo<int>().ToResultStatus());
            }

            var param = System.Linq.Expressions.Expression.Parameter(typeof(CardCache), "q");
            // The constant-true lambda "q => true" is a neutral seed for the AND chain, so the
            // result is decided only by the caller's lambda and ActiveCard().
            var body1 = System.Linq.Expressions.Expression.Constant(true, typeof(bool));

            var lambda1 = System.Linq.Expressions.Expression.Lambda<Func<CardCache, bool>>(body1, new[] { param });
            // A row must satisfy the caller's predicate and ActiveCard(); PredicateBuilder joins
            // the separately built lambdas under one parameter.
            filter = PredicateBuilder.And(PredicateBuilder.And(lambda1, lambda), this.ActiveCard());

            return this.QueryCards(filter);
        }

        /// <summary>
        /// The get permitted card numbers.
        /// </summary>
        /// <returns>
        /// The <see cref="CardNumberEnumeration"/>.
        /// </returns>
        internal CardNumberEnumeration[] GetPermittedCardNumbers()
        {
            // Select is lazy, so the number set is enumerated each time the resulting expression
            // is evaluated, not at this line.
            var cardNumberTypes = CardNoBuilder.GetNewCardNumbers().Select(t => (short)t);
            var param = System.Linq.Expressions.Expression.Parameter(typeof(CardCache), "row");

            // The reflection picks the two-parameter Enumerable.Contains<T>(IEnumerable<T>, T),
            // which excludes the comparer overload; Single throws unless exactly one overload
            // matches. Binding it to short requires Card_No to be short, otherwise Expression.Call
            // throws when the tree is built. Example: if the builder yields members with values 3
            // and 5, a row with Card_No 5 passes and comes back as the member with value 5.
            var equalExpr = System.Linq.Expressions.Expression.Call(
                null,
                typeof(Enumerable).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly)
                            .Single(m => m.Name == "Contains" && m.IsGenericMethodDefinition && m.IsStatic && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 2 && m.ReturnType == typeof(bool) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IEnumerable<>).MakeGenericType(m.GetGenericArguments()[0]), m.GetGenericArguments()[0] })).MakeGenericMethod(typeof(short)),
                System.Linq.Expressions.Expression.Constant(cardNumberTypes, typeof(IEnumerable<short>)),
                System.Linq.Expressions.Expression.Property(param, typeof(CardCache).GetMethod("get_Card_No", new Type[] { })));

            var lambda = System.Linq.Expressions.Expression.Lambda<Func<CardCache, bool>>(equalExpr, new[] { param });

            return this.GetOwnedCards(lambda).Select(s => (CardNumberEnumeration)s.Card_No).ToArray();
        }

        /// <summary>
        /// The get card number list.
        /// </summary>
        /// <returns>
        /// The <see cref="CardNumberEnumeration"/>.
        /// </returns>
        internal CardNumberEnumeration[] GetCardNumberList()
        {
            // Unlike the other two methods, this one draws on the valid-number set rather than the
            // new-number set.
            var cardNumberTypes = CardNoBuilder.GetValidCardNumbers().Select(t => (short)t);
            var param = System.Linq.Expressions.Expression.Parameter(typeof(CardCache), "row");

            var equalExpr = System.Linq.Expressions.Expression.Call(
                null,
                typeof(Enumerable).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly)
                            .Single(m => m.Name == "Contains" && m.IsGenericMethodDefinition && m.IsStatic && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 2 && m.ReturnType == typeof(bool) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IEnumerable<>).MakeGenericType(m.GetGenericArguments()[0]), m.GetGenericArguments()[0] })).MakeGenericMethod(typeof(short)),
                System.Linq.Expressions.Expression.Constant(cardNumberTypes, typeof(IEnumerable<short>)),
                System.Linq.Expressions.Expression.Property(param, typeof(CardCache).GetMethod("get_Card_No", new Type[] { })));

            var lambda = System.Linq.Expressions.Expression.Lambda<Func<CardCache, bool>>(equalExpr, new[] { param });

            var reults = this.GetOwnedCards(lambda).Select(s => (CardNumberEnumeration)s.Card_No).ToList();
            // CafeCard is added after the query whatever the cache holds, so it is present even
            // when no owned card matches. If a matching row already has that number, it appears
            // twice.
            reults.Add(CardNumberEnumeration.CafeCard);
            return reults.ToArray();
        }

        /// <summary>
        /// The get active card numbers.
        /// </summary>
        /// <returns>
        /// The <see cref="CardNumberEnumeration"/>.
        /// </returns>
        internal CardNumberEnumeration[] GetActiveCardNumbers()
        {
            var cardNumberTypes = CardNoBuilder.GetNewCardNumbers().Select(t => (short)t);
            var param = System.Linq.Expressions.Expression.Parameter(typeof(CardCache), "row");

            var equalExpr = System.Linq.Expressions.Expression.Call(
                null,
                typeof(Enumerable).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly)
                            .Single(m => m.Name == "Contains" && m.IsGenericMethodDefinition && m.IsStatic && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 2 && m.ReturnType == typeof(bool) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IEnumerable<>).MakeGenericType(m.GetGenericArguments()[0]), m.GetGenericArguments()[0] })).MakeGenericMethod(typeof(short)),
                System.Linq.Expressions.Expression.Constant(cardNumberTypes, typeof(IEnumerable<short>)),
                System.Linq.Expressions.Expression.Property(param, typeof(CardCache).GetMethod("get_Card_No", new Type[] { })));

            // Expression.And on two bool operands is a non-short-circuit logical AND. Sys_Active
            // must be a plain bool for the node to build, so only rows that match the new-number
            // set and are active pass.
            var binaryExpr = System.Linq.Expressions.Expression.And(
                 equalExpr,
                             System.Linq.Expressions.Expression.Property(
                                 param,
                                 typeof(CardCache).GetMethod("get_Sys_Active", new Type[] { })));
            var lambda = System.Linq.Expressions.Expression.Lambda<Func<CardCache, bool>>(binaryExpr, new[] { param });

            // The rows also pass GetOwnedCards' ActiveCard() filter, on top of the Sys_Active
            // condition built here.
            return this.GetOwnedCards(lambda).Select(s => (CardNumberEnumeration)s.Card_No).ToArray();
        }

        #endregion
    }
}
