namespace Dalnoro.Common.Predicate
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Linq.Expressions;
    using global::System.Runtime.Serialization;

    /// <summary>The sort of a search, as SortItems (property path and direction) in order.</summary>
    [Serializable]
    [DataContract]
    public class SortCondition<T>
    {
        public SortCondition()
        {
            Items = new List<SortItem>();
        }

        [DataMember]
        public List<SortItem> Items { get; set; }

        public static SortCondition<T> None()
        {
            return new SortCondition<T>();
        }

        public static SortCondition<T> OrderBy<TKey>(Expression<Func<T, TKey>> selector)
        {
            return new SortCondition<T>().ThenBy(selector);
        }

        public static SortCondition<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> selector)
        {
            return new SortCondition<T>().ThenByDescending(selector);
        }

        public SortCondition<T> ThenBy<TKey>(Expression<Func<T, TKey>> selector)
        {
            Items.Add(new SortItem { PropertySelector = ConditionTree.GetPropertyPath(selector), SortDirection = SortDirection.Ascending });
            return this;
        }

        public SortCondition<T> ThenByDescending<TKey>(Expression<Func<T, TKey>> selector)
        {
            Items.Add(new SortItem { PropertySelector = ConditionTree.GetPropertyPath(selector), SortDirection = SortDirection.Descending });
            return this;
        }

        public SortCondition<TOther> Cast<TOther>()
        {
            return new SortCondition<TOther> { Items = Items };
        }

        /// <summary>Orders the query by the items in turn; items with SortDirection.None are skipped.</summary>
        public IQueryable<T> Apply(IQueryable<T> query)
        {
            var first = true;
            foreach (var item in Items.Where(i => i.SortDirection != SortDirection.None))
            {
                var parameter = Expression.Parameter(typeof(T), "row");
                var key = item.PropertySelector.Split('.').Aggregate((Expression)parameter, Expression.PropertyOrField);
                var method = (first ? "OrderBy" : "ThenBy") + (item.SortDirection == SortDirection.Descending ? "Descending" : "");
                query = query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new[] { typeof(T), key.Type },
                    query.Expression, Expression.Quote(Expression.Lambda(key, parameter))));
                first = false;
            }
            return query;
        }
    }
}
